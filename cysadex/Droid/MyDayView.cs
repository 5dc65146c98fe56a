/*
 * Shows a timed day-view event using the dayview_item layout, laid out horizontally. The base
 * class gets that layout's title and details text views, and the main container's background is
 * painted from the event's colour. Init must inflate the layout before any other method touches
 * the cached child views.
 */
using System;
using Android.Content;
using Android.Views;
using Com.Telerik.Widget.Calendar.Dayview;
using Android.Widget;

namespace cysadex.Droid
{
    public class MyDayView:DayEventView
    {
        private TextView title;
        private TextView details;
        private View line;
        private ViewGroup mainContent;

        public MyDayView(Context context) : base(context)
        {
            this.Orientation = Android.Widget.Orientation.Horizontal;
        }


        public override TextView TitleView()
        {
            return title;
        }

        public override TextView DetailsView()
        {
            return details;
        }


        /// <summary>
        /// Inflates the layout into this view and caches its children; TitleView, DetailsView and
        /// UpdateBackground use these fields, which stay null until Init has run.
        /// </summary>
        protected override void Init(Context p0)
        {

			View.Inflate(p0, Resource.Layout.dayview_item, this);

			line = this.FindViewById(Resource.Id.line);
			mainContent = (ViewGroup)this.FindViewById(Resource.Id.main_container);
			title = (TextView) this.FindViewById(Resource.Id.title);
			details = (TextView) this.FindViewById(Resource.Id.details);

        }


        /// <summary>
        /// Events that fail the cast to LessonEvent land in the catch and are coloured from their own
        /// EventColor.
        /// </summary>
        protected override void UpdateBackground()
        {
            try
            {
                LessonEvent test = (LessonEvent)Event;
                int color = test.EventColor;
                // The int is read as packed ARGB, so an event colour with zero alpha paints a
                // transparent background.
                Android.Graphics.Color value = new Android.Graphics.Color(color);
                mainContent.SetBackgroundColor(value);
            }catch(Exception ex)
            {
				int color = Event.EventColor;
				Android.Graphics.Color value = new Android.Graphics.Color(color);
                mainContent.SetBackgroundColor(value);
            }
        }
    }
}
