/*
 * Builds a calendar look with fixed colours and alignment: the active day and month header use the
 * system caption colours, day-of-week and week text sits right and centred, month day numbers are
 * not bold, today is framed in red, and the view shows one week.
 */
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace CALLAREL.Library.Controls
{
	public class CALLARELCalendarLook : Infragistics.Win.UltraWinSchedule.UltraCalendarLook
	{
		public CALLARELCalendarLook()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();

			// Each appearance object is filled in and handed to one look property; appearance6 and
			// appearance7 both give a red border, once to today's cell and once to its header.
			appearance1.BackColor = System.Drawing.SystemColors.ActiveCaption;
			appearance1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.ActiveDayAppearance = appearance1;

			appearance2.ForeColorDisabled = System.Drawing.SystemColors.InactiveCaptionText;
			this.DayAppearance = appearance2;

			appearance3.TextHAlignAsString = "Right";
			appearance3.TextVAlignAsString = "Middle";
			this.DayOfWeekHeaderAppearance = appearance3;

			appearance4.FontData.BoldAsString = "False";
			this.MonthDayAppearance = appearance4;

			appearance5.BackColor = System.Drawing.SystemColors.ActiveCaption;
			appearance5.FontData.BoldAsString = "True";
			appearance5.FontData.Name = "Tahoma";
			appearance5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.MonthHeaderAppearance = appearance5;


			appearance6.BorderColor = System.Drawing.Color.Red;
			this.TodayAppearance = appearance6;

			appearance7.BorderColor = System.Drawing.Color.Red;
			this.TodayHeaderAppearance = appearance7;

			this.ViewStyle = Infragistics.Win.UltraWinSchedule.ViewStyle.OneWeek;

			appearance8.TextHAlignAsString = "Right";
			appearance8.TextVAlignAsString = "Middle";
			this.WeekAppearance = appearance8;

			appearance9.TextHAlignAsString = "Right";
			appearance9.TextVAlignAsString = "Middle";
			this.WeekHeaderAppearance = appearance9;


            // These lines work through the look's properties after assignment. MonthAppearance and
            // SelectedDayAppearance were not assigned above, so their settings go onto whatever
            // appearance objects the look returns for them. Transparent borders on month, selected
            // and active days keep them from showing a frame like today's red one.
            this.TodayAppearance.BorderColor = Color.Red;
            this.MonthDayAppearance.BorderColor = Color.Transparent;
            this.MonthAppearance.BackColor = Color.White;
            this.SelectedDayAppearance.BorderColor = Color.Transparent;
            this.ActiveDayAppearance.BorderColor = Color.Transparent;
          

		}		
	}
}
