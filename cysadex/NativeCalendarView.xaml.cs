/*
 * Builds a Forms view that shows a native Android Telerik calendar followed by a native text
 * label. Both native widgets are wrapped as Forms views and added to the layout set up by
 * InitializeComponent, and that layout becomes the view's content.
 */
using Android.Widget;
using Com.Telerik.Widget.Calendar;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Telerik;
using Xamarin.Forms.Platform;

namespace cysadex
{
    public partial class NativeCalendarView : ContentView
    {
        public NativeCalendarView()
        {
            // Must run first so that the layout exists before children are added to it.
            InitializeComponent();

            TextView textview = new TextView(Forms.Context)
            {
                Text = "some text work ====!!!",
                TextSize = 14
            };
          

            var customCalendarView = new RadCalendarView(Xamarin.Forms.Forms.Context);
          
            // The calendar is added before the label, so it appears above or before it in the
            // layout.
            layout.Children.Add(customCalendarView.ToView());
            layout.Children.Add(textview.ToView());

            layout.VerticalOptions = LayoutOptions.FillAndExpand;
            layout.HorizontalOptions = LayoutOptions.FillAndExpand;

            layout.BackgroundColor = Color.Yellow;

            Content = layout;
        }
    }
}
