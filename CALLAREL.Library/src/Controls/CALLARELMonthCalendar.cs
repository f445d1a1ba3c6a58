/*
 * A borderless, flat multi-month calendar view on UltraMonthViewMulti. Its styling, single-day
 * selection and Globals.Mandate date limits are the same as in CALLARELDatePicker. The keypad plus
 * key moves focus to the next tab stop. MinDate, MaxDate and SelectedDay read and write
 * CalendarInfo directly, so the selected day is whatever CalendarInfo reports as its active day.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

using CALLAREL.Constants;

namespace CALLAREL.Library.Controls
{
    public class CALLARELMonthCalendar : UltraMonthViewMulti
    {
        public CALLARELMonthCalendar()
        {
            this.BorderStyle = UIElementBorderStyle.None;

            
            this.BorderStyleCalendar = UIElementBorderStyle.None;
            

            this.Appearance.BackColor = SystemColors.Window;

            this.CalendarLook = new CALLARELCalendarLook();

            this.UseFlatMode = DefaultableBoolean.True;

            this.DayOfWeekCaptionStyle = DayOfWeekCaptionStyle.ShortDescription;

            this.BorderStyleDay = UIElementBorderStyle.Solid;

            this.MonthCalendarControl.BackColor = SystemColors.Window;
            
            this.MonthPopupAppearance.BackColor = SystemColors.Highlight;
            this.MonthPopupAppearance.ForeColor = SystemColors.HighlightText;
                       
            this.MonthScrollButtonAppearance.BackColor = SystemColors.ButtonFace;

            // Single-day selection, with month and week selection turned off below, keeps the
            // selection to one date.
            this.CalendarInfo.SelectTypeDay = SelectType.Single;
            this.AllowMonthSelection = false;
            this.AllowWeekSelection = false;
            this.UseOsThemes = DefaultableBoolean.False;
            this.OverrideFontSettings = false;
            // Any exception from reading Globals.Mandate is swallowed and the default range stays.
            // If StartDate succeeds but EndDate fails, only the minimum is set.
            try
            {
                MinDate = Globals.Mandate.StartDate;
                MaxDate = Globals.Mandate.EndDate;
            }
            catch (Exception) { }

            this.UseOsThemes = DefaultableBoolean.False;                

            this.KeyDown += new KeyEventHandler(CALLARELMonthCalendar_KeyDown);
        }

        #region CALLARELMonthCalendar_KeyDown
        /// <summary>
        /// Uses the keypad plus key as Tab. It climbs to the first ancestor that strictly derives
        /// from UserControl or Form, or to the topmost ancestor, moves to the next tab stop with
        /// wrapping, and suppresses the plus character.
        /// </summary>
        private void CALLARELMonthCalendar_KeyDown(object sender, KeyEventArgs e)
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
         /// Reads and writes CalendarInfo.MinDate; this control keeps no copy of the value.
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
        #region SelectedDay
        /// <summary>
        /// Reads the date of CalendarInfo's active day. Writing gets the Day object for the given
        /// date through CalendarInfo.GetDay and makes that day active.
        /// </summary>
        public DateTime SelectedDay
        {
            get
            {
                return CalendarInfo.ActiveDay.Date;                                
            }

            set
            {
                CalendarInfo.ActiveDay = CalendarInfo.GetDay(value, true);             
            }
        } 
        #endregion

    }
}
