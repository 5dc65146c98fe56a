/*
 * Lets the user pick one of seven preset colors for the settings entry passed to the constructor.
 * The page also shows the stored colors for each category. On selection it saves the chosen hex
 * string in Application.Current.Properties under that entry's key, updates the entry, notifies
 * subscribers and closes the page. Three tap commands open links stored under "facebook",
 * "twitter" and "linkedin". The constructor sets itself as BindingContext, so its commands and
 * Strings are what the XAML binds to.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using I18NPortable;

namespace cysadex
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ColorPickerPage : ContentPage
    {

        /// <summary>
        /// The entry being edited: Handle_ItemSelected uses its SettingItem as the Properties key
        /// and compares the pick against, then overwrites, its CircleColor.
        /// </summary>
        public SettingItems key;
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
        /// Opens the link saved under "facebook"; when that key is absent the tap does nothing.
        /// </summary>
        protected async void OnTappedFacebook(object s)
        {
            if (Application.Current.Properties.ContainsKey("facebook"))
            {
                Device.OpenUri(new Uri(Application.Current.Properties["facebook"].ToString()));
            }
        }

        protected async void OnTappedTwitter(object s)
        {
            if (Application.Current.Properties.ContainsKey("twitter"))
            {
                Device.OpenUri(new Uri(Application.Current.Properties["twitter"].ToString()));
            }
        }

        protected async void OnTappedLinkedin(object s)
        {
            if (Application.Current.Properties.ContainsKey("linkedin"))
            {
                Device.OpenUri(new Uri(Application.Current.Properties["linkedin"].ToString()));
            }
        }

        /// <summary>
        /// Backing commands returned by the TapCommand getters; they raise no change notification,
        /// so they must be set before BindingContext is assigned.
        /// </summary>
        public ICommand tapCommandFacebook { get; set; }
        public ICommand tapCommandTwitter { get; set; }
        public ICommand tapCommandLinkedin { get; set; }

        public I18NPortable.II18N Strings => I18N.Current;

        public ColorPickerPage(SettingItems si)
        {
            InitializeComponent();

            // Each command wraps the matching OnTapped method, which takes the command parameter
            // but ignores it.
            this.tapCommandFacebook = new Command(this.OnTappedFacebook);
            this.tapCommandTwitter = new Command(this.OnTappedTwitter);
            this.tapCommandLinkedin = new Command(this.OnTappedLinkedin);


            // Each preset's name is its own hex string, and every item starts unselected.
            listviewcolors.ItemsSource = new List<Couleur>()
            {
                new Couleur() { HexColor = "#ff1313", name = "#ff1313", Selected = false },
                new Couleur() { HexColor = "#ea4467", name = "#ea4467", Selected = false },
                new Couleur() { HexColor = "#5078ec", name = "#5078ec", Selected = false },
                new Couleur() { HexColor = "#64f1df", name = "#64f1df", Selected = false },
                new Couleur() { HexColor = "#6ef164", name = "#6ef164", Selected = false },
                new Couleur() { HexColor = "#f87a35", name = "#f87a35", Selected = false },
                new Couleur() { HexColor = "#eee613", name = "#eee613", Selected = false },
            };

            this.key = si;

            // Parses stored hex strings such as "#5078ec" into Color values for the category
            // swatches below.
            var converter = new ColorTypeConverter();


            App app = Application.Current as App;
            // Only the "TD" key is checked, yet all five keys are read; each of "CM", "TP", "EXAM"
            // and "Autre" must exist whenever "TD" does, or the indexer throws.
            if (app.Properties.ContainsKey("TD"))
            {
                cm.BackgroundColor = (Color)converter.ConvertFromInvariantString(app.Properties["CM"].ToString());
                tp.BackgroundColor = (Color)converter.ConvertFromInvariantString(app.Properties["TP"].ToString());
                td.BackgroundColor = (Color)converter.ConvertFromInvariantString(app.Properties["TD"].ToString());
                exam.BackgroundColor = (Color)converter.ConvertFromInvariantString(app.Properties["EXAM"].ToString());
                other.BackgroundColor = (Color)converter.ConvertFromInvariantString(app.Properties["Autre"].ToString());
                chosenColors.IsVisible = true;
            }

            // Assigned last so bindings read the commands that were already created instead of
            // null.
            BindingContext = this;
        }


        void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
           // The handler's work runs off the UI thread; the message and the navigation are posted
           // back to the main thread.
           Task.Run(() =>
           {
               App app = Application.Current as App;

                var selectedCouleur = e.SelectedItem as Couleur;
                // Choosing the color already on the entry skips saving and notifying, but the page
                // still closes at the pop below.
                if (key.CircleColor != selectedCouleur.HexColor)
                {
                    app.Properties[key.SettingItem] = selectedCouleur.HexColor;

                    key.CircleColor = selectedCouleur.HexColor;

                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // Subscribers to "ColorValueChanged" receive this page as sender and true
                        // as the argument.
                        MessagingCenter.Send(this, "ColorValueChanged", true);
                    });
                }

                Device.BeginInvokeOnMainThread(() =>
                {
                    // Pops this page in every case, so one tap both picks a color and returns to
                    // the previous page.
                    Navigation.PopAsync();
                });
            });
        }
    }
}
