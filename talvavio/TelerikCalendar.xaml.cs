/*
 * Hosts a Telerik calendar whose bindings resolve against a new Appointments object. The
 * constructor picks the calendar's starting view mode from the app's persisted properties, and on
 * Android it swaps in a dot-style appointment look. Tapping an appointment in a list opens it
 * modally in a DetailPage.
 */
using System;
using cysadex;
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace talvavio
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class TelerikCalendar : ContentView
	{
		/// <summary>
		/// Each view instance creates its own Appointments object, which serves as the binding
		/// context.
		/// </summary>
		Appointments apntmnt = new Appointments ();
		public TelerikCalendar ()
		{
			InitializeComponent ();
            System.Console.WriteLine("TELERIK CALENDAR");
            App app = Application.Current as App;
			// Set after InitializeComponent, so the XAML bindings resolve against apntmnt.
			this.BindingContext = apntmnt;

            cysadex.planningView pv = new cysadex.planningView();
            System.Console.WriteLine(" defaultcalview  " + app.Properties.ContainsKey("defaultcalview").ToString());
            // The mode is applied only when "defaultcalview" is present and non-null. Otherwise
            // the calendar keeps the mode it got from its XAML.
            if (app.Properties.ContainsKey("defaultcalview") && app.Properties["defaultcalview"]!=null)
            {
                // The stored value is compared as a string: "0" gives Day, "1" gives Week and "2"
                // gives Month. Any other value leaves the mode unchanged.
                if (app.Properties["viewmode"].ToString() == "0")
                {
                    System.Console.WriteLine(" Default Day selected ");
                    calendar.TrySetViewMode(Telerik.XamarinForms.Input.CalendarViewMode.Day, false);
                }
                else if (app.Properties["viewmode"].ToString() == "1")
                {
                    System.Console.WriteLine(" Default week selected ");
                    calendar.TrySetViewMode(Telerik.XamarinForms.Input.CalendarViewMode.Week, false);
                }
                else if (app.Properties["viewmode"].ToString() == "2")
                {
                    calendar.TrySetViewMode(Telerik.XamarinForms.Input.CalendarViewMode.Month, false);
                    System.Console.WriteLine(" Default month selected ");
                }
            }
            else
            {
                System.Console.WriteLine("defaultcalview  empty");
            }

            // Only Android gets a custom appointment style; other platforms keep the calendar's
            // default.
            switch (Xamarin.Forms.Device.RuntimePlatform)
            {
                case Xamarin.Forms.Device.Android:

                    // Each day shows up to 7 round 4x4 dots in a row at its bottom right, and
                    // all-day appointments get no dot.
                    calendar.AppointmentsStyle = new Telerik.XamarinForms.Input.CalendarAppointmentsStyle
                    {
                        DisplayMode = Telerik.XamarinForms.Input.AppointmentDisplayMode.Shape,
                        Padding = new Thickness(2, 2, 18 , 0),
                        MaxCount = 7,
                        Spacing = 0,
                        ShapesHorizontalLocation = Telerik.XamarinForms.Input.HorizontalLocation.Right,
                        ShapesVerticalLocation = Telerik.XamarinForms.Input.VerticalLocation.Bottom,
                        ShapesOrientation = Telerik.XamarinForms.Common.Orientation.Horizontal,
                        ShapeSize = new Size(4, 4),
                        ShapeType = Telerik.XamarinForms.Input.CalendarAppointmentShapeType.Round,
                        AllDayShapesDisplayMode = Telerik.XamarinForms.Input.AllDayDisplayMode.None,
                        AllDayIndicatorLocation = Telerik.XamarinForms.Common.Location.Left,
                        AllDayIndicatorPadding = new Thickness(5, 2),
                        AllDayIndicatorWidth = 2
                    };
                    break;

            }
		}


		void Handle_ItemTapped(object sender, Telerik.XamarinForms.DataControls.ListView.ItemTapEventArgs e)
		{
			// Items that aren't Appointment instances cast to null and are ignored.
			Appointment apnt = e.Item as Appointment;
			if (apnt != null) {
                try
                {
                    // The returned task isn't awaited, so the catch only sees exceptions thrown
                    // while the push is starting.
                    Application.Current.MainPage.Navigation.PushModalAsync(new DetailPage(apnt, null));

                }
                catch(Exception ex)
                {
                    System.Console.WriteLine("Exception " + ex);
                }
			} 
			
		}

	}
}
