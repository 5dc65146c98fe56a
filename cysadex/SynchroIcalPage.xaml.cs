/*
 * Lets the user save, check and turn off an iCal calendar link, and opens social links stored in
 * the application's properties. The save button does two jobs, chosen by its label. When it reads
 * "Désactiver", it clears the stored link. Otherwise it downloads the calendar on a background
 * task, and a continuation then shows the result. The link, the raw calendar text and a per-user
 * copy of the link persist in Application.Properties. Subscribers are told through the
 * "IcalValueChanged" message.
 */
using Ical.Net;
using Ical.Net.Serialization;
using Plugin.Connectivity;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cysadex
{
    /**
     *  Page qui gère la synchro ical de l'application
     *  
     */
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SynchroIcalPage : ContentPage
    {

		/// <summary>
		/// These getters return the lowercase auto-properties declared further down, which the
		/// constructor fills; before that they return null.
		/// </summary>
		public ICommand TapCommandFacebook { get { return tapCommandFacebook; } }
		public ICommand TapCommandTwitter { get { return tapCommandTwitter; } }
		public ICommand TapCommandLinkedin { get { return tapCommandLinkedin; } }


		// Contructeur où on vérifie si lien ical est disponible
		public SynchroIcalPage()
        {

            InitializeComponent();
            var app = Xamarin.Forms.Application.Current as App;
            // A key that is present but set to null counts as no saved link, so the entry stays
            // empty.
            if (app.Properties.ContainsKey("link") && app.Properties["link"] != null)
            {
                link.Text = app.Properties["link"].ToString();
            }



			this.tapCommandFacebook = new Command(OnTappedFacebook);
			this.tapCommandTwitter = new Command(OnTappedTwitter);
			this.tapCommandLinkedin = new Command(OnTappedLinkedin);
			
			// Setting the label to "Désactiver" is what makes the next Handle_Clicked take the
			// disable branch instead of downloading again.
			if (app.Properties.ContainsKey("link") && app.Properties["link"] != null)
            {           
				Device.BeginInvokeOnMainThread(() =>
				{
					synchronize.Text = "Désactiver";
					link.Text = app.Properties["link"].ToString();
				});
			}
	


		}

		/// <summary>
		/// Does nothing when no "facebook" key exists; the stored value must form an absolute URI
		/// or the Uri constructor throws.
		/// </summary>
		protected async void OnTappedFacebook(object s)
		{
			if (Xamarin.Forms.Application.Current.Properties.ContainsKey("facebook"))
			{
				{
					Device.OpenUri(new Uri(Xamarin.Forms.Application.Current.Properties["facebook"].ToString()));
				}
			}
		}
		protected async void OnTappedTwitter(object s)
		{
			if (Xamarin.Forms.Application.Current.Properties.ContainsKey("twitter"))
			{
				{
					Device.OpenUri(new Uri(Xamarin.Forms.Application.Current.Properties["twitter"].ToString()));
				}
			}
		}
		protected async void OnTappedLinkedin(object s)
		{
			if (Xamarin.Forms.Application.Current.Properties.ContainsKey("linkedin"))
			{
				Device.OpenUri(new Uri(Xamarin.Forms.Application.Current.Properties["linkedin"].ToString()));
			}
		}

		public ICommand tapCommandFacebook { get; set; }
		public ICommand tapCommandTwitter { get; set; }
		public ICommand tapCommandLinkedin { get; set; }

		// Event Handler quand on tape sur bouton sauvegarde
		void Handle_Clicked(object sender, EventArgs e)
        {
            var app = Xamarin.Forms.Application.Current as App;
            List<System.Threading.Tasks.Task> calendarTasks = new List<System.Threading.Tasks.Task>();
            string isSuccessful = "false";

			// The button label is the only state that selects disabling versus synchronising.
			if (synchronize.Text == "Désactiver")
			{
				app.Properties["icalresult"] = null;
				app.Properties["link"] = null;
				if (app.Properties.ContainsKey("identifiant") && app.Properties["identifiant"] != null && app.Properties["identifiant"].ToString() != "") {
					// The per-user key is the identifier with "ical" appended, e.g. identifiant
					// "u42" gives "u42ical".
					string nameofuriproprety = app.Properties["identifiant"].ToString() + "ical";
					if (app.Properties.ContainsKey(nameofuriproprety) && app.Properties[nameofuriproprety] != null && app.Properties[nameofuriproprety].ToString() != "") {
						app.Properties[nameofuriproprety] = null;
                    }
                }
				Device.BeginInvokeOnMainThread(() =>
				{
					synchronize.Text = "OK";
					link.Text = "";
					// Subscribers receive true both after disabling and after a successful sync.
					MessagingCenter.Send<SynchroIcalPage, Boolean>(this, "IcalValueChanged", true);
					DisplayAlert("Alerte", "Lien désactivé", "OK");
				});
			}
			else {
                if (link.Text != null)
                {
                    // The download runs off the UI thread, so every change to controls inside it
                    // is marshalled back with BeginInvokeOnMainThread.
                    calendarTasks.Add(System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            synchronize.IsVisible = false;
                            loginactivity.IsVisible = true;
                        });

                        if (this.DoIHaveInternet())
                        {
                            string icalUrl = link.Text;
                            icalUrl = Regex.Replace(icalUrl, "webcal://", "http://",
                           RegexOptions.IgnoreCase);
                            var calendarCollection = SynchroIcalPage.LoadFromUri(new Uri(icalUrl));
                            if (calendarCollection != null)
                            {

                                if (app.Properties.ContainsKey("identifiant") && app.Properties["identifiant"] != null && app.Properties["identifiant"].ToString() != "")
                                {                                   
                                    // The link is written here and again just below, so it is
                                    // stored whether or not a user identifier exists.
                                    app.Properties["link"] = icalUrl;
                                    string nameofuriproprety = app.Properties["identifiant"].ToString() + "ical";
                                    app.Properties[nameofuriproprety] = icalUrl;
                                }
                                app.Properties["link"] = icalUrl;
                                // isSuccessful is a three-state string, "true", "false" or
                                // "probleminternet", read by the continuation to pick the alert.
                                isSuccessful = "true";
                                
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    synchronize.Text = "Désactiver";
                                    MessagingCenter.Send<SynchroIcalPage, Boolean>(this, "IcalValueChanged", true);

                                });

                            }
                            else
                            {
                                isSuccessful = "false";
                            }
                        }
                        else {
                            isSuccessful = "probleminternet";
                        }
                    }));

                    


                    // The continuation runs once the single download task finishes, even if it
                    // threw; in that case isSuccessful keeps its initial "false" and the failure
                    // alert shows.
                    var messagecenterTasks = System.Threading.Tasks.Task.Factory.ContinueWhenAll(calendarTasks.ToArray(), messagecenterTasks_ =>
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            if (isSuccessful == "true")
                            {
                                DisplayAlert("Alerte", "Synchro ok!", "OK");
                            }
                            else if (isSuccessful == "false")
                            {
                                DisplayAlert("Alerte", "Synchro ne marche pas !", "OK");
                            }
                            else
                            {
                                DisplayAlert("Erreur", "Erreur internet", "ok");
                            }
                            // Restores the button and hides the spinner that the task showed at
                            // its start.
                            synchronize.IsVisible = true;
                            loginactivity.IsVisible = false;
                        });
                    });

                    
                }
                else
                {
                    DisplayAlert("Alerte", "Synchro ne marche pas", "OK");
                }
            }
        }

        /// <summary>
        /// Blocks on the HTTP request and body read. A non-success status throws from
        /// EnsureSuccessStatusCode before anything is cached.
        /// </summary>
        public static Ical.Net.CalendarCollection LoadFromUri(Uri uri)
        {
            using (var client = new HttpClient())
            {
                using (var response = client.GetAsync(uri).Result)
                {
                    response.EnsureSuccessStatusCode();
                    var app = Xamarin.Forms.Application.Current as App;
                    var result = response.Content
                        .ReadAsStringAsync().Result;
                    // The raw calendar text is cached under "icalresult" before parsing, so it is
                    // stored even if CalendarCollection.Load then fails.
                    app.Properties["icalresult"] = result;
                    return CalendarCollection.Load(new StringReader(result));
                }
            }



        }

        public bool DoIHaveInternet()
        {
            // On platforms where the connectivity plugin is unsupported, the device is assumed
            // online and the download is attempted.
            if (!CrossConnectivity.IsSupported)
                return true;
            else
                return CrossConnectivity.Current.IsConnected;
        }
    }
}
