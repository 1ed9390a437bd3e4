// Stand-in for Syncfusion WinForms (paid, not to be had here): the Tools controls on plain Windows Forms.
using System.ComponentModel;
using System.Globalization;

namespace Syncfusion.Windows.Forms.Tools
{
    public class TextBoxExt : TextBox, ISupportInitialize
    {
        public Size BeforeTouchSize { get; set; }
        public TextBoxThemeStyle ThemeStyle { get; } = new TextBoxThemeStyle();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TextBoxThemeStyle
    {
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
    }

    public class NumericUpDownExt : NumericUpDown
    {
        public Size BeforeTouchSize { get; set; }
    }

    public class DateTimePickerAdv : DateTimePicker, ISupportInitialize
    {
        public Color BorderColor { get; set; }
        /// <summary>
        /// Settings made here reach nothing on screen, because this calendar is never attached to
        /// the picker, which drops down the plain Windows Forms calendar. Syncfusion's picker shows
        /// its Calendar.
        /// </summary>
        public MonthCalendarAdv Calendar { get; } = new MonthCalendarAdv();
        public Size CalendarSize { get; set; }
        public CultureInfo Culture { get; set; }
        public Image DropDownImage { get; set; }
        public Color MetroColor { get; set; }
        public DateTime MinValue { get; set; }
        public bool NoneButtonVisible { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class MonthCalendarAdv : UserControl, ISupportInitialize
    {
        public bool AllowMultipleSelection { get; set; }
        public Color BorderColor { get; set; }
        public int BottomHeight { get; set; }
        public CultureInfo Culture { get; set; }
        public Font DayNamesFont { get; set; }
        public Font DaysFont { get; set; }
        public Font HeaderFont { get; set; }
        public bool Iso8601CalenderFormat { get; set; }
        public Color MetroColor { get; set; }
        public bool SizeToFit { get; set; }
        public Font WeekFont { get; set; }
        public Button NoneButton { get; } = new Button();
        public Button TodayButton { get; } = new Button();
        public void BeginInit() { }
        public void EndInit() { }
    }
}
