/*
 * Shows appointments on a calendar page whose bindings resolve against one Appointments object
 * created with the page. On Android the constructor replaces the calendar's appointment style with
 * small dots. Tapping an Appointment item opens its details modally, and the Activated event moves
 * the calendar's selection back to today.
 */
using System;

using Xamarin.Forms;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.DataControls.ListView;
using RoundedBoxView.Forms.Plugin.Abstractions;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.Input;


namespace cysadex
{
    public partial class MonthViewPage : ContentPage
    {
        /// <summary>
        /// Created once per page; it becomes the binding context, so XAML bindings read from this
        /// same instance for the page's lifetime.
        /// </summary>
        private Appointments apntmnt = new Appointments();

        public MonthViewPage()
        {
            InitializeComponent();

            BindingContext = apntmnt;

            string device = Device.RuntimePlatform;

            // Only Android gets this style: up to 7 rectangles of 4x4 per cell, stacked vertically
            // from the top-left.
            if (device == Device.Android)
            {
                // The calendar field exists only after InitializeComponent, so this must stay
                // after that call.
                this.calendar.AppointmentsStyle = new CalendarAppointmentsStyle()
                {
                    DisplayMode = Telerik.XamarinForms.Input.AppointmentDisplayMode.Dots,
                    Padding = new Thickness(2.0, 2.0, 38.0, 2.0),
                    MaxCount = 7,
                    Spacing = 1.0,
                    ShapesHorizontalLocation = Telerik.XamarinForms.Input.HorizontalLocation.Left,
                    ShapesVerticalLocation = Telerik.XamarinForms.Input.VerticalLocation.Top,
                    ShapesOrientation = Telerik.XamarinForms.Common.Orientation.Vertical,
                    ShapeSize = new Size(4.0, 4.0),
                    ShapeType = Telerik.XamarinForms.Input.CalendarAppointmentShapeType.Rectangle,
                    AllDayShapesDisplayMode = Telerik.XamarinForms.Input.AllDayDisplayMode.TopAligned,
                    AllDayIndicatorLocation = Telerik.XamarinForms.Common.Location.Left,
                    AllDayIndicatorPadding = new Thickness(5.0, 2.0),
                    AllDayIndicatorWidth = 2.0
                };
            }

        }

        async void Handle_ItemTapped(object sender, ItemTapEventArgs e)
        {
            Console.WriteLine("Handle_ItemTapped ");
            Console.WriteLine("item ");
            // Tapped items that are not an Appointment become null here and are ignored below.
            Appointment detailItem = e.Item as Appointment;

            Console.WriteLine("item " + detailItem);
            if (!(detailItem == null))
            {
                await Navigation.PushModalAsync(new DetailPage(detailItem));
            }
        }

        void Handle_Activated(object sender, EventArgs e)
        {
            Console.WriteLine("Handle_Activated ");
            // Runs on every Activated event, replacing whatever date the user had selected.
            this.calendar.SelectedDate = DateTime.Today;
        }
    }
}
