/*
 * A borderless, flat drop-down calendar for choosing one day, built on UltraCalendarCombo. The
 * constructor sets size, colors and selection rules. When Globals.Mandate can be read, it also
 * limits the selectable range to that object's start and end dates. The keypad plus key moves
 * focus to the next tab stop. MinDate and MaxDate read and write CalendarInfo directly, so they
 * show any change made there.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace CALLAREL.Library.Controls
{
    public class CALLARELDatePicker : UltraCalendarCombo
    {
        private string strPrefToSave = String.Empty;
        public string PrefToSave
        {
            get
            {
                return strPrefToSave;
            }

            set
            {
                strPrefToSave = value;
            }
        }

        public CALLARELDatePicker()
        {
            this.AutoSize = false;
            this.Size = new Size(155, 14);
            
            this.BorderStyle = UIElementBorderStyle.None;        
            this.BorderStyleCalendar = UIElementBorderStyle.None;

            this.Appearance.BackColor = SystemColors.Window;

            // The day-cell look comes from a CALLARELCalendarLook instance, which
            // CALLARELMonthCalendar also uses, so both calendars share the same styling.
            this.CalendarLook = new CALLARELCalendarLook();

            this.UseFlatMode = DefaultableBoolean.True;

            this.DayOfWeekCaptionStyle = DayOfWeekCaptionStyle.ShortDescription;

            this.BorderStyleDay = UIElementBorderStyle.Solid;
            
            this.MonthCalendarControl.BackColor = SystemColors.Window;

            this.MonthPopupAppearance.BackColor = SystemColors.Highlight;
            this.MonthPopupAppearance.ForeColor = SystemColors.HighlightText;
            
            this.MonthScrollButtonAppearance.BackColor = SystemColors.ButtonFace;
            
            // Single-day selection, together with month and week selection turned off below,
            // limits a pick to one date.
            this.CalendarInfo.SelectTypeDay = SelectType.Single;
            this.AllowMonthSelection = false;
            this.AllowWeekSelection = false;
            this.UseOsThemes = DefaultableBoolean.False;
            this.OverrideFontSettings = false;
            // Any exception from reading Globals.Mandate is swallowed and the control keeps its
            // default range. If StartDate is read but EndDate fails, only the minimum is applied.
            try
            {
                MinDate = Globals.Mandate.StartDate;
                MaxDate = Globals.Mandate.EndDate;
            }
            catch (Exception) { }

            this.AutoSelect = true;
            this.AllowNull = false;
            this.DateButtonAreaVisible = false;

            this.KeyDown+=new KeyEventHandler(CALLARELDatePicker_KeyDown);
            this.UseOsThemes = DefaultableBoolean.False;                
        }

        #region CALLARELDatePicker_KeyDown
        /// <summary>
        /// Makes the keypad plus key act as Tab. It walks up from the parent to the first ancestor
        /// whose type strictly derives from UserControl or Form, or to the topmost ancestor, and
        /// asks that container to select the next tab stop after this control, entering nested
        /// containers and wrapping. SuppressKeyPress keeps the plus sign out of the editor.
        /// </summary>
        private void CALLARELDatePicker_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Add)
            {
                try
                {
                    Control container = this.Parent;
                    while (container.Parent != null)
                    {
                        if (container.GetType().IsSubclassOf(typeof(UserControl)) || container.GetType().IsSubclassOf(typeof(Form)))
                            break; container = container.Parent;

                    }

                    if (container != null)
                    {
                        container.SelectNextControl(this, true, true, true, true);
                        e.SuppressKeyPress = true;
                    }
                }
                catch
                {
                }
            }
        }
        #endregion


        #region MinDate
         /// <summary>
         /// Reads and writes CalendarInfo.MinDate directly; this control keeps no copy of the
         /// value.
         /// </summary>
         public DateTime MinDate
        {
            get { return CalendarInfo.MinDate; }

            set
            {
                 CalendarInfo.MinDate = value;
             }
        }
        #endregion

        #region MaxDate
        public DateTime MaxDate
        {
            get { return CalendarInfo.MaxDate; }

            set
            {
                CalendarInfo.MaxDate = value;
            }
        }
        #endregion

        /// <summary>
        /// Designer-style setup that adds one DateButton between BeginInit/EndInit while layout is
        /// suspended.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.DateButtons.Add(dateButton);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }    
    }
}
