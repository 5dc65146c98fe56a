// Stands in for Telerik UI for Xamarin's RadCalendar: holds its settings and selected date, and gives a date's appointments from AppointmentsSource.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public interface IAppointment
    {
        DateTime StartDate { get; }
        DateTime EndDate { get; }
        string Title { get; }
    }

    public enum CalendarViewMode { Day, Week, Month }

    public enum DisplayMode { Show, Hide }

    public class RadCalendar : View
    {
        public static readonly BindableProperty AppointmentsSourceProperty =
            BindableProperty.Create(nameof(AppointmentsSource), typeof(IEnumerable), typeof(RadCalendar));

        public static readonly BindableProperty SelectedDateProperty =
            BindableProperty.Create(nameof(SelectedDate), typeof(DateTime?), typeof(RadCalendar), null, BindingMode.TwoWay);

        public IEnumerable AppointmentsSource
        {
            get => (IEnumerable)GetValue(AppointmentsSourceProperty);
            set => SetValue(AppointmentsSourceProperty, value);
        }

        public DateTime? SelectedDate
        {
            get => (DateTime?)GetValue(SelectedDateProperty);
            set => SetValue(SelectedDateProperty, value);
        }

        public DisplayMode WeekNumbersDisplayMode { get; set; }

        public DisplayMode DayNamesDisplayMode { get; set; }

        public CalendarAppointmentsStyle AppointmentsStyle { get; set; }

        public CalendarViewMode ViewMode { get; private set; } = CalendarViewMode.Month;

        /// <summary>
        /// Here the mode is set at once, animate is ignored and the call always returns true.
        /// Telerik's calendar, by contrast, can animate the switch.
        /// </summary>
        public bool TrySetViewMode(CalendarViewMode mode, bool animate)
        {
            ViewMode = mode;
            return true;
        }

        public IEnumerable<IAppointment> GetAppointmentsForDate(DateTime date) =>
            (AppointmentsSource ?? new IAppointment[0]).OfType<IAppointment>()
                .Where(a => a.StartDate < date.Date.AddDays(1) && (a.EndDate > date.Date || a.StartDate >= date.Date))
                .OrderBy(a => a.StartDate)
                .ToList();
    }

    public enum AppointmentDisplayMode { Shape, Dots }

    public enum HorizontalLocation { Left, Right }

    public enum VerticalLocation { Top, Bottom }

    public enum CalendarAppointmentShapeType { Round, Rectangle }

    public enum AllDayDisplayMode { None, TopAligned }

    public class CalendarAppointmentsStyle
    {
        public AppointmentDisplayMode DisplayMode { get; set; }
        public Thickness Padding { get; set; }
        public int MaxCount { get; set; }
        public double Spacing { get; set; }
        public HorizontalLocation ShapesHorizontalLocation { get; set; }
        public VerticalLocation ShapesVerticalLocation { get; set; }
        public Common.Orientation ShapesOrientation { get; set; }
        public Size ShapeSize { get; set; }
        public CalendarAppointmentShapeType ShapeType { get; set; }
        public AllDayDisplayMode AllDayShapesDisplayMode { get; set; }
        public Common.Location AllDayIndicatorLocation { get; set; }
        public Thickness AllDayIndicatorPadding { get; set; }
        public double AllDayIndicatorWidth { get; set; }
    }
}
