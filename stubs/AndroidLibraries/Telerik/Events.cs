// Stands in for Telerik UI for Android's calendar events (Com.Telerik.Widget.Calendar.Events): events, the adapter that holds them, the renderer base.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Telerik.Widget.Calendar.Events
{
    public class Event : Java.Lang.Object
    {
        public Event(string title, long start, long end)
        {
            Title = title;
            StartDate = start;
            EndDate = end;
        }

        public string Title { get; }
        public long StartDate { get; }
        public long EndDate { get; }
        public int EventColor { get; set; }
        public bool AllDay { get; set; }
        public string Details { get; set; }
    }

    public class EventAdapter : Java.Lang.Object
    {
        IList<Event> events = new List<Event>();
        internal Action Changed;

        internal EventAdapter() { }

        /// <summary>
        /// Kept but never called in this stub; the real calendar has its renderer draw each cell's
        /// events.
        /// </summary>
        public EventRenderer Renderer { get; set; }

        public IList<Event> Events
        {
            get => events;
            set
            {
                events = value;
                Changed?.Invoke();
            }
        }

        // The events that touch the local day of the given time, earliest first.
        public IList<Event> GetEventsForDate(long date)
        {
            var day = DateTimeOffset.FromUnixTimeMilliseconds(date).LocalDateTime.Date;
            long start = new DateTimeOffset(day).ToUnixTimeMilliseconds(), next = new DateTimeOffset(day.AddDays(1)).ToUnixTimeMilliseconds();
            return events.Where(e => e.StartDate < next && (e.EndDate > start || e.StartDate >= start))
                .OrderBy(e => e.StartDate).ToList();
        }
    }

    public abstract class EventRenderer : Java.Lang.Object
    {
        protected EventRenderer(global::Android.Content.Context context) { }

        public abstract void RenderEvents(global::Android.Graphics.Canvas canvas, CalendarDayCell cell);
    }
}
