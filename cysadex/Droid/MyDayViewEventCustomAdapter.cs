/*
 * Day-view adapter that picks a view for each event: all-day events get a MyAllDayView, others a
 * MyDayView, both built with the context kept at construction.
 */
using Android.Content;
using Com.Telerik.Widget.Calendar.Dayview;
using Com.Telerik.Widget.Calendar.Events;
using Android.Views;
using cysadex.Droid;

namespace cysadex.Droid
{
    public class MyDayViewEventCustomAdapter:EventDayViewAdapter
    {


        private Context context;
        public MyDayViewEventCustomAdapter(Context context) : base(context)
        {
            this.context = context;
        }


        public override View GetView(Event e, long date)
        {
            DayEventViewBase view;
            if (e.AllDay)
            {
                view = new MyAllDayView(context, e);
            }
            else {
                view = new MyDayView(context);
                // MyDayView's constructor takes no event, so it is assigned afterwards;
                // MyAllDayView receives its event in its constructor.
                view.Event = e;
            }
            return view;
        }

    }
}
