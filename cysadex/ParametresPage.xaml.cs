/*
 * Builds and runs a settings page: a profile header, a grouped list of setting rows and three
 * social-link commands. The constructor fills the header from the application property store,
 * creates the commands, binds the page to itself and builds the row groups. Handle_ItemSelected
 * then chooses what to do from each row's NavigationActionTypes. Several keys in
 * Application.Current.Properties are shared state: "profile", "facebook", "twitter", "linkedin",
 * "defaultcalview", "viewmode" and "profileOpened". OnAppearing reloads the profile photo each
 * time the page is shown.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Xamarin.Forms;
using PCLStorage;
using Android.Content;

namespace cysadex
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class ParametresPage : ContentPage
    {
        /// <summary>
        /// Holds the row groups in display order. Handle_ItemSelected reaches the default-view
        /// group by position 2, so inserting or reordering groups above it changes which rows it
        /// resets.
        /// </summary>
        ObservableCollection<Settings> list;

        /// <summary>
        /// Exposes the current I18NPortable instance so XAML bindings and the constructor can look
        /// up translated labels by key.
        /// </summary>
        public I18NPortable.II18N Strings { get { return I18NPortable.I18N.Current; } }

        public ICommand TapCommandFacebook
        {
            get { return tapCommandFacebook; }
        }
        public ICommand TapCommandTwitter
        {
            get { return tapCommandTwitter; }
        }
        public ICommand TapCommandLinkedin
        {
            get { return tapCommandLinkedin; }
        }

        /// <summary>
        /// Opens the link stored under "facebook" in the application properties; when the key is
        /// absent the tap does nothing. The Twitter and LinkedIn handlers below follow the same
        /// pattern with their own keys.
        /// </summary>
        protected async void OnTappedFacebook(object s)
        {
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("facebook"))
            {
                Device.OpenUri(new Uri(Xamarin.Forms.Application.Current.Properties["facebook"].ToString()));
            }
        }

        protected async void OnTappedTwitter(object s)
        {
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("twitter"))
            {
                Device.OpenUri(new Uri(Xamarin.Forms.Application.Current.Properties["twitter"].ToString()));
            }
        }

        protected async void OnTappedLinkedin(object s)
        {
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("linkedin"))
            {
                Device.OpenUri(new Uri(Xamarin.Forms.Application.Current.Properties["linkedin"].ToString()));
            }
        }

        /// <summary>
        /// These settable properties hold the commands that the read-only TapCommand properties
        /// above return to bindings.
        /// </summary>
        public ICommand tapCommandFacebook { get; set; }
        public ICommand tapCommandTwitter { get; set; }
        public ICommand tapCommandLinkedin { get; set; }

        public ParametresPage()
        {
            InitializeComponent();

            var app = Xamarin.Forms.Application.Current as App;

            // The header keeps its XAML default text unless a "profile" entry has been saved.
            if (app.Properties.ContainsKey("profile"))
            {
                profileName.Text = app.Properties["profile"].ToString();
            }

            tapCommandFacebook = new Command(OnTappedFacebook);
            tapCommandTwitter = new Command(OnTappedTwitter);
            tapCommandLinkedin = new Command(OnTappedLinkedin);

            // The commands are created before this line because these are plain properties with no
            // change notification. Bindings read them when the context is set and would not see
            // later assignments.
            BindingContext = this;

            this.list = new ObservableCollection<Settings>
            {
                new Settings(Strings["colors"],"",false){
                    // Each colour row opens ColorPickerPage as a "modal" row and passes itself to
                    // that page's constructor. DefaultCircleColor is the colour shown before any
                    // choice is made.
                    new SettingItems(null){
                        SettingItem = "TD",
                        DefaultCircleColor = "Aqua",
                        IconRight = "arrow_right",
                        IsImage = false,
                        TargetType = typeof(ColorPickerPage),
                        NavigationActionTypes = "modal"
                    },
                    new SettingItems(null){
                        SettingItem = "CM",
                        DefaultCircleColor = "Blue",
                        IconRight = "arrow_right",
                        IsImage = false,
                        TargetType = typeof(ColorPickerPage),
                        NavigationActionTypes = "modal"
                    },
                    new SettingItems(null){
                        SettingItem = "TP",
                        DefaultCircleColor = "Maroon",
                        IconRight = "arrow_right",
                        IsImage = false,
                        TargetType = typeof(ColorPickerPage),
                        NavigationActionTypes = "modal"
                    },
                   new SettingItems(null){
                        SettingItem = "EXAM",
                        DefaultCircleColor = "Red",
                        IconRight = "arrow_right",
                        IsImage = false,
                        TargetType = typeof(ColorPickerPage),
                        NavigationActionTypes = "modal"
                   },
                   new SettingItems(null){
                        SettingItem = "Autre",
                        DefaultCircleColor = "Green",
                        IconRight = "arrow_right",
                        IsImage = false,
                        TargetType = typeof(ColorPickerPage),
                        NavigationActionTypes = "modal"
                   },
                },
                new Settings(Strings["general"],"",false){
                    new SettingItems(null){
                        // Rows with no NavigationActionTypes fall through to the last branch of
                        // Handle_ItemSelected, which creates TargetType with a parameterless
                        // constructor.
                        SettingItem = I18NPortable.Extensions.Translate("syncother"),
                        IconRight = "",
                        IsImage = true,
                        TargetType = typeof(SynchroIcalPage)
                    }
                },


                new Settings(Strings["defaultview"],"pour que votre changement soit pris en compte, accédez à votre agenda depuis le menu",true){
                    new SettingItems(Strings["day"]){
                        // The stored view name is later compared with Translate("day"),
                        // Translate("week") and Translate("month"), so these labels must come from
                        // the same keys.
                        SettingItem = I18NPortable.Extensions.Translate("day"),
                        IconRight = "ic_done_black_24dp",
                        IsImage = true,
                        TargetType = typeof(WeekViewPage),
                        NavigationActionTypes = "checked"
                    },
                    new SettingItems(Strings["week"]){
                        SettingItem = I18NPortable.Extensions.Translate("week"),
                        IconRight = "ic_done_black_24dp",
                        IsImage = true,
                        TargetType = typeof(WeekViewPage),
                        NavigationActionTypes = "checked"
                    },
                    new SettingItems(Strings["month"]){
                        SettingItem = I18NPortable.Extensions.Translate("month"),
                        IconRight = "ic_done_black_24dp",
                        IsImage = true,
                        TargetType = typeof(WeekViewPage),
                        NavigationActionTypes = "checked"
                    }
                },

                new Settings("Version","",false){
                    new SettingItems(null){
                        // "text" rows are display-only; selecting one only clears the selection.
                        SettingItem = "10.1.11",
                        IconRight = "",
                        IsImage = true,
                        NavigationActionTypes = "text"
                    }
                },

            };

            // The ListView takes its groups and rows directly from this collection.
            this.listview.ItemsSource = this.list;

            var profileStackTapGestureRecognizer = new TapGestureRecognizer();
            profileStackTapGestureRecognizer.Tapped += (s, e) =>
            {
                profileStack_clicked();
            };
            profileStack.GestureRecognizers.Add(profileStackTapGestureRecognizer);
        }

        /// <summary>
        /// Dispatches on NavigationActionTypes: "modal" pushes TargetType built with the row as its
        /// argument, "checked" stores the default calendar view, and "text" does nothing. Any other
        /// value pushes TargetType built with no arguments.
        /// </summary>
        async void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var app = Xamarin.Forms.Application.Current as App;
            var item = e.SelectedItem as SettingItems;
            if (item != null)
            {
                if (item.NavigationActionTypes == "modal")
                {
                    // Activator throws MissingMethodException if the target page has no
                    // constructor that accepts a SettingItems.
                    await Navigation.PushAsync((Page)Activator.CreateInstance(item.TargetType, item));
                }
                else if (item.NavigationActionTypes == "checked")
                {
                    app.Properties["defaultcalview"] = item.SettingItem;
                    // Hides the check icon on every default-view row before showing it on the
                    // chosen one, so only one row appears checked.
                    foreach (var s in list[2])
                    {
                        s.Iconvisibility = false;
                    }

                    item.Iconvisibility = true;

                    // Turns the stored label into a numeric view mode. For example, choosing the
                    // "week" row stores Translate("week"), the first comparison fails and the
                    // second sets 1. Any label matching neither day nor week gives 2.
                    if (app.Properties.ContainsKey("defaultcalview") && app.Properties["defaultcalview"] != null)
                    {
                        if (app.Properties["defaultcalview"].ToString() == I18NPortable.Extensions.Translate("day"))
                        {
                            app.Properties["viewmode"] = 0;
                        }
                        else if (app.Properties["defaultcalview"].ToString() == I18NPortable.Extensions.Translate("week"))
                        {
                            app.Properties["viewmode"] = 1;
                        }
                        else{
                            app.Properties["viewmode"] = 2;
                        }
                    }
                    else{
                        // This branch is reached only if the selected row's label was null; it
                        // falls back to the month view.
                        app.Properties["defaultcalview"] = I18NPortable.Extensions.Translate("month");
                        app.Properties["viewmode"] = 2;
                    }

                    // The explanatory alert is shown only on iOS; other platforms get no prompt.
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        await DisplayAlert(I18NPortable.Extensions.Translate("defaultview"),
                                           I18NPortable.Extensions.Translate("defaultviewmsg"),
                                           "Ok");
                    }

                }
                else if (item.NavigationActionTypes == "text")
                {
                    // Clearing the selection lets the same row be tapped again, because
                    // ItemSelected fires only when the selection changes.
                    this.listview.SelectedItem = null;
                    return;
                }
                else
                {
                    await Navigation.PushAsync((Page)Activator.CreateInstance(item.TargetType));
                }
                this.listview.SelectedItem = null;
            }
        }

        // go to profil page
        private void profileStack_clicked()
        {
            // The highlight colour is set before navigation and reset right after the push is
            // started. The push is not awaited, so the reset follows at once.
            this.profileStack.BackgroundColor = Color.Silver;
            this.Navigation.PushAsync(new ProfilePage());
            this.profileStack.BackgroundColor = Color.White;
        }

        protected async override void OnAppearing()
        {
            var share = PCLStorage.FileSystem.Current.LocalStorage;
            // OpenIfExists returns the existing "images" folder, or creates it on first run.
            IFolder folder = await share.CreateFolderAsync("images", CreationCollisionOption.OpenIfExists);

            ExistenceCheckResult exist = await folder.CheckExistsAsync("profile.png");
            if (exist == ExistenceCheckResult.FileExists)
            {
                IFile file = await folder.GetFileAsync("profile.png");
                System.IO.Stream streamImage = await file.OpenAsync(FileAccess.Read);

                // The stream opened above is captured and returned by the factory when the image
                // loads.
                this.photo.Source = ImageSource.FromStream(() => streamImage);
            }
            else
            {
                // Without a saved photo, the image falls back to a file named "profile.png" loaded
                // by ImageSource.FromFile.
                this.photo.Source = ImageSource.FromFile("profile.png");
            }

            var app = Xamarin.Forms.Application.Current as App;
            // Resets the "profileOpened" flag to "n" every time this page appears.
            app.Properties["profileOpened"] = "n";

            // Runs only after the awaited storage calls finish, because the method returns to its
            // caller at the first await.
            base.OnAppearing();
        }
    }
}
