/*
 * Handles taps on day-view events by turning the tapped Event into an Appointment and pushing a
 * DetailPage modally on the Xamarin.Forms main page. Start and end milliseconds pass through Java
 * calendars to build DateTime values. Colours are re-encoded as #RRGGBB strings for the Forms
 * colour converter.
 */
using System;
using Android.Content;
using Com.Telerik.Widget.Calendar.Dayview;
using Com.Telerik.Widget.Calendar.Events;
using Xamarin.Forms;

namespace cysadex.Droid
{
    public class MyEventViewTapListener : Java.Lang.Object,CalendarDayView.IEventViewTapListener
    {

        private Context context;

        public MyEventViewTapListener(Context context)
        {
            Console.WriteLine("MyEventViewTapListener "+context);
            this.context = context;
            Console.WriteLine("dayviewclasshelper ");
        }

        public void OnEventViewTap(Event p0)
        {
            Console.WriteLine("OnEventViewTap "+p0);
            var converter = new ColorTypeConverter();
            Console.WriteLine("converter " + converter);

            // Calendar.Instance uses the device's default time zone, so the DateTime values carry
            // local wall-clock time with an unspecified Kind; Java months count from 0, hence the
            // +1.
            Java.Util.Calendar beginTime = Java.Util.Calendar.Instance;
            beginTime.TimeInMillis = p0.StartDate;
            Java.Util.Calendar endTime = Java.Util.Calendar.Instance;
            endTime.TimeInMillis = p0.EndDate;
            DateTime begin = new DateTime(beginTime.Get(Java.Util.CalendarField.Year), beginTime.Get(Java.Util.CalendarField.Month)+1,beginTime.Get(Java.Util.CalendarField.Date),beginTime.Get(Java.Util.CalendarField.HourOfDay),beginTime.Get(Java.Util.CalendarField.Minute),beginTime.Get(Java.Util.CalendarField.Second));
            DateTime end = new DateTime(endTime.Get(Java.Util.CalendarField.Year), endTime.Get(Java.Util.CalendarField.Month)+1, endTime.Get(Java.Util.CalendarField.Date), endTime.Get(Java.Util.CalendarField.HourOfDay), endTime.Get(Java.Util.CalendarField.Minute), endTime.Get(Java.Util.CalendarField.Second));
            // Masking drops the alpha byte, so 0xFF3366CC becomes "#3366CC" and the converted
            // colour is opaque.
            String eventColorHex = String.Format("#{0:X6}", p0.EventColor & 0xFFFFFF);
            Appointment appointment = null;
            if (!p0.AllDay && p0 is LessonEvent)
            {
                // Timed lesson events are cast for their lesson fields. All-day events, and timed
                // events that are not LessonEvent, are not cast; they get empty lesson fields, a white
                // background and the iCal flag set.
                LessonEvent test = (LessonEvent)p0;
                // The background colour is cast to int and masked the same way, losing its alpha
                // as well.
                String backgroundColorHex = String.Format("#{0:X6}", ((int)test.itemBackgroundColor) & 0xFFFFFF);
                appointment = new Appointment(begin, end, test.Title, (Xamarin.Forms.Color)converter.ConvertFromInvariantString(eventColorHex), (Xamarin.Forms.Color)converter.ConvertFromInvariantString(backgroundColorHex), false, test.Salle, test.Professeur, test.LeModule, test.Groupe_de_classe, test.LeType, test.Remarque, test.Live, "", "", 0, false, test.event_id, test.notification_id);
            }
            else
            {
                appointment = new Appointment(begin, end, p0.Title, (Xamarin.Forms.Color)converter.ConvertFromInvariantString(eventColorHex), Xamarin.Forms.Color.White, false, "", "", "", "", "", "", "", "", "", 0, true, "", "");
            }
            // PushModalAsync is not awaited, so this method returns before the page is shown.
            Application.Current.MainPage.Navigation.PushModalAsync(new DetailPage(appointment,null));

        }
    }
}
