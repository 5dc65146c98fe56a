/*
 * Builds the all-day view for a given Event with square corners and a 15sp, upper-case, italic
 * title.
 */
using Android.Content;
using Com.Telerik.Widget.Calendar.Dayview;
using Com.Telerik.Widget.Calendar.Events;

namespace cysadex.Droid
{
    public class MyAllDayView:AllDayEventView
    {
        public MyAllDayView(Context context,Event e) : base(context)
        {
            this.Event = e;
            this.CornerRadius = 0;
            TitleView().SetAllCaps(true);
            // Sp units scale the title with the user's font-size setting as well as screen
            // density.
            TitleView().SetTextSize(Android.Util.ComplexUnitType.Sp,15);
            TitleView().SetTypeface(Android.Graphics.Typeface.Default, Android.Graphics.TypefaceStyle.Italic);
        }
    }
}
