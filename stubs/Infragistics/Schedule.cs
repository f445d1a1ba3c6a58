// Stands in for the Infragistics WinForms controls: the calendar controls (UltraCalendarCombo as
// a WinForms DateTimePicker whose Value may be null, UltraMonthViewMulti as a MonthCalendar),
// their shared calendar information and the calendar look.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Date controls built on the WinForms DateTimePicker and MonthCalendar, each holding its own
    /// UltraCalendarInfo with the allowed range and the active day. Setting MinDate or MaxDate on
    /// the info raises RangeChanged, which copies the range onto the WinForms control. That copy
    /// first resets MinDate to the lowest value, so a new MaxDate below the old minimum is not
    /// refused. A date the user picks goes through ChangeActiveDay, where a BeforeActiveDayChanged
    /// handler may cancel, and the month view then puts the old date back. Dates set from code go
    /// through SetActiveDate and raise no BeforeActiveDayChanged; the setting counter marks those
    /// changes so the change handlers skip the user path. Appearance colours reach the WinForms
    /// controls through EditorLook.
    /// </summary>
    public enum DayOfWeekCaptionStyle { Default, SingleLetter, SingleCharacter, Abbreviated, ShortDescription, FirstDayOnly, MediumInvariant, ThreeLetters }
    public enum DateSelectionType { Default, Day, Date, Single, Simple, SingleDate }
    public enum ViewStyle { Default, OneWeek }

    /// <summary>A day of the calendar.</summary>
    public class Day
    {
        public Day(DateTime date) { Date = date.Date; }
        public DateTime Date { get; private set; }
    }

    public class BeforeActiveDayChangedEventArgs : CancelEventArgs
    {
        public BeforeActiveDayChangedEventArgs(Day day) { Day = day; }
        public Day Day { get; private set; }
    }

    public delegate void BeforeActiveDayChangedEventHandler(object sender, BeforeActiveDayChangedEventArgs e);

    /// <summary>The dates a calendar control allows and its active day.</summary>
    public class UltraCalendarInfo
    {
        private DateTime minDate = new DateTime(1753, 1, 1), maxDate = new DateTime(9998, 12, 31);
        private DateTime activeDate = DateTime.Today;
        internal event EventHandler RangeChanged;

        public event BeforeActiveDayChangedEventHandler BeforeActiveDayChanged;

        /// <summary>How days are selected: a SelectType of the calendar control.</summary>
        public Enum SelectTypeDay { get; set; }

        public DateTime MinDate
        {
            get { return minDate; }
            set { minDate = value.Date; if (RangeChanged != null) RangeChanged(this, EventArgs.Empty); }
        }

        public DateTime MaxDate
        {
            get { return maxDate; }
            set { maxDate = value.Date; if (RangeChanged != null) RangeChanged(this, EventArgs.Empty); }
        }

        public Day ActiveDay
        {
            get { return new Day(activeDate); }
            set { if (value != null) activeDate = value.Date; }
        }

        /// <summary>
        /// The create flag is ignored, and every call, like every read of ActiveDay, gives a new
        /// Day, so Day objects can't be compared by reference; the library keeps one Day per date
        /// and gives null when create is false and the day doesn't exist.
        /// </summary>
        public Day GetDay(DateTime date, bool create)
        {
            return new Day(date);
        }

        /// <summary>Makes a day active after BeforeActiveDayChanged, which may cancel.</summary>
        internal bool ChangeActiveDay(DateTime date)
        {
            if (date.Date == activeDate)
                return true;
            BeforeActiveDayChangedEventArgs e = new BeforeActiveDayChangedEventArgs(new Day(date));
            if (BeforeActiveDayChanged != null)
                BeforeActiveDayChanged(this, e);
            if (e.Cancel)
                return false;
            activeDate = date.Date;
            return true;
        }

        internal void SetActiveDate(DateTime date) { activeDate = date.Date; }
    }

    /// <summary>Colours of the parts of a calendar; kept for the looks.</summary>
    public class UltraCalendarLook : Component, ISupportInitialize
    {
        private readonly Dictionary<string, Appearance> apps = new Dictionary<string, Appearance>();

        private Appearance Get(string name)
        {
            Appearance a;
            if (!apps.TryGetValue(name, out a))
                apps[name] = a = new Appearance();
            return a;
        }

        public Appearance ActiveDayAppearance { get { return Get("ActiveDay"); } set { apps["ActiveDay"] = value; } }
        public Appearance DayAppearance { get { return Get("Day"); } set { apps["Day"] = value; } }
        public Appearance DayOfWeekHeaderAppearance { get { return Get("DayOfWeekHeader"); } set { apps["DayOfWeekHeader"] = value; } }
        public Appearance MonthAppearance { get { return Get("Month"); } set { apps["Month"] = value; } }
        public Appearance MonthDayAppearance { get { return Get("MonthDay"); } set { apps["MonthDay"] = value; } }
        public Appearance MonthHeaderAppearance { get { return Get("MonthHeader"); } set { apps["MonthHeader"] = value; } }
        public Appearance SelectedDayAppearance { get { return Get("SelectedDay"); } set { apps["SelectedDay"] = value; } }
        public Appearance TodayAppearance { get { return Get("Today"); } set { apps["Today"] = value; } }
        public Appearance TodayHeaderAppearance { get { return Get("TodayHeader"); } set { apps["TodayHeader"] = value; } }
        public Appearance WeekAppearance { get { return Get("Week"); } set { apps["Week"] = value; } }
        public Appearance WeekHeaderAppearance { get { return Get("WeekHeader"); } set { apps["WeekHeader"] = value; } }
        public ViewStyle ViewStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A date picker. Value is a DateTime, or null when AllowNull is on and no date is set (the
    /// box then shows the null label).
    /// </summary>
    public class UltraCalendarCombo : DateTimePicker, ISupportInitialize
    {
        public enum SelectType { None, Single }

        private readonly UltraCalendarInfo calendarInfo = new UltraCalendarInfo();
        private readonly List<CalendarCombo.DateButton> dateButtons = new List<CalendarCombo.DateButton>();
        private Appearance appearance;
        private Appearance monthPopupAppearance, monthScrollButtonAppearance;
        private MonthCalendar monthCalendarControl;
        private bool isNull;
        private bool valueChangedRaised;
        private bool allowNull = true;
        private string nullDateLabel = string.Empty;
        private int setting;

        public UltraCalendarCombo()
        {
            BindingGuard.Track(this);
            // The format stays Custom: changing Format recreates the window.
            Format = DateTimePickerFormat.Custom;
            CustomFormat = DatePattern;
            Appearance = new Appearance();
            calendarInfo.RangeChanged += (s, e) => ApplyRange();
        }

        private void ApplyRange()
        {
            setting++;
            try
            {
                base.MinDate = DateTimePicker.MinimumDateTime;
                base.MaxDate = calendarInfo.MaxDate < DateTimePicker.MaximumDateTime ? calendarInfo.MaxDate : DateTimePicker.MaximumDateTime;
                base.MinDate = calendarInfo.MinDate > DateTimePicker.MinimumDateTime ? calendarInfo.MinDate : DateTimePicker.MinimumDateTime;
            }
            finally
            {
                setting--;
            }
        }

        public Appearance Appearance
        {
            get { return appearance; }
            set
            {
                if (appearance != null)
                    appearance.Changed -= Appearance_Changed;
                appearance = value ?? new Appearance();
                appearance.Changed += Appearance_Changed;
                ApplyAppearance();
            }
        }

        private void Appearance_Changed(object sender, EventArgs e) { ApplyAppearance(); }

        private void ApplyAppearance()
        {
            EditorLook.Apply(this, appearance, c => CalendarMonthBackground = c, c => CalendarForeColor = c);
        }

        public Appearance MonthPopupAppearance { get { return monthPopupAppearance ?? (monthPopupAppearance = new Appearance()); } set { monthPopupAppearance = value; } }
        public Appearance MonthScrollButtonAppearance { get { return monthScrollButtonAppearance ?? (monthScrollButtonAppearance = new Appearance()); } set { monthScrollButtonAppearance = value; } }

        /// <summary>The calendar of the drop-down, for its colours.</summary>
        public MonthCalendar MonthCalendarControl { get { return monthCalendarControl ?? (monthCalendarControl = new MonthCalendar()); } }

        public UltraCalendarInfo CalendarInfo { get { return calendarInfo; } }
        /// <summary>
        /// CalendarLook and the properties below it, the date buttons, borders, captions, themes
        /// and selection switches, are only kept; nothing in this stub reads them, whereas the
        /// library's combo draws and behaves by them.
        /// </summary>
        public UltraCalendarLook CalendarLook { get; set; }
        public List<CalendarCombo.DateButton> DateButtons { get { return dateButtons; } }
        public UIElementBorderStyle BorderStyle { get; set; }
        public UIElementBorderStyle BorderStyleCalendar { get; set; }
        public UIElementBorderStyle BorderStyleDay { get; set; }
        public DayOfWeekCaptionStyle DayOfWeekCaptionStyle { get; set; }
        public DateSelectionType DateSelectionType { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public bool AllowMonthSelection { get; set; }
        public bool AllowWeekSelection { get; set; }
        public bool AutoSelect { get; set; }
        public bool DateButtonAreaVisible { get; set; }
        public bool OverrideFontSettings { get; set; }
        public int NonAutoSizeHeight { get; set; }

        public bool AllowNull
        {
            get { return allowNull; }
            set
            {
                allowNull = value;
                if (!value && isNull)
                    Value = DateTime.Today;
            }
        }

        public string NullDateLabel
        {
            get { return nullDateLabel; }
            set { nullDateLabel = value ?? string.Empty; if (isNull) ShowNull(); }
        }

        private static string DatePattern { get { return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern; } }

        private void ShowNull()
        {
            CustomFormat = nullDateLabel.Length > 0 ? "'" + nullDateLabel.Replace("'", "") + "'" : "' '";
        }

        /// <summary>The date, or null when no date is set; DBNull and null clear it where AllowNull allows.</summary>
        public new object Value
        {
            get { return isNull ? null : (object)base.Value.Date; }
            set
            {
                bool wasNull = isNull;
                object old = Value;
                valueChangedRaised = false;
                setting++;
                try
                {
                    if (value == null || value is DBNull || (value is string && ((string)value).Trim().Length == 0))
                    {
                        if (allowNull)
                        {
                            isNull = true;
                            ShowNull();
                        }
                    }
                    else
                    {
                        DateTime d = value is DateTime ? (DateTime)value : Convert.ToDateTime(value);
                        if (d < base.MinDate) d = base.MinDate;
                        if (d > base.MaxDate) d = base.MaxDate;
                        isNull = false;
                        CustomFormat = DatePattern;
                        base.Value = d;
                        calendarInfo.SetActiveDate(d);
                    }
                    if (!valueChangedRaised && (!Equals(old, Value) || wasNull != isNull))
                        OnValueChanged(EventArgs.Empty);
                }
                finally
                {
                    setting--;
                }
            }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            valueChangedRaised = true;
            if (setting == 0 && isNull)
            {
                isNull = false;
                CustomFormat = DatePattern;
            }
            if (setting == 0)
                calendarInfo.ChangeActiveDay(base.Value);
            base.OnValueChanged(eventargs);
        }

        /// <summary>Delete or Backspace clears the date where AllowNull allows.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && allowNull && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back))
            {
                Value = null;
                e.Handled = true;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A month calendar; SelectedDay is the selected date.</summary>
    public class UltraMonthViewMulti : MonthCalendar, ISupportInitialize
    {
        public enum SelectType { None, Single }

        private readonly UltraCalendarInfo calendarInfo = new UltraCalendarInfo();
        private Appearance appearance, monthPopupAppearance, monthScrollButtonAppearance;
        private DateTime lastDate;
        private int setting;

        public UltraMonthViewMulti()
        {
            MaxSelectionCount = 1;
            Appearance = new Appearance();
            lastDate = SelectionStart.Date;
            calendarInfo.RangeChanged += (s, e) =>
            {
                base.MinDate = DateTimePicker.MinimumDateTime;
                base.MaxDate = calendarInfo.MaxDate;
                base.MinDate = calendarInfo.MinDate;
            };
        }

        public Appearance Appearance
        {
            get { return appearance; }
            set
            {
                if (appearance != null)
                    appearance.Changed -= Appearance_Changed;
                appearance = value ?? new Appearance();
                appearance.Changed += Appearance_Changed;
                Appearance_Changed(null, EventArgs.Empty);
            }
        }

        private void Appearance_Changed(object sender, EventArgs e)
        {
            EditorLook.Apply(this, appearance, c => base.BackColor = c, c => base.ForeColor = c);
        }

        public Appearance MonthPopupAppearance { get { return monthPopupAppearance ?? (monthPopupAppearance = new Appearance()); } set { monthPopupAppearance = value; } }
        public Appearance MonthScrollButtonAppearance { get { return monthScrollButtonAppearance ?? (monthScrollButtonAppearance = new Appearance()); } set { monthScrollButtonAppearance = value; } }
        public MonthCalendar MonthCalendarControl { get { return this; } }
        public UltraCalendarInfo CalendarInfo { get { return calendarInfo; } }
        /// <summary>
        /// CalendarLook and the border, caption, theme and selection properties below it are only
        /// kept and change nothing here, whereas the library's month view draws and selects by
        /// them.
        /// </summary>
        public UltraCalendarLook CalendarLook { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public UIElementBorderStyle BorderStyleCalendar { get; set; }
        public UIElementBorderStyle BorderStyleDay { get; set; }
        public DayOfWeekCaptionStyle DayOfWeekCaptionStyle { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public bool AllowMonthPopup { get; set; }
        public bool AllowMonthSelection { get; set; }
        public bool AllowWeekSelection { get; set; }
        public bool OverrideFontSettings { get; set; }

        public DateTime SelectedDay
        {
            get { return SelectionStart.Date; }
            set
            {
                setting++;
                try
                {
                    DateTime d = value.Date < MinDate ? MinDate : value.Date > MaxDate ? MaxDate : value.Date;
                    SetDate(d);
                    lastDate = d;
                    calendarInfo.SetActiveDate(d);
                }
                finally
                {
                    setting--;
                }
            }
        }

        /// <summary>A day the user picks first goes through BeforeActiveDayChanged, which may cancel it.</summary>
        protected override void OnDateChanged(DateRangeEventArgs drevent)
        {
            if (setting == 0 && drevent.Start.Date != lastDate)
            {
                if (!calendarInfo.ChangeActiveDay(drevent.Start))
                {
                    setting++;
                    try { SetDate(lastDate); }
                    finally { setting--; }
                    return;
                }
                lastDate = drevent.Start.Date;
            }
            base.OnDateChanged(drevent);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
    /// <summary>A button of the date picker's drop-down (for example Today); kept only.</summary>
    public class DateButton
    {
    }
}
