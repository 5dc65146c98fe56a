// Stands in for Telerik UI for Android's inline events (Com.Telerik.Widget.Calendar.EventsManager): the list of a picked date's events.
using System;
using System.Collections.Generic;
using Com.Telerik.Widget.Calendar.Events;

namespace Com.Telerik.Widget.Calendar.EventsManager
{
    public class CalendarEventsManager : Java.Lang.Object
    {
        global::Android.Widget.AdapterView.IOnItemClickListener itemClickListener;

        internal CalendarEventsManager() { }

        public global::Android.Widget.ArrayAdapter Adapter { get; set; }

        public void SetOnItemClickListener(global::Android.Widget.AdapterView.IOnItemClickListener listener) => itemClickListener = listener;

        public void CloseEvents() => Adapter?.Clear();

        // The device's tap on a row of the inline list.
        public void ClickItem(int position) => itemClickListener?.OnItemClick(null, null, position, position);

        internal void Show(IList<Event> events)
        {
            if (Adapter == null)
                return;
            Adapter.Clear();
            foreach (var e in events)
                Adapter.Add(new EventInfo(e));
        }
    }

    public class EventInfo : Java.Lang.Object
    {
        readonly Event original;

        internal EventInfo(Event original) { this.original = original; }

        public Event OriginalEvent() => original;
        public long StartTime() => original.StartDate;
        public long EndTime() => original.EndDate;
        public string StartTimeFormatted() => Format(original.StartDate);
        public string EndTimeFormatted() => Format(original.EndDate);

        static string Format(long time) => DateTimeOffset.FromUnixTimeMilliseconds(time).LocalDateTime.ToString("HH:mm");
    }
}
