/*
 * Shows one appointment's details in a modal page and lets the user sign attendance by proving
 * they are near a room beacon. The constructor fills the labels from the Appointment and copies
 * its id, title, module, live link and date into the app-wide Properties. It also consumes a
 * matching pending notification and starts a one-second timer that retries Location and MacAdress
 * until GPS holds a usable value or the page closes. The beacon button handler later reads GPS and
 * UserIp, queries the server through APIStudent, scans each open beacon in turn and passes an
 * outcome string to Result, which pushes a confirmation page or shows an alert. The closed flag,
 * set only by close_clicked, is what stops the timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using talvavio;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Connectivity;
using RestSharp;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cysadex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailPage : ContentPage
    {
        /// <summary>
        /// These getters return the settable properties declared below, which the constructor fills
        /// with Command objects wrapping the three tap handlers.
        /// </summary>
        public ICommand TapCommandFacebook => tapCommandFacebook;
        public ICommand TapCommandTwitter => tapCommandTwitter;
        public ICommand TapCommandLinkedin => tapCommandLinkedin;

        /// <summary>
        /// Opens the link stored under the "facebook" app property; without that key the tap does
        /// nothing, and a value that is not an absolute URI makes the Uri constructor throw.
        /// </summary>
        protected async void OnTappedFacebook(object s)
        {
            if (Application.Current.Properties.ContainsKey("facebook"))
            {
                Device.OpenUri(new Uri($"{Application.Current.Properties["facebook"].ToString()}"));
            }
        }

        /// <summary>
        /// Same pattern as the Facebook handler, reading the "twitter" property.
        /// </summary>
        protected async void OnTappedTwitter(object s)
        {
            if (Application.Current.Properties.ContainsKey("twitter"))
            {
                Device.OpenUri(new Uri($"{Application.Current.Properties["twitter"].ToString()}"));
            }
        }

        /// <summary>
        /// Same pattern as the Facebook handler, reading the "linkedin" property.
        /// </summary>
        protected async void OnTappedLinkedin(object s)
        {
            if (Application.Current.Properties.ContainsKey("linkedin"))
            {
                Device.OpenUri(new Uri($"{Application.Current.Properties["linkedin"].ToString()}"));
            }
        }

        /// <summary>
        /// Plain auto-properties that raise no change notification, assigned once in the
        /// constructor.
        /// </summary>
        public  ICommand tapCommandFacebook { get; set; }
        public  ICommand tapCommandTwitter { get; set; }
        public ICommand tapCommandLinkedin { get; set; }

        /// <summary>
        /// Holds "latitude|longitude|altitude" on success, or one of the status words "Probleme",
        /// "NotGranted" or "LocationNotSupportedOnDevice". It stays null until an attempt sets it,
        /// and the generic catch in Location leaves it unchanged.
        /// </summary>
        public string GPS { get; set; }
        /// <summary>
        /// Text of the first address returned for the host name, set by MacAdress, or "Undefined";
        /// it is passed on to ConfirmationPage.
        /// </summary>
        public string UserIp { get; set; }
        public string IsPresent { get; set; }
        public bool IsRanging { get; set; }
        public string Proximity { get; set; }
        public int proximityrange { get; set; }
        public string Beaconrange { get; set; }
        /// <summary>
        /// Flag counts the beacon entries visited so far and Flag1 the total number of entries in
        /// the server list; when the two are equal, the last entry has been reached.
        /// </summary>
        public int Flag { get; set; }
        public int Flag1 { get; set; }
        public string MyIp;
        public string AndroidUuid { get; set; }

        /// <summary>
        /// Kept for the isIcal check below; the rest of the constructor reads the ap parameter
        /// directly.
        /// </summary>
        Appointment localAp;
        /// <summary>
        /// Set by close_clicked; the timer callback returns its negation, so once it is true the
        /// timer stops at its next tick.
        /// </summary>
        bool closed;
        /// <summary>
        /// True while a Location call is awaiting the geolocation API, so the timer does not start
        /// overlapping requests.
        /// </summary>
        bool locating;

        /// <summary>
        /// san, when given, is the notification item whose Naturecolor is greyed once
        /// UpdateNotifAsync returns true for the matched notification.
        /// </summary>
        public DetailPage(Appointment ap, SingleAgendaNotif san = null)
        {
            InitializeComponent();

            // Both run once immediately. Location is async void, so the constructor continues
            // before GPS is set.
            Location();
            MacAdress();
            
            App mApp = Application.Current as App;
            // This repeats every second until the page is closed. It reruns Location and
            // MacAdress only while GPS is "Probleme", "NotGranted" or still null, and no earlier
            // Location call is still running. "LocationNotSupportedOnDevice" is never retried.
            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {

                if (!locating && (GPS == "Probleme" || GPS == "NotGranted" || GPS == null))
                {
                    Location();
                    MacAdress();
                }
                return !closed;
            });
            localAp = ap;
            System.Console.WriteLine("ITEM DETAIO PAGE "+ap.event_id);
            // Properties is shared by the whole app, so these keys describe whichever DetailPage
            // was constructed last. The live and beacon handlers, Result and APIStudent read them
            // back from there rather than from localAp.
            Application.Current.Properties["eventid"] = ap.event_id;
            //add command to open link

            tapCommandFacebook = new Command<object>(OnTappedFacebook);
            tapCommandTwitter = new Command<object>(OnTappedTwitter);
            tapCommandLinkedin = new Command<object>(OnTappedLinkedin);

            title.Text = ap.Title;
            module.Text = ap.LeModule;
            prof.Text = ap.Professeur;
            groupe.Text = "Groupe : " + ap.Groupe_de_classe;
            salle.Text = "Classe : " + ap.Salle;
            remarque.Text = ap.Remarque;
            coursetype.Text = ap.LeType;
            System.Console.WriteLine("eventtitle " + ap.Title);
            System.Console.WriteLine("eventmodule " + ap.LeModule);
            System.Console.WriteLine("Live baby" + ap.Live);
            Application.Current.Properties["eventtitle"] = ap.Title;
            Application.Current.Properties["eventmodule"] = ap.LeModule;
            Application.Current.Properties["live"] = ap.Live;

            // The LiveStatut element is shown only when the appointment carries a non-empty live
            // link, which Handle_ClickedLiveAsync opens.
            if (!string.IsNullOrEmpty(ap.Live))
            {
                LiveStatut.IsVisible = true;
            }
            else
            {
                LiveStatut.IsVisible = false;
            }

            // One recognizer instance serves both the close icon and its surrounding layout, so
            // tapping either one runs close_clicked.
            var TapCommandEInfo = new TapGestureRecognizer();
            TapCommandEInfo.Tapped += (object s, EventArgs e) =>
            {
                close_clicked();
            };
            close.GestureRecognizers.Add(TapCommandEInfo);
            closeLayout.GestureRecognizers.Add(TapCommandEInfo);

            // The pattern puts day before month: year, two-digit day, two-digit month, a literal
            // T, then 24-hour time with seconds. Any reader of "eventdate" must parse the same
            // order.
            string EventDate = ap.StartDate.ToString("yyyyddMMTHHmmss");
            Application.Current.Properties["eventdate"]=EventDate;
            // Full weekday, day, abbreviated month and year. For events that are not all-day,
            // start and end times are appended, giving for example " - 09:00 - 10:30".
            string datetoshow = ap.StartDate.ToString("dddd dd MMM yyy");
            if (!ap.IsEventAllDay)
                datetoshow += " - " + ap.StartDate.ToString("HH:mm") + " - " + ap.EndDate.ToString("HH:mm");
            datevent.Text = datetoshow;


            // For appointments flagged isIcal, the room, teacher, type, group and remark rows are
            // hidden.
            if (localAp.isIcal)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    stacksalle.IsVisible = false;
                    stackprof.IsVisible = false;
                    stackcoursetype.IsVisible = false;
                    stackgroupe.IsVisible = false;
                    stackremarque.IsVisible = false;
                });
            }

            List<string> listeNotifEmargement = new List<string>(); 
            Console.WriteLine("GetNotifByagen Detailpage : " + mApp.Properties.ContainsKey("getNotifByAgen").ToString());
            // This property holds a JSON array of strings. An entry matches when its part before
            // the first '|' is the event id.
            if (mApp.Properties.ContainsKey("getNotifByAgen") && mApp.Properties["getNotifByAgen"] != null)
            {
                System.Console.WriteLine("GetNotifByagen Detailpage : " + mApp.Properties["getNotifByAgen"].ToString());
                 string notifications = (string)mApp.Properties["getNotifByAgen"];
                 
                // The exact text "[]" skips parsing entirely; any other text must be a JSON array
                // of strings for ToObject to succeed.
                if (notifications != "[]")
                {

                    dynamic ob3 = JsonConvert.DeserializeObject(notifications);
                    JArray jarrayNotify = ob3;
                    System.Console.WriteLine(" Detailpage Jarray t : " + jarrayNotify);
                    listeNotifEmargement.AddRange(ob3.ToObject<List<string>>());
                    string strNotif = "";

                   if (listeNotifEmargement.Count > 0)
                   {
                       //find the string inside the list whose first part is the event id
                          strNotif = listeNotifEmargement.FirstOrDefault(stringToCheck => (stringToCheck.Split('|')[0]) == ap.event_id);
                       // Example: with entries "E12|N5" and "E40|N9" and event_id "E40", the
                       // second entry matches. It is removed, the rest is re-stored as ["E12|N5"],
                       // and N5 stays pending for its own event.
                       if (strNotif != null && strNotif!="")
                       {
                        
                           //remove from the list of predeleted notif and reset the application.properties
                           listeNotifEmargement.Remove(strNotif);
                           // Because the shortened list is written back, reopening this event
                           // finds no entry and does not send the update again.
                           mApp.Properties["getNotifByAgen"] = JsonConvert.SerializeObject(listeNotifEmargement.ToArray());
                           //set the EventsUpdateFlag to 1
                           mApp.Properties["EventsUpdateFlag"] = "1";
                           // This is not awaited, so the constructor continues at once. The
                           // notification id comes from the matched entry; the colour of the
                           // notification opened changes only if the server update reports success.
                           string notificationId = strNotif.Split('|')[1];
                           Task.Run(async () =>
                           {
                               System.Console.WriteLine(" Detailpage Task jri a zbi : " + notificationId);
                               bool ret = await globalsclass.UpdateNotifAsync(notificationId, "EVENTS");
                               if (ret == true && san != null)
                               {
                                   san.Naturecolor = "#a4a4a4";
                               }

                           });
                       }
                       else
                       {
                           // Reached only when the list is non-empty but no entry matches; an
                           // empty list leaves the background unchanged.
                           ap.ItemBackgroundColor = Color.Transparent;

                       }

                   }

                }

            }
            System.Console.WriteLine(" EMARGE VALUE " + mApp.Properties.ContainsKey("isemargetrue").ToString());
            // The beacon sign-in element is shown only when "isemargetrue" is "y"; when the key is
            // absent, its declared visibility is kept.
            if (mApp.Properties.ContainsKey("isemargetrue"))
            {
                if (mApp.Properties["isemargetrue"].ToString()=="y")
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        emargementbeacon.IsVisible = true;

                    });
                }
                else
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        emargementbeacon.IsVisible = false;

                    });

                }

            }



            if (mApp.Properties.ContainsKey("client_short_name") && mApp.Properties["client_short_name"] != null)
            {

                // Both items use the client short name as text and the same priority; only the
                // second carries toolbar_icon.png.
                ToolbarItem tbi1 = new ToolbarItem
                {
                    Text = mApp.Properties["client_short_name"].ToString(),
                    Priority = 0,

                };
                ToolbarItem tbi2 = new ToolbarItem
                {
                    Text = mApp.Properties["client_short_name"].ToString(),
                    Priority = 0,
                    Icon = "toolbar_icon.png"
                };
                this.ToolbarItems.Add(tbi1);
                this.ToolbarItems.Add(tbi2);


            }
        }

        /// <summary>
        /// Stores the first address that the DNS lookup of this device's host name returns. An
        /// empty array makes host[0] throw, and that failure and any other lookup failure are
        /// swallowed, leaving UserIp at its previous value, possibly null.
        /// </summary>
        public void MacAdress()
        {
            try
            {
                IPAddress[] host = Dns.GetHostAddresses(Dns.GetHostName());
            
            
                if ((host != null) && (host[0] != null))
                {
                    UserIp = host[0].ToString();
                }
                else
                {
                    UserIp = "Undefined";
                }
            }
            catch (Exception ex)
            {

            }
        
        }
        
        /// <summary>
        /// Awaits one high-accuracy position fix and records either coordinates or a status word in
        /// GPS, which the timer and the beacon handler test.
        /// </summary>
        private async void Location()
        {
            try
            {
                locating = true;
                System.Console.WriteLine(" Location");
                var request = new GeolocationRequest(GeolocationAccuracy.Best);
                System.Console.WriteLine(" Location" + request);
                var location = await Geolocation.GetLocationAsync(request);
                if (location != null)
                {
                    // Altitude is nullable; when it is absent the third part is empty, as in
                    // "48.85|2.35|".
                    GPS = location.Latitude + "|" + location.Longitude + "|" + location.Altitude;
                    System.Console.WriteLine(" GET gps " + GPS);
                }
                else
                {
                    // The alert is shown once; the timer's later retries stay silent.
                    bool alerted = GPS == "Probleme";
                    // The alerted check relies on the previous value, so the alert appears only on
                    // the first of a run of failed attempts.
                    GPS = "Probleme";
                    if (!alerted)
                        await DisplayAlert("Localisation", "Veuillez activer la localisation et relancer le cours", "OK");
                    System.Console.WriteLine("IMPOSSIBLE DE DETECTED LA LOCALISATION");
                }
            }
            catch (PermissionException pEx)
            {
                // Handle permission exception
                System.Console.WriteLine(" Handle permission exception " + pEx);
                GPS = "NotGranted";
            }
            catch (FeatureNotSupportedException fnsEx)
            {
                // Handle not supported on device exception
                System.Console.WriteLine(" Handle not supported on device exception " + fnsEx);
                // This value is neither retried by the timer nor rejected by the beacon handler,
                // so such devices go on to the server check.
                GPS = "LocationNotSupportedOnDevice";
            }
            catch (FeatureNotEnabledException fneEx)
            {
                // Handle not enabled on device exception
                System.Console.WriteLine(" Handle not enabled on device exception " + fneEx);
                // A disabled location service is recorded with the same value as a refused
                // permission, so the timer retries both.
                GPS = "NotGranted";
            }
            catch (Exception ex)
            {
                // GPS keeps whatever it held before, so a null value is still retried by the
                // timer.
                System.Console.WriteLine(" Unable to get location " + ex);
                // Unable to get location
            }
            finally
            {
                // Cleared on every path, so the next timer tick can start a new attempt.
                locating = false;
            }
        }

        /// <summary>
        /// Setting closed first stops the timer. The page is removed with PopModalAsync, which is
        /// not awaited, so it must have been shown with a modal push.
        /// </summary>
        private void close_clicked()
        {
            closed = true;
            Navigation.PopModalAsync();
        }

        /// <summary>
        /// Opens the link stored under "live" by the latest DetailPage constructor; an empty or
        /// malformed link makes the Uri constructor throw, and the exception is only logged.
        /// </summary>
        private void Handle_ClickedLiveAsync(object sender, EventArgs e)
        {
            App mApp = Application.Current as App;
            System.Console.WriteLine(" Btn Live clicked " );

            string urllive = Application.Current.Properties["live"].ToString();
            
            try
            {
                Device.OpenUri(new Uri(urllive));
            }
            catch (Exception err)
            {
                System.Console.WriteLine("Live Btn Exceprion " + err);
            }
            
        }

        
        

        /// <summary>
        /// The sign-in flow checks connectivity and waits four seconds under a loading dialog. It
        /// then rejects a denied Bluetooth status or an unusable GPS, queries APIStudent, walks the
        /// returned ibeacon list and reports through Result. Each exit inside the try hides the
        /// loading dialog.
        /// </summary>
        private async void Handle_ClickedBeaconAsync(object sender, EventArgs e)
        {

            if (DoIHaveInternet())
            {
                App mApp = Application.Current as App;
                JObject detailobj = null;
                    IUserDialogs Dialogs = Acr.UserDialogs.UserDialogs.Instance;
                    Dialogs.ShowLoading("Chargement");
                    string user_session_id = Application.Current.Properties["user_id"].ToString();
                    string eventsession_id = Application.Current.Properties["eventid"].ToString();
                    Console.WriteLine("userid -->  " + user_session_id);
                    Console.WriteLine("eventid -->  " + eventsession_id);
                    try
                    {

                        Console.WriteLine("GPS -->  " + GPS);
                        Console.WriteLine("UserIp -->  " + UserIp);
                        // The await frees the UI thread, so the one-second timer can still update
                        // GPS before it is checked below.
                        await Task.Delay(4000);
                        // A missing "status" key throws here and lands in the catch, which shows
                        // the retry alert.
                        if (Application.Current.Properties["status"].ToString() == "StatutDenied")
                        {
                            Dialogs.HideLoading();
                            await DisplayAlert("Erreur", "Veuillez activer le Bluetooth", "OK");
                            return;

                        }

                        // Rejects exactly the states that the constructor's timer keeps retrying.
                        if (GPS == "Probleme" || GPS == "NotGranted" || GPS == null)
                        {
                            Dialogs.HideLoading();
                            await DisplayAlert("Erreur", "Veuillez activer le bluetooth ou autoriser l'accès à la position de l'appareil (Paramètres-->Applications-->Pegasus-->Localisation)", "OK");

                            return;
                        }


                        // RestClient.Execute is synchronous, so it runs off the UI thread.
                        IRestResponse response = await Task.Run(() => APIStudent(Application.Current.Properties["user_id"].ToString()));
                        System.Console.WriteLine("response after caal "+ response.Content);
                        // The body is parsed, re-serialized and parsed again as a JObject; a body
                        // that is not a JSON object makes this chain throw into the catch.
                        var ob2 = JsonConvert.DeserializeObject<dynamic>(response.Content);
                        string output = JsonConvert.SerializeObject(ob2);

                        detailobj = JObject.Parse(output);

                        // Without a data member the user is asked to retry later.
                        if (detailobj["data"]!=null)
                        {

                            System.Console.WriteLine("data beacon  " + ((JArray)detailobj["data"]["ibeacon"])?.ToString());
                            // A data object without ibeacon leads straight to the "Emargement
                            // validé" alert, with no scan.
                            if ((JArray)detailobj["data"]["ibeacon"] != null)
                            {
                                Flag = 0;
                                Flag1 = 0;
                                JArray valueArray = (JArray)detailobj["data"]["ibeacon"];
                                IsPresent = "nobeacondetected";
                                
                                // Counts the entries one by one, so Flag1 ends equal to
                                // valueArray.Count.
                                for (int s = 0; s < valueArray.Count; s++)
                                {
                                    Flag1 = Flag1 + 1;
                                    System.Console.WriteLine("Flag1Flag1Flag1 " + Flag1.ToString());

                                }
                          
                      
                                // Entries are tried in order. A closed entry or an empty uid ends
                                // the loop at once, a detected beacon ends it with success, and a
                                // miss moves on to the next entry. Example with three open entries
                                // and no detection: Flag reaches 1 and 2 silently, then 3 equals
                                // Flag1 and the no-signal alert is shown once.
                                for (int i = 0; i < valueArray.Count; i++)
                                {

                                    Flag = Flag + 1;
                                    string uuidsalle = (string)valueArray[i]["uid"];
                                    if ((string)valueArray[i]["flag"] == "ouvert")
                                    {
                                        System.Console.WriteLine("FLAG OUVERT--> " + (string)valueArray[i]["flag"]);
                                        System.Console.WriteLine("uuidsalle-> " + uuidsalle);

                                        if (uuidsalle != "")
                                        {

                                            // The check below reads only the "beaconuud" property;
                                            // this method never writes it, so it must be set
                                            // elsewhere during the wait.
                                            var Range = new cysadex.Droid.EstimoteMonitoringService();
                                            // A beacon found for an earlier scan must not count
                                            // for this one.
                                            mApp.Properties.Remove("beaconuud");
                                            Range.ScanForBeacon(uuidsalle);
                                            await Task.Delay(2000);
                                            // Detection needs the "beaconuud" key to hold
                                            // uuidsalle after the 2-second wait.
                                            if (mApp.Properties.ContainsKey("beaconuud") && string.Equals(mApp.Properties["beaconuud"]?.ToString(), uuidsalle, StringComparison.OrdinalIgnoreCase))
                                            {
                                                System.Console.WriteLine("beacondetected " + (mApp.Properties["beaconuud"])?.ToString());
                                                IsPresent = "beacondetected";
                                                Dialogs.HideLoading();
                                                Result(IsPresent);
                                                return;
                                            }
                                            else
                                            {
                                                // On a miss, a second scan is started for this fixed
                                                // UUID; this method never reads its outcome.
                                                string uuideptu = "fdb50291-a4e3-4fb1-afcf-c6ac07647824";
                                                Range.ScanForBeacon(uuideptu);
                                                IsPresent = "nobeacondetected";
                                                if (Flag1 == Flag)
                                                {
                                                    Dialogs.HideLoading();
                                                    Result(IsPresent);
                                                }
                                            }

                                        }
                                        else
                                        {
                                            System.Console.WriteLine("Uuid vide-> ");
                                            // An open entry with an empty uid leads to the same
                                            // confirmation page as a detection.
                                            IsPresent = "UidEmpty";
                                            Dialogs.HideLoading();
                                            Result(IsPresent);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        System.Console.WriteLine("FLAG FERME-> ");
                                        // A closed entry ends the loop even when later entries are
                                        // open.
                                        IsPresent = "emargerferme";

                                        Dialogs.HideLoading();
                                        Result(IsPresent);
                                        return;
                                    }
                                }

                            }
                            else
                            {
                                System.Console.WriteLine("Emargement Fait ");
                                Dialogs.HideLoading();
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    await DisplayAlert("Emargement", "Emargement validé", "OK");
                                });

                            }
                            
                        }
                        else
                        {
                            Dialogs.HideLoading();
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                await DisplayAlert("Emargement", "Veuillez réessayer ultérieurement", "OK");
                            });
                        }

                    }
                    catch (Exception excep)
                    {
                        // Any exception above, including a failed request or a failed parse, shows
                        // the retry alert and hides the loading dialog.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await DisplayAlert("Emargement", "Veuillez réessayer ultérieurement", "OK");
                        });
                        System.Console.WriteLine("Exception Detailpage " + excep);
                        Dialogs.HideLoading();
                    }
                
               
            }
            else
            {
                // With no connection nothing is requested and no loading dialog is shown.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await DisplayAlert("Erreur", "Veuillez vérifier votre connexion réseau wifi/4G", "ok");
                });


            }
            
     }

        /// <summary>
        /// Turns the outcome string into the next screen: a confirmation page for "beacondetected"
        /// and "UidEmpty", an alert for the other known values, and no action for any other string.
        /// </summary>
        private async void Result(string valeur)
        {
            App mApp = Application.Current as App;
            if (valeur == "beacondetected")
            {
                // ConfirmationPage receives the title and module stored by the constructor plus
                // the current UserIp and GPS values.
                await Navigation.PushModalAsync(new talvavio.ConfirmationPage(Application.Current.Properties["eventtitle"].ToString(), Application.Current.Properties["eventmodule"].ToString(), UserIp, GPS));

            }
            else if (valeur == "UidEmpty")
            {
                await Navigation.PushModalAsync(new talvavio.ConfirmationPage(Application.Current.Properties["eventtitle"].ToString(), Application.Current.Properties["eventmodule"].ToString(), UserIp, GPS));

            }
            else if (valeur == "nobeacondetected")
            {

                Device.BeginInvokeOnMainThread(async () =>
                {
                    await DisplayAlert("Alerte", "Aucun signal détecté", "OK");
                });

            }
            else if (valeur == "rangenotsimilar")
            {
                // The alert is shown only once the last entry has been reached, by the same Flag
                // and Flag1 rule as the scan loop.
                if (Flag1 == Flag)
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await DisplayAlert("Emargement", "Veuillez accéder à la salle de cours pour émarger", "OK");
                    });
                }
            }
            else if (valeur == "emargerferme")
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await DisplayAlert("Emargement", "Emargement clôturé veuillez contacter votre enseignant", "OK");
                });
            }
        }

        /// <summary>
        /// Builds a GET to the configured endpoint under a path ending with the "theyear" value. It
        /// sends the event id and the given user id as parameters, which RestSharp places in the
        /// query string for GET.
        /// </summary>
        private IRestResponse APIStudent(string login_ldap_key_value)
        {
            App mApp = Application.Current as App;
            var client = new RestClient(Application.Current.Properties["endPoint"].ToString());
            var request = new RestRequest("isa_skedule/is_event_open_for_emargement/" + Application.Current.Properties["theyear"].ToString());
            System.Console.WriteLine("request credentials " + request);
            System.Console.WriteLine("request credentials " + request);
            request.AddParameter("event", Application.Current.Properties["eventid"].ToString());
            request.AddParameter("id_user", login_ldap_key_value );
            System.Console.WriteLine("request event and user " + request);

            request.Method = Method.GET;
            System.Console.WriteLine("request method " + request);

          
            var creds = new CredentialCache();
            // Digest credentials read from app properties are registered for the endpoint's base
            // URI.
            creds.Add(new Uri(Application.Current.Properties["endPoint"].ToString()), "Digest", new NetworkCredential(Application.Current.Properties["endPoint_user"].ToString(), Application.Current.Properties["endPoint_pwd"].ToString()));
            request.Credentials = creds;
            System.Console.WriteLine("request credentials " + request);

            // Execute blocks until the reply arrives and reports transport errors on the response
            // rather than throwing; the caller reads only Content.
            return client.Execute(request);
        }


        /// <summary>
        /// When the connectivity plugin is unsupported on the platform, the device is treated as
        /// online, so the request is attempted anyway.
        /// </summary>
        public bool DoIHaveInternet()
        {
            if (!CrossConnectivity.IsSupported)
                return true;

            return CrossConnectivity.Current.IsConnected;
        }

        private void open_in_emarger(object sender, EventArgs e)
        {
            App mApp = Application.Current as App;
        }
    }
}
