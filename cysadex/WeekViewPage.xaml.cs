/*
 * Hosts a calendar screen that swaps between a RadCalendarView (segment indices 0 and 2) and a
 * shared WeekView (index 1), both native Android views placed inside layout2. The constructor
 * builds both views, restores the saved mode from application properties and subscribes to
 * MessagingCenter messages. The selection handler and the message handlers then reload data
 * through cvch.update, redraw the week view, toggle the loading spinner, set the header labels or
 * resize the layouts on rotation. The updated flag makes the first update(false) load run once,
 * whether the constructor or Handle_SelectionChanged gets there first.
 */
using System;
using System.Collections.Generic;
using I18NPortable;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Platform.Android;
using ZXing.Mobile;
using cysadex.Droid;
using ZXing;
using System.Net.Http;
using Plugin.Connectivity;
using System.Windows.Input;
using Acr.UserDialogs;
using DeviceOrientation.Forms.Plugin.Abstractions;
using DeviceOrientation.Forms.Plugin.Droid;
using Com.Taltetix.Weekview;
using Java.Text;
using Java.Util;
using Android.Runtime;
using Java.Lang;
using Com.Telerik.Widget.Calendar;
namespace cysadex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WeekViewPage : ContentView
    {
        /// <summary>
        /// Static and replaced by each constructor; it sits above the week view and shows its
        /// header text in portrait week mode.
        /// </summary>
        public static Label label;
        private Appointments apntmnt;
        private planningView pv;
        private int i;
        /// <summary>
        /// Starts at 0 and becomes 1 after the first cvch.update(false), so the initial load runs
        /// once per instance.
        /// </summary>
        public int updated;
        private DayViewClassHelper cvch;
        private RadCalendarView calendarView;
        /// <summary>
        /// Segment index, with 0 for day, 1 for week and 2 for month, following the item order set
        /// in the constructor; it is static, so every handler and other code read the same value.
        /// </summary>
        public static int viewmode = 0;
        /// <summary>
        /// Created once, with Forms.Context, when the type is first used; each constructor adds
        /// this same instance to its own layout2.
        /// </summary>
        public static WeekView weekview = new WeekView(Forms.Context);
        private int planningmode = 1;
        private string orientation = "Portrait";
        private DeviceOrientationImplementation devorientation = new DeviceOrientationImplementation();
        public static Calendar selectedDate = Calendar.Instance;
        /// <summary>
        /// Bindings read these getters, which return the auto-properties that the constructor fills
        /// with Command objects.
        /// </summary>
        public ICommand TapCommandFacebook { get { return tapCommandFacebook; } }
        public ICommand TapCommandTwitter { get { return tapCommandTwitter; } }
        public ICommand TapCommandLinkedin { get { return tapCommandLinkedin; } }

        /// <summary>
        /// Opens the link stored under the "facebook" application property and does nothing if the
        /// key is missing; the stored text must be an absolute URI or the System.Uri constructor
        /// throws. The two handlers below work the same way with their own keys.
        /// </summary>
        protected async void OnTappedFacebook(object s)
        {
            if (Application.Current.Properties.ContainsKey("facebook"))
            {
                Device.OpenUri(new System.Uri(Application.Current.Properties["facebook"].ToString()));
            }
        }
        protected async void OnTappedTwitter(object s)
        {
            if (Application.Current.Properties.ContainsKey("twitter"))
            {
                Device.OpenUri(new System.Uri(Application.Current.Properties["twitter"].ToString()));
            }
        }
        protected async void OnTappedLinkedin(object s)
        {
            if (Application.Current.Properties.ContainsKey("linkedin"))
            {
                Device.OpenUri(new System.Uri(Application.Current.Properties["linkedin"].ToString()));
            }
        }
        public ICommand tapCommandFacebook
        {
            get;
            set;
        }
        public ICommand tapCommandTwitter
        {
            get;
            set;
        }
        public ICommand tapCommandLinkedin
        {
            get;
            set;
        }
        /// <summary>
        /// Stores the new index in viewmode and shows one native view while hiding the other; each
        /// branch recreates cvch and moves its view to DayViewClassHelper.selectedDate, and label
        /// changes are posted to the main thread.
        /// </summary>
        private void Handle_SelectionChanged(object sender, ValueChangedEventArgs<int> e)
        {
            viewmode = e.NewValue;
            // Read on each switch so the choice of label matches the device's current rotation.
            orientation = devorientation.GetOrientation().ToString();
            if (e.NewValue == 1)
            {
                calendarView.Visibility = Android.Views.ViewStates.Invisible;
                weekview.Visibility = Android.Views.ViewStates.Visible;
                // Constructing the helper has side effects on calendarView for this mode; the
                // instance is kept in cvch for the reload handlers.
                cvch = new DayViewClassHelper(calendarView, e.NewValue);
                weekview.GoToDate(DayViewClassHelper.selectedDate);
                weekview.ShowFirstDayOfWeekFirst = true;
                // In landscape the small label is hidden and its text is copied into
                // labelPortrait; in portrait the small label above the week view is shown instead.
                if (orientation == "Landscape")
                {

                    Device.BeginInvokeOnMainThread(() => {
                        label.IsVisible = false;
                        labelPortrait.Text = label.Text;
                        labelPortrait.IsVisible = true;
                    });
                }
                else
                {
                    Device.BeginInvokeOnMainThread(() => {
                        label.IsVisible = true;
                        labelPortrait.IsVisible = false;
                    });
                }
                // Same first-load guard as the constructor, so switching modes later does not
                // reload again.
                if (updated == 0)
                { cvch.update(false);
                    updated = 1;
                }
            }
            else
            {
                weekview.Visibility = Android.Views.ViewStates.Invisible;
                calendarView.Visibility = Android.Views.ViewStates.Visible;
                // A new CellClickListener is attached on every switch to day or month mode.
                calendarView.SetOnCellClickListener(new CellClickListener());
                 cvch = new DayViewClassHelper(calendarView, e.NewValue);
                calendarView.DisplayDate = DayViewClassHelper.selectedDate.TimeInMillis;
                if (updated == 0)
                {
                    cvch.update(false);
                    updated = 1;
                }
                if ( e.NewValue== 0 || e.NewValue == 2)
                {
                    // Copied into a local so the posted lambda formats the Calendar referenced
                    // now, even if the static field is reassigned before the lambda runs.
                    Calendar selectedDay = DayViewClassHelper.selectedDate;
                    Device.BeginInvokeOnMainThread(() => {
                        label.IsVisible = false;
                        labelPortrait.IsVisible = true;
                        // The pattern gives an abbreviated month name followed by a four-digit
                        // year; the month name depends on the device locale.
                        labelPortrait.Text = new SimpleDateFormat("MMM yyyy").Format(selectedDay.Time);

                    });
                }
            }
        }
        public WeekViewPage()
        {
            InitializeComponent();
            tapCommandFacebook = new Command(OnTappedFacebook);
            tapCommandTwitter = new Command(OnTappedTwitter);
            tapCommandLinkedin = new Command(OnTappedLinkedin);
            var app = Application.Current as App;
            // The spinner stays up until an "IStopLoader" message hides it.
            Device.BeginInvokeOnMainThread(() =>
            {
                loadingactivity.IsVisible = true;
                loadingactivity.IsRunning = true;
            });
            // Read once here to pick the initial layout split; later rotations arrive through
            // "IRotationChange".
            var orien = devorientation.GetOrientation().ToString();
            calendarView = new RadCalendarView(Forms.Context);
            updated = 0;
            layout.RaiseChild(layout3);
            // The calendar view fills layout2, while the label takes the top 5% and the week view
            // takes the remaining 95% starting at the label's height.
            layout2.Children.Add(calendarView.ToView(), null, null, Constraint.RelativeToParent(parent => parent.Width),
              Constraint.RelativeToParent(parent => parent.Height));
            layout.LowerChild(layout2);
            layout2.LowerChild(calendarView.ToView());
            WeekViewController mc = new WeekViewController(weekview);
            label = new Label {  TextColor = Color.FromHex("#717171") };
            label.Margin= new Thickness(5, 0, 0, 0);
            layout2.Children.Add(label,null, null, null, Constraint.RelativeToParent(parent => parent.Height *0.05));
            layout2.Children.Add(weekview.ToView(),null, Constraint.RelativeToView(label, (parent, sibling) => sibling.Height),Constraint.RelativeToParent(parent => parent.Width),Constraint.RelativeToParent(parent => parent.Height *0.95));
            weekview.Visibility = Android.Views.ViewStates.Invisible;
            layout2.RaiseChild(label);


            calendarView.SetOnDisplayDateChangedListener(new MyDisplayDateChangedListener());
            calendarView.ShowTitle = false;
            
            // int.Parse throws if the stored value is not an integer string.
            if (app.Properties.ContainsKey("viewmode") && app.Properties["viewmode"] != null)
            {
                viewmode = int.Parse(app.Properties["viewmode"].ToString());
            }
            segmentControl.ItemsSource = new List<string> { "day".Translate(),"weekshort".Translate(), "month".Translate() };
            // Must come after both native views are in the layout, because setting the index can
            // run Handle_SelectionChanged, which uses calendarView and weekview.
            segmentControl.SelectedIndex = viewmode;
            if (viewmode == 1)
            {
                calendarView.Visibility = Android.Views.ViewStates.Invisible;
                weekview.Visibility = Android.Views.ViewStates.Visible;
            }
            else
            {
                weekview.Visibility = Android.Views.ViewStates.Invisible;
                calendarView.Visibility = Android.Views.ViewStates.Visible;
                // For week mode, cvch is created by Handle_SelectionChanged when the index is set
                // above; other handlers call cvch.update.
                cvch = new DayViewClassHelper(calendarView, viewmode);
            }
            i++;
            // Initial load for day and month; in week mode this stays 0 unless the selection
            // handler has already loaded.
            if ( viewmode == 0 || viewmode == 2)
            {
                if (updated == 0)
                {
                    cvch.update(false);
                    updated = 1;
                }
            }
            // Landscape gives the top area 20% of the height and layout2 the other 80%, placed
            // just below layout3; IRotationChange uses the same values.
            if (orien == "Landscape")
            {
                Device.BeginInvokeOnMainThread(() => {
                    layout3.SetValue(RelativeLayout.WidthConstraintProperty, Constraint.RelativeToParent(parent => parent.Width));
                    layout3.SetValue(RelativeLayout.HeightConstraintProperty, Constraint.RelativeToParent(parent => parent.Height * 0.2));
                    layout2.SetValue(RelativeLayout.WidthConstraintProperty, Constraint.RelativeToParent(parent => parent.Width));
                    layout2.SetValue(RelativeLayout.HeightConstraintProperty, Constraint.RelativeToParent(parent => parent.Height * 0.8));
                    layout2.SetValue(RelativeLayout.YConstraintProperty, Constraint.RelativeToView(layout3, (Parent, sibling) => sibling.Height));
                    // Posted again from inside the main-thread action, so it runs after the
                    // current queued work.
                    if (viewmode == 1)
                    {
                        Device.BeginInvokeOnMainThread(() => {
                            labelPortrait.Text = label.Text;
                            label.IsVisible = false;
                        });
                    }
                });
              
            }
            // No matching Unsubscribe call appears in this code; the handlers below run on these
            // messages.
            MessagingCenter.Subscribe<SynchroIcalPage, bool>(this, "IcalValueChanged", IcalValueChanged);
            MessagingCenter.Subscribe<ColorPickerPage, bool>(this, "ColorValueChanged", OnColorValueChanged);
            MessagingCenter.Subscribe<Application, bool>(this, "IStopLoader", IStopLoader);
            MessagingCenter.Subscribe<Application, bool>(this, "UpdateData", IUpdateData);
            MessagingCenter.Subscribe<Application, bool>(this, "INotifyChanges", INotifyChanges);
            MessagingCenter.Subscribe<Application, string>(this, "IRotationChange", IRotationChange);
            MessagingCenter.Subscribe<Application, string>(this, "IUpdateLabel", IUpdateLabel);
        }
        /// <summary>
        /// Portrait uses a 10/90 split between layout3 and layout2, and landscape uses 20/80. Month
        /// mode recreates cvch after the resize.
        /// </summary>
        private void IRotationChange (Xamarin.Forms.Application source,string orientation)
        {
            if (orientation == "Landscape")
            {
                Device.BeginInvokeOnMainThread(() => {
                    layout3.SetValue(RelativeLayout.WidthConstraintProperty, Constraint.RelativeToParent(parent => parent.Width));
                    layout3.SetValue(RelativeLayout.HeightConstraintProperty, Constraint.RelativeToParent(parent => parent.Height*0.2));
                    layout2.SetValue(RelativeLayout.WidthConstraintProperty, Constraint.RelativeToParent(parent => parent.Width));
                    layout2.SetValue(RelativeLayout.HeightConstraintProperty, Constraint.RelativeToParent(parent => parent.Height*0.8));
                    layout2.SetValue(RelativeLayout.YConstraintProperty, Constraint.RelativeToView(layout3, (Parent, sibling) => sibling.Height));
                    // Week mode moves the header text into labelPortrait in landscape; day and
                    // month mode show the month and year there.
                    if(viewmode == 1)
                    {
                        labelPortrait.IsVisible = true;
                        labelPortrait.Text = label.Text;
                        label.IsVisible = false;
                    }else if(viewmode == 0 || viewmode == 2)
                    {
                        Calendar selec = DayViewClassHelper.selectedDate;
                        labelPortrait.Text= new SimpleDateFormat("MMM yyyy").Format(selec.Time);
                        labelPortrait.IsVisible = true;
                        if(viewmode == 2)
                        {
                            cvch = new DayViewClassHelper(calendarView, viewmode);
                        }
                    }
                    
                });
            }
            else
            {
                Device.BeginInvokeOnMainThread(() => {
                    layout3.SetValue(RelativeLayout.WidthConstraintProperty, Constraint.RelativeToParent(parent => parent.Width));
                    layout3.SetValue(RelativeLayout.HeightConstraintProperty, Constraint.RelativeToParent(parent => parent.Height * 0.1));
                    layout2.SetValue(RelativeLayout.WidthConstraintProperty, Constraint.RelativeToParent(parent => parent.Width));
                    layout2.SetValue(RelativeLayout.HeightConstraintProperty, Constraint.RelativeToParent(parent => parent.Height * 0.9));
                    layout2.SetValue(RelativeLayout.YConstraintProperty, Constraint.RelativeToView(layout3, (Parent, sibling) => sibling.Height));
                    // In portrait week mode only the small label is visible; day and month mode
                    // keep labelPortrait shown with its current text.
                    if (viewmode == 1)
                    {
                        label.IsVisible = true;
                        labelPortrait.IsVisible = false;
                    }
                    else if(viewmode == 0 || viewmode == 2)
                    {
                        labelPortrait.IsVisible = true;
                        if (viewmode == 2)
                        {
                            if (viewmode == 2)
                            {
                                cvch = new DayViewClassHelper(calendarView, viewmode);
                            }
                        }
                    }
                });
            }
        }
        /// <summary>
        /// Runs on the caller's thread, not posted. labelPortrait always gets the value and is
        /// shown; week mode also sets the small label so both agree.
        /// </summary>
        private void IUpdateLabel(Xamarin.Forms.Application source, string value)
        {
            labelPortrait.Text = value;
            if (viewmode == 1)
            {
                label.Text = value;
                labelPortrait.Text = value;
            }
            labelPortrait.IsVisible = true;
        }
        /// <summary>
        /// Posted to the main thread because the week view redraws its events from its data source.
        /// </summary>
        private void INotifyChanges(Xamarin.Forms.Application source, bool value)
        {
            Device.BeginInvokeOnMainThread(() => {
                weekview.NotifyDatasetChanged();
            });
        }
        /// <summary>
        /// Shows the spinner and reloads with update(true); this relies on cvch having been created
        /// by the constructor or Handle_SelectionChanged, and "IStopLoader" is expected to hide the
        /// spinner.
        /// </summary>
        private void IUpdateData(Xamarin.Forms.Application source,bool value)
        {
            Device.BeginInvokeOnMainThread(() => {
                loadingactivity.IsVisible = true;
                loadingactivity.IsRunning = true;
            });
            cvch.update(true);
        }
        private void IStopLoader(Xamarin.Forms.Application source, bool value)
        {
            System.Console.WriteLine("insidle Istop loader ");
            Device.BeginInvokeOnMainThread(() => {
                loadingactivity.IsVisible = false;
                loadingactivity.IsRunning = false;
            });
        }
        /// <summary>
        /// Rebuilds the helper for the current mode and moves both the calendar view and the week
        /// view to the current time on the main thread.
        /// </summary>
        private void today_clicked()
        {
            Device.BeginInvokeOnMainThread(() => {
                Android.Icu.Util.Calendar now = Android.Icu.Util.Calendar.Instance;
                cvch = new DayViewClassHelper(calendarView, viewmode);
                calendarView.DisplayDate = now.TimeInMillis;
                weekview.GoToToday();
                weekview.ShowFirstDayOfWeekFirst = true;
            });
        }
        /// <summary>
        /// After an iCal sync change, data is reloaded with update(false), the same call used for
        /// the first load.
        /// </summary>
        private void IcalValueChanged(SynchroIcalPage source, bool value)
        {
            cvch.update(false);
        }
        /// <summary>
        /// A colour change triggers the same update(false) reload so the events pick up the new
        /// colours.
        /// </summary>
        private void OnColorValueChanged(ColorPickerPage source, bool value)
        {
            cvch.update(false);
        }
    }
}
