// Stands in for Telerik UI for Android's calendar view (Com.Telerik.Widget.Calendar): holds its settings, raises its listeners
// when the device picks a date, and lists that date's events inline through the events manager.
using System;
using Com.Telerik.Widget.Calendar.Dayview;
using Com.Telerik.Widget.Calendar.Events;
using Com.Telerik.Widget.Calendar.EventsManager;

namespace Com.Telerik.Widget.Calendar
{
    public enum CalendarSelectionMode { Single }

    public enum CalendarDisplayMode { Month, Day, MultiDay }

    public enum EventsDisplayMode { Normal, Inline }

    public class CalendarCell : Java.Lang.Object
    {
        internal CalendarCell(long date) { Date = date; }

        public long Date { get; }
    }

    public class CalendarDayCell : CalendarCell
    {
        internal CalendarDayCell(long date) : base(date) { }

        public int Left { get; internal set; }
        public int Top { get; internal set; }
        public int Bottom { get; internal set; }
        public string Text { get; internal set; }
        public System.Collections.Generic.IList<Event> Events { get; internal set; }
    }

    /// <summary>
    /// No cells are laid out or drawn in this stub; dates are picked only through PickDate, which
    /// plays a tap on a cell.
    /// </summary>
    public class RadCalendarView : global::Android.Views.ViewGroup
    {
        readonly CalendarEventsManager eventsManager = new CalendarEventsManager();
        IOnCellClickListener cellClickListener;
        IOnDisplayDateChangedListener displayDateChangedListener;
        long displayDate = DateTimeOffset.Now.ToUnixTimeMilliseconds();
        long? selectedDate;

        public RadCalendarView(global::Android.Content.Context context) : base(context)
        {
            EventAdapter = new EventAdapter { Changed = ShowSelectedEvents };
            DayView = new CalendarDayView();
        }

        /// <summary>
        /// SelectionMode, DisplayMode and ShowTitle are only stored in this stub, while the real
        /// view shows and selects dates by them; only EventsDisplayMode acts here, where Inline
        /// turns on the list of the picked date's events.
        /// </summary>
        public CalendarSelectionMode SelectionMode { get; set; }
        public CalendarDisplayMode DisplayMode { get; set; }
        public EventsDisplayMode EventsDisplayMode { get; set; }
        public bool ShowTitle { get; set; } = true;
        public EventAdapter EventAdapter { get; }
        public CalendarDayView DayView { get; }

        public CalendarEventsManager EventsManager() => eventsManager;

        public long DisplayDate
        {
            get => displayDate;
            set
            {
                long old = displayDate;
                displayDate = value;
                if (old != value)
                    displayDateChangedListener?.OnDisplayDateChanged(old, value);
            }
        }

        public void SetOnCellClickListener(IOnCellClickListener listener) => cellClickListener = listener;

        public void SetOnDisplayDateChangedListener(IOnDisplayDateChangedListener listener) => displayDateChangedListener = listener;

        // The device's tap on a date cell.
        public void PickDate(long date)
        {
            selectedDate = date;
            DisplayDate = date;
            cellClickListener?.OnCellClick(new CalendarCell(date));
            ShowSelectedEvents();
        }

        void ShowSelectedEvents()
        {
            if (EventsDisplayMode == EventsDisplayMode.Inline && selectedDate.HasValue)
                eventsManager.Show(EventAdapter.GetEventsForDate(selectedDate.Value));
        }

        public interface IOnCellClickListener : global::Android.Runtime.IJavaObject
        {
            void OnCellClick(CalendarCell cell);
        }

        public interface IOnDisplayDateChangedListener : global::Android.Runtime.IJavaObject
        {
            void OnDisplayDateChanged(long oldDate, long newDate);
        }
    }
}
