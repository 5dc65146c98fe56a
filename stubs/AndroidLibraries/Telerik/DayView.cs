// Stands in for Telerik UI for Android's day view (Com.Telerik.Widget.Calendar.Dayview): its styles, its event views and their adapter, the tap listener.
using Com.Telerik.Widget.Calendar.Events;
using TextView = global::Android.Widget.TextView;
using Context = global::Android.Content.Context;

namespace Com.Telerik.Widget.Calendar.Dayview
{
    public class CalendarDayView : Java.Lang.Object
    {
        internal CalendarDayView() { }

        /// <summary>
        /// These styles are only stored in this stub, while the real day view lays itself out by
        /// them.
        /// </summary>
        public AllDayEventsViewStyle AllDayEventsViewStyle { get; } = new AllDayEventsViewStyle();
        public DayEventsViewStyle DayEventsViewStyle { get; } = new DayEventsViewStyle();
        public EventDayViewAdapter EventDayViewAdapter { get; set; }
        /// <summary>
        /// Stored only: nothing in this stub calls it, while the real day view calls it when an
        /// event is tapped.
        /// </summary>
        public IEventViewTapListener EventViewTapListener { get; set; }

        public interface IEventViewTapListener : global::Android.Runtime.IJavaObject
        {
            void OnEventViewTap(Event e);
        }
    }

    public class AllDayEventsViewStyle : Java.Lang.Object
    {
        public bool AllDayTextIsVisible { get; set; } = true;
    }

    public class DayEventsViewStyle : Java.Lang.Object
    {
        public Java.Text.SimpleDateFormat TimeLabelFormat { get; set; }
        public long StartTime { get; set; }
        public long EndTime { get; set; }
        public int TimeLinesSpacing { get; set; }
        public int TimeLabelTextSize { get; set; }
    }

    public class EventDayViewAdapter : Java.Lang.Object
    {
        readonly Context context;

        public EventDayViewAdapter(Context context) { this.context = context; }

        public virtual global::Android.Views.View GetView(Event e, long date) => new DayEventView(context) { Event = e };
    }

    public abstract class DayEventViewBase : global::Android.Widget.LinearLayout
    {
        Event shown;

        protected DayEventViewBase(Context context) : base(context) { }

        public Event Event
        {
            get => shown;
            set
            {
                shown = value;
                TitleView().Text = value.Title;
                if (DetailsView() != null)
                    DetailsView().Text = value.Details;
                UpdateBackground();
            }
        }

        public abstract TextView TitleView();

        public abstract TextView DetailsView();

        protected abstract void UpdateBackground();
    }

    public class DayEventView : DayEventViewBase
    {
        TextView title, details;

        public DayEventView(Context context) : base(context) { Init(context); }

        protected virtual void Init(Context context)
        {
            // Neither text view is added as a child in this stub, unlike the real view, whose
            // layout holds them.
            title = new TextView(context);
            details = new TextView(context);
        }

        public override TextView TitleView() => title;

        public override TextView DetailsView() => details;

        protected override void UpdateBackground() => SetBackgroundColor(new global::Android.Graphics.Color(Event.EventColor));
    }

    public class AllDayEventView : DayEventViewBase
    {
        readonly TextView title;

        public AllDayEventView(Context context) : base(context) { title = new TextView(context); }

        public float CornerRadius { get; set; }

        public override TextView TitleView() => title;

        public override TextView DetailsView() => null;

        protected override void UpdateBackground() => SetBackgroundColor(new global::Android.Graphics.Color(Event.EventColor));
    }
}
