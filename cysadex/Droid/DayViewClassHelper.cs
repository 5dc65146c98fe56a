/*
 * Sets up a Telerik RadCalendarView for one of three display modes and fills it with generated
 * events. The constructor stores the view and an empty event list in static fields and attaches a
 * custom renderer. It then picks day (0), multi-day (1) or month (2) display, and in modes 1 and 2
 * the device orientation picks inline events for portrait or normal events otherwise. MainActivity
 * calls changeState on each configuration change to rebuild the day view. update builds events on
 * a worker thread and publishes them on the main thread.
 */
using System;
using Android.App;
using Android.Runtime;
using Com.Telerik.Widget.Calendar.Dayview;
using Android.Content;
using Java.Util;
using Android.Views;
using Android.Widget;
using Android.OS;
using Com.Telerik.Widget.Calendar;
using Com.Telerik.Widget.Calendar.Events;
using System.Collections.Generic;

using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Xamarin.Forms.DataGrid;
using Acr.UserDialogs;
using Android.Graphics.Drawables.Shapes;
using Android.Util;
using DeviceOrientation.Forms.Plugin.Droid;

using JavaObject = Java.Lang.Object;
using Android.Text;

namespace cysadex.Droid
{
    /// <summary>
    /// calendarView and events are static, so changeState and update act on the view of the most
    /// recently constructed helper.
    /// </summary>
    public class DayViewClassHelper : Android.App.Application
    {
        /// <summary>
        /// Shared by every instance: each constructor resets it to an empty list and each update
        /// replaces it with the generated events.
        /// </summary>
        public static List<Event> events { get; set; }
        /// <summary>
        /// Set to the current date and time by Calendar.Instance when the class is first
        /// initialised.
        /// </summary>
        public static Java.Util.Calendar selectedDate = Java.Util.Calendar.Instance;
        /// <summary>
        /// Written by every constructor, so changeState and update act on the last view passed in.
        /// changeState does nothing while it is still null.
        /// </summary>
        public static RadCalendarView calendarView { get; set; }


        /// <summary>
        /// mode 0 gives the day view, 1 the multi-day week view and 2 the month view. Any other
        /// value keeps the view's display modes and only applies the single selection and the event
        /// renderer.
        /// </summary>
        public DayViewClassHelper(RadCalendarView calendarview, int mode)
        {
            System.Console.WriteLine($"DayViewClassHelper{calendarview}");

            System.Console.WriteLine("DayViewClassHelper" + mode);
            calendarView = calendarview;
            calendarView.SelectionMode = CalendarSelectionMode.Single;
            calendarView.EventAdapter.Renderer = new MyEventRenderer(Android.App.Application.Context);
            events = new List<Event>();
            System.Console.WriteLine("test" + events);
            System.Console.WriteLine("mode" + mode);

            if (mode == 2)
            {
                System.Console.WriteLine("mode 2");
                // The orientation's string form is compared with "Portrait", and every other value
                // takes the landscape branch.
                var device = new DeviceOrientationImplementation();


                calendarView.DisplayMode = CalendarDisplayMode.Month;
                System.Console.WriteLine("mode 2");
                if (device.GetOrientation().ToString() == "Portrait")
                {
                    System.Console.WriteLine("Portrait");
                    // In portrait, events are listed inline through the custom adapter, and taps
                    // on list items go to MyClickListener.
                    calendarView.EventsDisplayMode = EventsDisplayMode.Inline;
                    calendarView.EventsManager().Adapter = new MyInlineEventsAdapter(Android.App.Application.Context);
                    calendarView.EventsManager().SetOnItemClickListener(new MyClickListener());
                }
                else
                {
                    // In landscape, the switch to normal events and the closing of any open inline
                    // list are posted to the main thread. An exception from CloseEvents is only
                    // written to the console.
                    Device.BeginInvokeOnMainThread(() => {
                        System.Console.WriteLine("mode 2 else");
                        calendarView.EventsDisplayMode = EventsDisplayMode.Normal;
                        
                        try
                        {
                            calendarView.EventsManager().CloseEvents();


                        }
                        catch (Exception ex)
                        {
                            System.Console.WriteLine("Exception : " + ex);
                        }
                    });



                }
            }

            if (mode == 0)
            {
                System.Console.WriteLine("mode 0 dayview ");
                calendarView.EventsDisplayMode = EventsDisplayMode.Normal;
                calendarView.DisplayMode = CalendarDisplayMode.Day;
                calendarView.DayView.AllDayEventsViewStyle.AllDayTextIsVisible = false;
                // Day cells come from the custom adapter, and the all-day section's label text is
                // hidden.
                calendarView.DayView.EventDayViewAdapter = new MyDayViewEventCustomAdapter(Android.App.Application.Context);
                // The tap listener is built with this helper, while changeState builds it with the
                // application context.
                calendarView.DayView.EventViewTapListener = new MyEventViewTapListener(this);
                // The pattern "H" labels each time line with the hour alone, 0 to 23, with no
                // leading zero.
                calendarView.DayView.DayEventsViewStyle.TimeLabelFormat = new Java.Text.SimpleDateFormat("H");
                // Both bounds are milliseconds from midnight: 7 × 3 600 000 = 25 200 000 and 20 ×
                // 3 600 000 = 72 000 000.
                calendarView.DayView.DayEventsViewStyle.StartTime = 25200000; // 7h00
                calendarView.DayView.DayEventsViewStyle.EndTime = 72000000; // 20h00
                int timeLinesSpacing = Com.Telerik.Android.Common.Util.GetDP(50);
                calendarView.DayView.DayEventsViewStyle.TimeLinesSpacing = timeLinesSpacing;
                int timeLabelSize = Com.Telerik.Android.Common.Util.GetSP(15);
                calendarView.DayView.DayEventsViewStyle.TimeLabelTextSize = timeLabelSize;               
            }

            if (mode == 1) //WeekView
            {
                System.Console.WriteLine("mode 1 weekview  baby");
                var device = new DeviceOrientationImplementation();
                

                // Orientation is handled as in mode 2, but with the multi-day layout instead of
                // the month.
                calendarView.DisplayMode = CalendarDisplayMode.MultiDay;
                System.Console.WriteLine("mode 1");
                if (device.GetOrientation().ToString() == "Portrait")
                {
                    System.Console.WriteLine("Portrait mode 1 portait");
                    calendarView.EventsDisplayMode = EventsDisplayMode.Inline;
                    calendarView.EventsManager().Adapter = new MyInlineEventsAdapter(Android.App.Application.Context);
                    calendarView.EventsManager().SetOnItemClickListener(new MyClickListener());

                }
                else
                {
                    Device.BeginInvokeOnMainThread(() => {
                        System.Console.WriteLine("mode 1 else");
                        calendarView.EventsDisplayMode = EventsDisplayMode.Normal;
                        
                        try
                        {
                            
                            calendarView.EventsManager().CloseEvents();

                        }
                        catch (Exception ex)
                        {
                            System.Console.WriteLine("Exception : " + ex);
                        }

                    });


                }

                System.Console.WriteLine("after all ");


            }




        }
        /// <summary>
        /// Acts only when the shared view exists and is in Day mode. It switches to Month at once,
        /// then two seconds later rebuilds Day mode with the same settings as the constructor's
        /// mode 0.
        /// </summary>
        public static void changeState()
        {
            System.Console.WriteLine("changeState ");

            if (calendarView != null)
            {
                // DisplayMode is compared by its enum name, and any mode other than Day leaves the
                // view unchanged.
                if (calendarView.DisplayMode.ToString() == "Day")
                {
                    calendarView.DisplayMode = CalendarDisplayMode.Month;
                    // Device.StartTimer runs the callback on the main thread, where the view may
                    // be changed.
                    Device.StartTimer(TimeSpan.FromSeconds(2), () =>
                    {

                        // Every day-view setting is applied again, with new adapter and listener
                        // instances, instead of relying on what was set before the switch to
                        // Month.
                        calendarView.EventsDisplayMode = EventsDisplayMode.Normal;
                        calendarView.DisplayMode = CalendarDisplayMode.Day;
                        calendarView.DayView.AllDayEventsViewStyle.AllDayTextIsVisible = false;
                        calendarView.DayView.EventDayViewAdapter = new MyDayViewEventCustomAdapter(Android.App.Application.Context);
                        calendarView.DayView.EventViewTapListener = new MyEventViewTapListener(Android.App.Application.Context);
                        calendarView.DayView.DayEventsViewStyle.TimeLabelFormat = new Java.Text.SimpleDateFormat("H");
                        calendarView.DayView.DayEventsViewStyle.StartTime = 25200000; // 7h00
                        calendarView.DayView.DayEventsViewStyle.EndTime = 72000000; // 20h00
                        int timeLinesSpacing = Com.Telerik.Android.Common.Util.GetDP(50);
                        calendarView.DayView.DayEventsViewStyle.TimeLinesSpacing = timeLinesSpacing;
                        System.Console.WriteLine("timeLinesSpacing " + timeLinesSpacing);
                        int timeLabelSize = Com.Telerik.Android.Common.Util.GetSP(15);
                        System.Console.WriteLine("timeLabelSize " + timeLabelSize);
                        calendarView.DayView.DayEventsViewStyle.TimeLabelTextSize = timeLabelSize;
                        // Returning false stops the timer after this single run.
                        return false;
                    });
                }
            }
        }
        /// <summary>
        /// Events are built on a worker thread and handed to the adapter on the main thread,
        /// because the view must be touched only from there. refresh is passed unchanged to
        /// GenerateEvents. The loading dialog stays until the events reach the adapter.
        /// </summary>
        public void update(bool refresh)
        {
            // Loading returns a handle, and the dialog closes only when the main-thread callback
            // below disposes it.
            IDisposable loading = UserDialogs.Instance.Loading("Chargement");
            {
                new System.Threading.Thread(new System.Threading.ThreadStart(() =>
                {

                    // This runs on the worker thread. The shared list is replaced here, but the
                    // adapter receives it only on the main thread.
                    events = CalendarEventsHelper.GenerateEvents(refresh);
                    

                    WeekViewController.update();

                    Device.BeginInvokeOnMainThread(() =>
                    {
                        loading.Dispose();
                        calendarView.EventAdapter.Events = events;
                        // GenerateEvents sends "INotifyChanges" before WeekViewController.update takes the new
                        // week events, so the week view is redrawn once more here.
                        WeekViewPage.weekview.NotifyDatasetChanged();

                    });


                })).Start();
            }
        }
    }

    public partial class MyClickListener : JavaObject, Android.Widget.AdapterView.IOnItemClickListener
    {
        /// <summary>
        /// Parameterless constructor, used by both inline-list setups in DayViewClassHelper.
        /// </summary>
        public MyClickListener()
        {
        }
    }
}
