
/*
 * An empty class with only a parameterless constructor; it holds no state and renders nothing.
 */
using Java.Util;
using Com.Telerik.Widget.Calendar;

using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using cysadex.Droid;
using Java.Util.Logging;

namespace cysadex.Droid
{
    public class CustomCalendarRenderer 
    {
        public CustomCalendarRenderer()
        {
        }
    }
}
