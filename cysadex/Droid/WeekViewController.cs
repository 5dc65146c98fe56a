/*
 * Sets up an Android week-view widget and serves it events from a static list that update()
 * replaces with CalendarEventsHelper.wevents. The constructor configures the widget and registers
 * this object as its click and month-change listener. For each month it shows, the widget calls
 * OnMonthChange, which returns the whole shared list and posts the month's "MMM yyyy" label
 * through MessagingCenter. A tapped event becomes an Appointment opened in a modal DetailPage, and
 * MyDateTimeInterpreter supplies French weekday headers and plain hour labels.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Com.Taltetix.Weekview;
using Android.Util;
using Java.Util;
using Android.Graphics;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Xamarin.Forms;
using Java.Text;

namespace cysadex.Droid
{
    /// <summary>
    /// Drives the Taltetix WeekView: seven visible days from hour 7 to 20, events served from the
    /// static evnts list, and a DetailPage opened when an event is tapped.
    /// </summary>
    public class WeekViewController : AppCompatActivity, WeekView.IEventClickListener, Com.Taltetix.Weekview.MonthLoader.IMonthChangeListener
        ,WeekView.IEventLongPressListener, IWeekViewLoader
    {

        private static int TYPE_DAY_VIEW = 1;
        private static int TYPE_THREE_DAY_VIEW = 2;
        private static int TYPE_WEEK_VIEW = 3;
        private int mWeekViewType = TYPE_WEEK_VIEW;
        private Android.Support.V7.Widget.Toolbar mToolbar;
        /// <summary>
        /// Static, so constructing another controller replaces the widget that every instance uses.
        /// </summary>
        private static WeekView mWeekView;
        /// <summary>
        /// Static and shared. Each new controller resets it to an empty list, so update() must run
        /// after construction for events to appear.
        /// </summary>
        public static IList<WeekViewEvent> evnts;

        public WeekViewController(WeekView weekview)
        {
            Console.WriteLine("WeekViewController month view " + weekview);
            mWeekView = weekview;
            mWeekView.NumberOfVisibleDays = 7;

            mWeekView.ZoomFocusPointEnabled = false;
            evnts = new List<WeekViewEvent>();
            mWeekView.SetOnEventClickListener(this);
            mWeekView.MonthChangeListener = this;
            // The handler body is empty, so long presses take no action through this event.
            mWeekView.EventLongPress += new EventHandler<WeekView.EventLongPressEventArgs>((object sender, Com.Taltetix.Weekview.WeekView.EventLongPressEventArgs e) => { });

            setupDateTimeInterpreter(false);

            mWeekView.SetMinTime(7);
            mWeekView.SetMaxTime(20);
            // Sizes are given in dp and converted to pixels for the current screen density.
            mWeekView.EventTextSize = ConvertToPixels(8);
            mWeekView.TextSize = ConvertToPixels(12);
            mWeekView.ShowFirstDayOfWeekFirst = true;

        }




        /// <summary>
        /// Rounds to the nearest pixel: 12 dp at density 1.5 gives 18.5, which truncates to 18.
        /// </summary>
        public static int ConvertToPixels(int dpi)
        {
            Console.WriteLine("ConvertToPixels month view");
            float scale = Android.App.Application.Context.Resources.DisplayMetrics.Density;
            return (int)(dpi * scale + 0.5f);
        }

        public static void update()
        {
            Console.WriteLine("update month view");
            // Assigns the reference, not a copy. Changes made to that same list show here, but a
            // new list assigned in CalendarEventsHelper needs another update().
            evnts = CalendarEventsHelper.wevents;
        }

        private void setupDateTimeInterpreter(Boolean shortDate)
        {
            Console.WriteLine("setupDateTimeInterpreter month view");
            mWeekView.DateTimeInterpreter = new MyDateTimeInterpreter(shortDate);
        }


        private String getEventTitle(Calendar time)
        {
            Console.WriteLine("getEventTitle month view");
            return String.Format("Event of {0}:{1} {2}/{3}", time.Get(CalendarField.HourOfDay), time.Get(CalendarField.Minute),
                    time.Get(CalendarField.Month) + 1, time.Get(CalendarField.DayOfMonth));

        }



        public void OnEventClick(WeekViewEvent e, RectF p1)
        {
            Console.WriteLine("OnEventClick month view");
            MyWeekViewEvent clickedEvent;
            String eventColorHex = "";
            // Events that are not MyWeekViewEvent fail the cast and are wrapped in one with blank
            // lesson fields, so the code below can read the same properties for any event.
            try{
                clickedEvent = (MyWeekViewEvent)e;
                eventColorHex = String.Format("#{0:X6}", clickedEvent.Color & 0xFFFFFF);
            }
            catch(Exception ex)
            {
                // Alpha is masked off, e.g. 0xFF00AA00 becomes "#00AA00".
                eventColorHex = String.Format("#{0:X6}", e.Color & 0xFFFFFF);
                clickedEvent = new MyWeekViewEvent(1, e.Name, e.StartTime,e.EndTime,new Android.Graphics.Color(e.Color),new Android.Graphics.Color(e.Color),e.AllDay,"","","","","","",
                    "","","",0,false,"","");
            }

            var converter = new ColorTypeConverter();
            Xamarin.Forms.Color value = (Xamarin.Forms.Color)converter.ConvertFromInvariantString(eventColorHex);


            int beginYear = clickedEvent.StartTime.Get(CalendarField.Year);
            int beginMonth = clickedEvent.StartTime.Get(CalendarField.Month);
            int beginDay = clickedEvent.StartTime.Get(CalendarField.Date);
            int beginHour = clickedEvent.StartTime.Get(CalendarField.HourOfDay);
            int beginMinute = clickedEvent.StartTime.Get(CalendarField.Minute);
            int beginSecond = clickedEvent.StartTime.Get(CalendarField.Second);

            // Java months are 0-based, hence the +1; the fields are read in the calendar's own
            // time zone.
            DateTime begin = new DateTime(beginYear, beginMonth+1, beginDay, beginHour, beginMinute, beginSecond);

            int endYear = clickedEvent.EndTime.Get(CalendarField.Year);
            int endMonth= clickedEvent.EndTime.Get(CalendarField.Month);
            int endDay = clickedEvent.EndTime.Get(CalendarField.Date);
            int endHour = clickedEvent.EndTime.Get(CalendarField.HourOfDay);
            int endMinute = clickedEvent.EndTime.Get(CalendarField.Minute);
            int endSecond = clickedEvent.EndTime.Get(CalendarField.Second);

            DateTime end = new DateTime(endYear, endMonth+1, endDay, endHour, endMinute, endSecond);

            String title = "";

            if (clickedEvent.isIcal)
            {
                title = clickedEvent.Title;
            }
            else
            {
                title = clickedEvent.MainTitle;
            }


            // The same converted colour is passed for both colour arguments, unlike
            // MyInlineEventsAdapter, which passes a separate background colour.
            Appointment appointment = new Appointment(begin, end, title, value, value, false, clickedEvent.Salle, clickedEvent.Professeur, clickedEvent.LeModule, clickedEvent.Groupe_de_classe, clickedEvent.LeType, clickedEvent.Remarque, clickedEvent.Live, "", "", 0, false, clickedEvent.event_id, clickedEvent.notification_id);
            // PushModalAsync is not awaited, so the click handler returns before the page appears.
            Application.Current.MainPage.Navigation.PushModalAsync(new DetailPage(appointment,null));
        }


        public void OnEventLongPress(WeekViewEvent e, RectF p1)
        {
            Console.WriteLine("OnEventLongPress");
            MyWeekViewEvent events = (MyWeekViewEvent)e;
        }

        /// <summary>
        /// Returns the same shared list whatever month is requested, with no filtering here; its
        /// real work is posting the month label.
        /// </summary>
        public IList<WeekViewEvent> OnMonthChange(int newYear, int newMonth)
        {
            App app = Application.Current as App;
            Console.WriteLine("OnMonthChange");
            Calendar cal = Calendar.Instance;
            // Day 1 first, so that today's 29, 30 or 31 cannot roll a shorter month into the next.
            cal.Set(CalendarField.Date, 1);
            // The listener's month is taken as 1-based and converted to Java's 0-based month.
            cal.Set(CalendarField.Month, newMonth - 1);
			cal.Set(CalendarField.Year, newYear);
            // The "identifiant" key must already exist in the app's Properties, or the indexer
            // throws.
            string login = app.Properties["identifiant"].ToString();

            IList<WeekViewEvent> events = evnts;

            int month = newMonth;
            string monthString = ((month >= 10) ? "" + month : "0" + month);
            // Formatted in the device's default locale: a three-letter month name and a four-digit
            // year.
            var format1 = new SimpleDateFormat("MMM yyyy");
            string date = format1.Format(cal.Time);


			// Sent with the Forms Application as sender under "IUpdateLabel"; subscribers must use
			// the same message name and sender type to receive the label.
			Xamarin.Forms.MessagingCenter.Send(Xamarin.Forms.Application.Current, "IUpdateLabel", date);

			return events;

        }

        public IList<WeekViewEvent> OnLoad(int p0)
        {
            return null;
        }

        public double ToWeekViewPeriodIndex(Calendar p0)
        {
            Console.WriteLine("i am here : " + p0);
            return 0;
        }

        /// <summary>
        /// Formats the widget's day headers and hour labels.
        /// </summary>
        private class MyDateTimeInterpreter : Java.Lang.Object, IDateTimeInterpreter
        {

            private bool mShortDate;

            public MyDateTimeInterpreter(Boolean shortDate)
            {
                Console.WriteLine("MyDateTimeInterpreter month view");
                mShortDate = shortDate;
            }


            public string InterpretDate(Calendar date)
            {
                Console.WriteLine("InterpretDate month view");
                int year = date.Get(CalendarField.Year);
                int month = date.Get(CalendarField.Month);
                int day = date.Get(CalendarField.DayOfMonth);

                // "EEE" follows the default locale, but the switch matches English abbreviations
                // only. On other locales weekdayf stays empty and the header shows just the day
                // number.
                SimpleDateFormat format1 = new SimpleDateFormat("EEE");
                String weekday = format1.Format(date.Time);
                String weekdayf = "";
                switch (weekday.ToLower())
                {
                    case "sat":
                        weekdayf = "Sam";
                        break;
                    case "sun":
                        weekdayf = "Dim";
                        break;
                    case "mon":
                        weekdayf = "Lun";
                        break;
                    case "tue":
                        weekdayf = "Mar";
                        break;
                    case "wed":
                        weekdayf = "Mer";
                        break;
                    case "thu":
                        weekdayf = "Jeu";
                        break;
                    case "fri":
                        weekdayf = "Ven";
                        break;

                }

                SimpleDateFormat format = new SimpleDateFormat("dd");

                // The Java month is 0-based while PersianCalendar takes a 1-based month, hence the
                // +1.
                PersianCalendar pd = new PersianCalendar(year, month + 1, day);
                // The constructor passes false, so headers normally take the else branch; with
                // shortDate the header is the Iranian date as year/month/day.
                if (mShortDate)
                {
                    weekday = Convert.ToString(weekday[0]);
                    return pd.getIranianDate();

                }
                else
                {
                    // For example, a Monday the 5th gives "LUN05", since "dd" pads the day to two
                    // digits.
                    return weekdayf.ToUpper() + format.Format(date.Time);
                }
            }


            public string InterpretTime(int hour, int minute)
            {
                // Only the hour is shown, e.g. "14"; the minute is ignored.
                return hour.ToString();
            }
        }




    }
}
