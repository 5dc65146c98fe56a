/*
 * Loads a student dashboard from an HTTP API and fills four stacks with labels: courses, recent
 * notifications, recent absences and recent marks. The constructor starts a first load on a
 * background thread and a seven-minute timer that, while the "logged" property is "true" and the
 * device is online, clears the stacks and loads again. Each get* method makes a blocking RestSharp
 * call with Digest credentials read from App.Properties, keeps the raw JSON there as a cache,
 * reads that cache when offline, and posts its label building to the main thread. A tap on any of
 * the four tiles sends a MessagingCenter message that other code turns into navigation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using talvavio;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Timers;
using Acr.UserDialogs;
using I18NPortable;
using Xamarin.Essentials;
namespace cysadex
{
    public partial class Dashboard : ContentView
    {
        /// <summary>
        /// Scratch values that getevaluations overwrites for each mark before copying them into
        /// that mark's NoteModel; after a load they hold the last kept mark's values.
        /// </summary>
        public float mark_temp { get; set; }
        public string note_coef { get; set; }
        public string mark_note_upd { get; set; }

        /// <summary>
        /// Gives XAML bindings the current translation instance; BindingContext is set to this
        /// view, so the bindings resolve through this property.
        /// </summary>
        public II18N Strings => I18NPortable.I18N.Current;

        public Dashboard()
        {
            // Must run before the load and the tap wiring below, because courStack, eventsStack,
            // agenda and the other named elements are only set by the XAML loading.
            InitializeComponent();
            // The fetches block, so they run off the UI thread; every get* method posts its
            // drawing back to it.
            Task.Run(() => updateDashboard());

            // The App instance is captured once, and every timer tick reads its properties through
            // it.
            App app = (Xamarin.Forms.Application.Current as App);
            // The tick runs on the main thread. Returning false stops the timer for good, so once
            // "logged" is gone or no longer "true" nothing here starts it again.
            Device.StartTimer(TimeSpan.FromMinutes(7), () =>
            {
                // The value is compared as text against lowercase "true", so it must be stored as
                // exactly that string; a bool whose text is "True" would stop the timer.
                if (app.Properties.ContainsKey("logged") && app.Properties["logged"].ToString() == "true")
                {
                    // An offline tick draws nothing and clears nothing, yet still returns true, so
                    // the timer keeps the old labels and tries again seven minutes later.
                    if (DoIHaveInternet())
                    {
                        Device.BeginInvokeOnMainThread(() => {
                            Console.WriteLine("Updatedashboard");
                            var loadingConfig = Acr.UserDialogs.UserDialogs.Instance;
                            // The dialog text is fixed in French rather than taken from the
                            // translations.
                            loadingConfig.ShowLoading("Chargement");
                            // Tells any subscriber registered on the application object that a
                            // refresh has started; the true payload carries no other detail.
                            MessagingCenter.Send(Xamarin.Forms.Application.Current, "UpdateData", true);
                            // All four stacks are emptied before the reload; without this each
                            // refresh would append a second set of labels under the old ones.
                            courStack.Children.Clear();
                            eventsStack.Children.Clear();
                            evaluationStack.Children.Clear();
                            absenceStack.Children.Clear();
                            // The fetches run off the UI thread so the loading dialog is drawn;
                            // it is hidden after the drawing they post, even if they fail.
                            Task.Run(() => updateDashboard()).ContinueWith(t => Device.BeginInvokeOnMainThread(() => loadingConfig.HideLoading()));
                        });
                    }
                    return true; // True == repeat again, False == stop the timer
                }
                else
                    return false;
            });
            // Each tile gets its own tap recognizer whose command calls the matching handler
            // below.
            agenda.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() => agenda_clicked())
            });
            absences.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() => absences_clicked())
            });
            evaluations.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() => evaluations_clicked())
            });
            events.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() => events_clicked())
            });
            // Lets the XAML bind to Strings and to the public properties of this view.
            this.BindingContext = this;
        }

        /// <summary>
        /// Sends "goToQr" with a new TelerikCalendar instance; whatever subscribes to that message
        /// on the application object decides how to show it.
        /// </summary>
        void agenda_clicked()
        {
            Device.BeginInvokeOnMainThread(() => {
                // A fresh page object is built on every tap, so no state is carried between
                // visits.
                MessagingCenter.Send(Xamarin.Forms.Application.Current, "goToQr", new TelerikCalendar());
            });
        }

        /// <summary>
        /// Same pattern as the agenda tile, with a new AbsencePage under "goToAbsence".
        /// </summary>
        void absences_clicked()
        {
            Device.BeginInvokeOnMainThread(() => {
                MessagingCenter.Send(Xamarin.Forms.Application.Current, "goToAbsence", new AbsencePage());
            });
        }

        /// <summary>
        /// Same pattern, with a new EvaluationPage under "goToEvaluation".
        /// </summary>
        void evaluations_clicked()
        {
            Device.BeginInvokeOnMainThread(() => {
                MessagingCenter.Send(Xamarin.Forms.Application.Current, "goToEvaluation", new EvaluationPage());
            });
        }

        /// <summary>
        /// Unlike the other tiles this one sends a plain true, so the receiver of "goToEvents" has
        /// to build its page itself.
        /// </summary>
        void events_clicked()
        {
            Device.BeginInvokeOnMainThread(() => {
                MessagingCenter.Send(Application.Current, "goToEvents", true);
            });
        }

        /// <summary>
        /// The get* methods contain no await, so each runs to completion on the calling thread,
        /// network calls included, before the next starts; this is why callers run the whole method
        /// through Task.Run. Each get* posts its own label work to the main thread, and the course
        /// labels are posted last.
        /// </summary>
        public void updateDashboard()
        {
            // The schedule fetch runs first and stores its "data" in App.Properties, so whatever
            // it stored is already in place when the course list is read below.
            getskedule();
            getabsences();
            getnotification();
            getevaluations();
            // The returned Task is dropped; because the method has no await it has already
            // finished when the call returns, and its exceptions are caught inside it.
            getcguAsync();
            Appointments appointments = new Appointments();
            // The course list comes from Appointments; only its Count, StartDate, EndDate, Title,
            // LeType and Salle are used here.
            List<Appointment> courses = appointments.getLastCourses();
            // Starts at today, but j == 0 forces a heading on the first course anyway, even when
            // that course falls today.
            DateTime previous = DateTime.Today;
            var converter = new ColorTypeConverter();
            // Counts the course lines drawn; it is only tested for zero, to mark the first course.
            int j = 0;
            Device.BeginInvokeOnMainThread(() => {
                // This sets the culture for the main thread before the "D" and "d" formats below,
                // so date headings come out in French. Other formatting on this thread afterwards is
                // affected too.
                System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
                if (courses.Count > 0)
                {
                    for (int i = 0; i < courses.Count; i++)
                    {
                        Appointment block = courses[i];
                        // A date heading is added whenever a course's short date differs from the
                        // previous course's. For courses on Monday at 08:00, Monday at 10:00 and
                        // Tuesday at 09:00, headings go before the first and third, giving two
                        // headings over three lines. This relies on the list being ordered by
                        // date, since a day that comes back later gets a second heading.
                        if (j == 0 || block.StartDate.ToString("d") != previous.ToString("d"))
                        {
                            // The "D" format gives the full date with weekday in the French
                            // culture set just above.
                            Label date = new Label
                            {
                                Text = block.StartDate.ToString("D"),
                                TextColor = (Color)converter.ConvertFromInvariantString("#025074"),
                                HorizontalTextAlignment = TextAlignment.Start,
                                FontSize = 10,
                                Margin = new Thickness(10, 0, 0, 0) // For the Label

                            };
                            this.courStack.Children.Add(date);
                        }
                        // Builds "HHHmm - HHHmm : title - type - room"; a course from 08:05 to
                        // 10:00 reads "08H05 - 10H00 : " followed by title, type and room.
                        Label addressLabel = new Label
                        {
                            Text = block.StartDate.ToString("HH") + "H" + block.StartDate.ToString("mm") + " - " + block.EndDate.ToString("HH") + "H" + block.EndDate.ToString("mm") + " : " + block.Title + " - " + block.LeType + " - " + block.Salle,
                            TextColor = Color.White,
                            HorizontalTextAlignment = TextAlignment.Start,
                            FontSize = 9,
                            Margin = new Thickness(30, -5, 0, 0) // For the Label
                        };
                        

                        this.courStack.Children.Add(addressLabel);
                        j++;
                        // Stored so the next course can be checked against this course's day.
                        previous = block.StartDate;

                    }
                }
                else
                {
                    // With no courses a single centred "noelement" label fills the stack instead.
                    Label addressLabel = new Label
                    {
                        Text = "noelement".Translate(),
                        TextColor = Color.White,
                        HorizontalTextAlignment = TextAlignment.Start,
                        VerticalTextAlignment = TextAlignment.Center,
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        FontSize = 12
                    };
                    this.courStack.Children.Add(addressLabel);
                }
            });

        }


         /// <summary>
         /// Downloads the list of client configurations, keeps the entry whose client_id is
         /// "CYSADEX" as "currentConfig", then copies its "cgu" text and its
         /// active_services.emarger flag into App.Properties.
         /// </summary>
         private async System.Threading.Tasks.Task getcguAsync()
         {
            JObject config =null;
                // Offline it returns at once, leaving "currentConfig", "cgu" and "isemargetrue" as
                // an earlier call left them.
                if (DoIHaveInternet() == false)
                {
                Console.WriteLine("NO INTERNET");
                    return;
                }
          
                try
                {
                    App app = (Xamarin.Forms.Application.Current as App);
                    // The endpoint comes from the CYSADEX_CONFIG_ENDPOINT environment variable if
                    // it is set, otherwise from the fixed fallback. It is written to the
                    // properties on every call because APINCGU reads it back from there.
                    app.Properties["endPointcgu"]= Environment.GetEnvironmentVariable("CYSADEX_CONFIG_ENDPOINT") ?? "https://config-api.example/clients/student";
                    Console.WriteLine("Befor apicgu ");
                // The same endpoint value is passed as the request path and also used by APINCGU
                // as the client base.
                var responsecgu = APINCGU(app.Properties["endPointcgu"].ToString());
                Console.WriteLine("after apicgu ");
                Console.WriteLine("response after caal " + responsecgu.Content);
                // The deserialize, serialize and parse round trip turns the body into a JObject.
                // An empty or null body becomes the text "null", and that, like a top-level array,
                // makes JObject.Parse throw into the catch below.
                dynamic ress = JsonConvert.DeserializeObject(responsecgu.Content);
                Console.WriteLine("response after caal " + ress);
                string jsonString = JsonConvert.SerializeObject(ress);
                JObject res = JObject.Parse(jsonString);

          
                string clientcgu = "CYSADEX";
                // A response without "data" yields null here, and the loop then throws into the
                // catch.
                foreach (var cgu in res["data"])
                {
                    string client_idcgu = cgu["client_id"].ToString();
                    Console.WriteLine("Erreureur CGU D ZAB " + client_idcgu );
                    // With several matching entries the last one wins. With none, a
                    // "currentConfig" left by an earlier call is still used below.
                    if (client_idcgu == clientcgu)
                        app.Properties["currentConfig"] = cgu.ToString();
                }
                Console.WriteLine( "currentConfig");
                if (app.Properties.ContainsKey("currentConfig"))
                    {
                        config = JObject.Parse(app.Properties["currentConfig"].ToString());
                        if (config != null)
                        {
                            // A config without "cgu" throws on ToString, which also skips the
                            // emarger line, so "isemargetrue" keeps its earlier value.
                            app.Properties["cgu"] = config["cgu"].ToString();
                        // The flag is stored as text, and other code can read it under
                        // "isemargetrue".
                        app.Properties["isemargetrue"] = config["active_services"]["emarger"].ToString();
                        Console.WriteLine(" EMARGE DASH STAT " + app.Properties["isemargetrue"].ToString());
                        }
                        else
                            app.Properties["cgu"] = "Pas de connection Internet ";
                    }
                    
                }
                catch (Exception e)
                {
                    Console.WriteLine("Erreureur CGU D " + e);
                }
            
        }
       /// <summary>
       /// Builds a GET against the configuration endpoint with Digest credentials and returns
       /// RestSharp's response as-is; an HTTP error status arrives as a response rather than an
       /// exception.
       /// </summary>
       private IRestResponse APINCGU(string url)
        {
           

            App app = (Xamarin.Forms.Application.Current as App);
            Console.WriteLine("apicgu first step");

            var baseUrl = (app.Properties["endPointcgu"]).ToString();
            RestClient client = new RestClient(baseUrl);
            Console.WriteLine("apicgu second step");

            var cguRequest = new RestRequest(url);
            cguRequest.Method = Method.GET;

            Console.WriteLine("apicgu third step");

            // The cache registers the credentials only for the "Digest" scheme on this URI prefix,
            // so they are offered only when the server asks for Digest there.
            var cguCreds = new CredentialCache();
            cguCreds.Add(
                new Uri((app.Properties["endPointcgu"]).ToString()),
                "Digest",
                new NetworkCredential("<CGU_USER>", "<CGU_PASSWORD>"));

            cguRequest.Credentials = cguCreds;
            Console.WriteLine("apicgu final step bitch");

            // Execute blocks until the reply arrives, which is why the dashboard load runs off the
            // main thread.
            IRestResponse response = client.Execute(cguRequest);
            Console.WriteLine("ResponseCGU D ZAB " +response.Content );

            return response;
        }


        /// <summary>
        /// Online it fetches the notifications and caches the whole response under "notifData";
        /// offline it parses that cache. It then draws the three newest entries of data.OTHERS, or
        /// a "noelement" label when there are none or the data has the wrong shape.
        /// </summary>
        public async void getnotification()
        {
            bool noData = false;
            App app = (Xamarin.Forms.Application.Current as App);

            JObject res = null;
            if (DoIHaveInternet())
            {
                Console.WriteLine("isa param STUDENT befor -->" );
                try
                {
                    // Throws KeyNotFoundException when "endPoint" was never stored, which lands in
                    // the catch with res still null, so nothing is drawn.
                    var endpoint = app.Properties["endPoint"].ToString();
                    // "identifiant" is the user's login value sent to the API; APINotification
                    // pairs it with the key name from "ETUD__LOGIN".
                    var response = APINotification((app.Properties["identifiant"]).ToString());
                    Console.WriteLine("response after caal " + response.Content);
                    dynamic status = JsonConvert.DeserializeObject(response.Content);
                    string jsonString = JsonConvert.SerializeObject(status);
    
                    res = JObject.Parse(jsonString);
                    
                    Console.WriteLine("APINotification " + res?.ToString());
                    //Recuperation data
                    var data = res["data"].ToString();
                    Console.WriteLine("IDENTIFIATN DACH  -->" + app.Properties["identifiant"].ToString());
                    Console.WriteLine("isa param notif after -->" + app.Properties["endPoint"].ToString());
                    // An empty "data" returns before anything is cached or drawn, so the
                    // notification stack stays empty, with no placeholder either.
                    if (String.IsNullOrEmpty(data))
                    {
                        return;
                    }
                    // The full response is cached, not just "data", so the offline path below
                    // parses the same shape as the online one.
                    app.Properties["notifData"] = res.ToString();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(" Dashboard list notification " + ex);
                }
            }
            else if (app.Properties.ContainsKey("notifData") && app.Properties["notifData"] != null)
            {
                 // With no connection, the last cached response is drawn exactly like a fresh one.
                 res = JObject.Parse(app.Properties["notifData"].ToString());
            }
            else
            {
                // Neither a connection nor a cache: only the placeholder is shown, and because res
                // stays null the drawing block below is skipped.
                Label addressLabel = new Label
                {
                    Text = "noelement".Translate(),
                    TextColor = Color.White,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    FontSize = 12
                };
                // The label is built on the worker thread but may only be added to the stack on
                // the main thread.
                Device.BeginInvokeOnMainThread(() => this.eventsStack.Children.Add(addressLabel));
            }
            if (res != null)
            {
                noData = false;
                Device.BeginInvokeOnMainThread(() => {
                    try
                    {
                        ObservableCollection<SingleEvenementNotif> OtherEvent = new ObservableCollection<SingleEvenementNotif>();
                        // Expects data.OTHERS to be an array. A missing key or another kind of
                        // token throws, and the catch below turns that into the placeholder.
                        JArray notificationother = (JArray)res["data"]["OTHERS"];
                        if (notificationother.Count > 0)
                        {
                            for (int i = 0; i < notificationother.Count; i++)
                            {
                                DateTime creation_date = DateTime.Today;
                                // The date must match "dd/MM/yyyy HH:mm:ss" exactly. On failure
                                // TryParseExact still overwrites creation_date with
                                // DateTime.MinValue, which is then displayed and sorts last.
                                DateTime.TryParseExact((notificationother[i]["creation_date"]).ToString(), "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out creation_date);
 
                                // The seconds are dropped from the displayed time; the full
                                // DateTime is kept in eventdate for sorting.
                                OtherEvent.Add(new SingleEvenementNotif { message = ((notificationother[i]["message"]).ToString() + " - " + creation_date.ToString("dd/MM/yyyy HH:mm")), eventdate = creation_date });
                            }
                            if (OtherEvent.Count > 0)
                            {
                                // Keeps the three newest notifications. OrderByDescending is
                                // stable, so entries with the same time stay in their input order;
                                // with five entries only the three latest survive.
                                List<SingleEvenementNotif> newData = OtherEvent.OrderByDescending(x => x.eventdate).Take(3).ToList();
                                OtherEvent.Clear();
                                foreach (SingleEvenementNotif notif in newData)
                                    OtherEvent.Add(notif);
                            }
                            foreach (SingleEvenementNotif single in OtherEvent)
                            {
                                Label testingLabel = new Label
                                {
                                    Text = single.message,
                                    TextColor = Color.White,
                                    HorizontalTextAlignment = TextAlignment.Start,
                                    VerticalOptions = LayoutOptions.End,
                                    FontSize = 12,
                                    Margin = new Thickness(10, 0, 10, 0) // For the Label
                                };
                                this.eventsStack.Children.Add(testingLabel);
                            }
                        }
                        else
                        {
                            // An empty OTHERS array shows the placeholder instead of nothing.
                            noData = true;
                        }
                    }
                    catch (Exception e)
                    {
                        noData = true;
                    }

                    if (noData == true)
                    {
                        Label Label = new Label
                        {
                            Text = "noelement".Translate(),
                            TextColor = Color.White,
                            HorizontalTextAlignment = TextAlignment.Start,
                            VerticalTextAlignment = TextAlignment.Center,
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            VerticalOptions = LayoutOptions.CenterAndExpand,
                            FontSize = 12
                        };
                        this.eventsStack.Children.Add(Label);
                    }

                });
            }
        }

        /// <summary>
        /// Sends GET isa_student/list_notifications/{theyear} with the login key name and value as
        /// request parameters, which RestSharp puts in the query string of a GET. A missing
        /// property key throws to the caller, whose catch logs it.
        /// </summary>
        public IRestResponse APINotification(string login_ldap_key_value)
        {
            App app = (Xamarin.Forms.Application.Current as App);

            var baseUrl = (app.Properties["endPoint"]).ToString();
            RestClient client = new RestClient(baseUrl);
            var login_ldap_key_name = (app.Properties["ETUD__LOGIN"]).ToString();

            var skedRequest = new RestRequest("isa_student/list_notifications/" + (app.Properties["theyear"]).ToString());
            skedRequest.AddParameter("login_ldap_key_name", login_ldap_key_name);
            skedRequest.AddParameter("login_ldap_key_value", login_ldap_key_value);
            skedRequest.Method = Method.GET;

            var creds = new CredentialCache();
            creds.Add(
                new Uri((app.Properties["endPoint"]).ToString()),
                "Digest",
                new NetworkCredential((app.Properties["endPoint_user"]).ToString(), (app.Properties["endPoint_pwd"]).ToString()));

            skedRequest.Credentials = creds;

            IRestResponse response = client.Execute(skedRequest);
            Console.WriteLine("Response " + response);

            return response;
        }


        /// <summary>
        /// Online it fetches the absences and caches the response under "absenceData"; offline it
        /// parses that cache. It then lists every absence of every module and draws the three most
        /// recent, or a "noelement" label when there is nothing or the data is malformed.
        /// </summary>
        public async void getabsences()
        {
            bool noData = false;
            App app = (Xamarin.Forms.Application.Current as App);

            JObject res = null;
            if (DoIHaveInternet())
            {
                try
                {
                    var year = "2019";
                    if (String.IsNullOrEmpty(year))
                    {
                        return;
                    }
                    Console.WriteLine("ABSENCE  ");

                    // Blocking call through APIAbsence, keyed on the stored "identifiant".
                    var response = APIAbsence((app.Properties["identifiant"]).ToString());
                    dynamic status = JsonConvert.DeserializeObject(response.Content);
                    Console.WriteLine("APIAbsence " + status);
                    string jsonString = JsonConvert.SerializeObject(status);

                    res = JObject.Parse(jsonString);

                    Console.WriteLine( " Retour list absences " + res?.ToString());
                    //Recuperation data
                    var data = res["data"].ToString();
                    // An empty "data" returns before anything is cached or drawn, so the stack
                    // stays empty.
                    if (String.IsNullOrEmpty(data))
                    {
                        return;
                    }
                    // The whole response is cached so the offline branch can read the same
                    // structure back.
                    app.Properties["absenceData"] = res.ToString();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(" Dashboard list absences " + ex);
                }
            }
            else
            {
                Console.WriteLine("app.Properties.ContainsKey(absenceData) " + app.Properties.ContainsKey("absenceData").ToString());
                // Used only when there is no connection; a stale cache is drawn as if it were
                // current.
                if (app.Properties.ContainsKey("absenceData") && app.Properties["absenceData"] != null)
                {
                    res = JObject.Parse(app.Properties["absenceData"].ToString());
                }
                else
                {
                    Console.WriteLine("ABSENCE VIDE ");

                    Label addressLabel = new Label
                    {
                        Text = "noelement".Translate(),
                        TextColor = Color.White,
                        HorizontalTextAlignment = TextAlignment.Start,
                        VerticalTextAlignment = TextAlignment.Center,
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        FontSize = 12
                    };
                    Device.BeginInvokeOnMainThread(() => this.absenceStack.Children.Add(addressLabel));
                }
            }
            if (res != null)
            {
                noData = false;
                Device.BeginInvokeOnMainThread(() => {
                    try
                    {
                        // Expects "data" to be an array of modules, each holding
                        // ABSENCES.list_absence; any other shape throws into the placeholder.
                        JArray absences = (JArray)res["data"];
                        List<string> absencetemp = new List<string>();

                        // An empty array has no values, so it goes straight to the placeholder.
                        if (absences.HasValues && absences != null)
                        {
                            if (absences.Count > 0)
                            {
 
                                ObservableCollection<SingleAbsence> AbsenceSort = new ObservableCollection<SingleAbsence>();
                                List<SingleAbsence> NewAbsenceSort = new List<SingleAbsence>();
               
                                for (int i = 0; i < absences.Count; i++)
                                {
                                    // The module name is read once per module and stamped onto
                                    // each of its absences, because the absence objects do not
                                    // carry it.
                                    string module_nom_abs = ((absences[i]["module_nom"]).ToString());
                                    // Each child of list_absence is one absence object, read below
                                    // field by field.
                                    IEnumerable<JToken> allAbsence = (absences[i]["ABSENCES"]["list_absence"]).Children();
                                    foreach (JToken token in allAbsence)
                                    {
                                        JObject current = token.Value<JObject>();
                                        // Any date not in "dd/MM/yyyy" throws, and then the whole
                                        // absence list is replaced by the placeholder rather than
                                        // skipping the bad entry.
                                        DateTime enddatedate = DateTime.ParseExact((current["date"]).ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
  
                                        // A string cast of a missing field gives null, which
                                        // prints as empty text in the label below.
                                        AbsenceSort.Add(new SingleAbsence() {absence_id =                ((String)current["absence_id"]),
                                                                             date =                  enddatedate.ToString("dd/MM/yyyy"),
                                                                             duree =                 ((String)current["duree"]),
                                                                             duree_h_m =              ((String)current["duree_h_m"]),
                                                                             heure_debut =            ((String)current["heure_debut"]),
                                                                             heure_fin =              ((String)current["heure_fin"]),
                                                                             motif_absence_id =       ((String)current["motif_absence_id"]),
                                                                             motif_absence_libelle =  ((String)current["motif_absence_libelle"]),
                                                                             type_absence_id =        ((String)current["type_absence_id"]),
                                                                             type_absence_libelle =   ((String)current["type_absence_libelle"]),
                                                                             type_d_enseignement =    ((String)current["type_d_enseignement"]),
                                                                             coursename =  module_nom_abs});
                                           
                                    }
                                }

                                // Sorts newest first by parsing the stored date again. The sort is
                                // stable, so several absences on the same day keep their API
                                // order, module by module.
                                NewAbsenceSort =  AbsenceSort.OrderByDescending(x => DateTime.ParseExact(x.date, "dd/MM/yyyy", CultureInfo.InvariantCulture)).ToList();
                                if (NewAbsenceSort.Count > 0)
                                {
                                    for (int i = 0; i < NewAbsenceSort.Count(); i++)
                                    {
                                        // Only the first three of the sorted list are drawn.
                                        if (i == 3)
                                            break;
                                        // With module "Maths", type "TD" and hours 08:00 to 10:00
                                        // the label reads "Maths - TD - 08:00 à 10:00 du "
                                        // followed by the date.
                                        Label addressLabel = new Label
                                        {
                                            Text = NewAbsenceSort[i].coursename + " - " + NewAbsenceSort[i].type_d_enseignement + " - " + NewAbsenceSort[i].heure_debut + " à " + NewAbsenceSort[i].heure_fin + " du " + NewAbsenceSort[i].date ,

                                            TextColor = Color.White,
                                            HorizontalTextAlignment = TextAlignment.Start,
                                            VerticalOptions = LayoutOptions.End,
                                            FontSize = 12,
                                            Margin = new Thickness(10, 0, 10, 0) // For the Label

                                        };
                                        this.absenceStack.Children.Add(addressLabel);
                                    }
                                }
                                else
                                {
                                    noData = true;
                                }
                            }
                            else
                            {
                                noData = true;
                            }
                        }
                        else
                        {
                            noData = true;
                        }
                    }
                    catch (Exception e)
                    {
                        noData = true;
                    }

                    if (noData == true)
                    {
                        Label Label = new Label
                        {
                            Text = "noelement".Translate(),
                            TextColor = Color.White,
                            HorizontalTextAlignment = TextAlignment.Start,
                            VerticalTextAlignment = TextAlignment.Center,
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            VerticalOptions = LayoutOptions.CenterAndExpand,
                            FontSize = 12
                        };
                        this.absenceStack.Children.Add(Label);
                    }

                });
            }
        }

        /// <summary>
        /// Sends GET /isa_student/list_absences/{theyear} with the same login parameters and Digest
        /// credentials as the notification request.
        /// </summary>
        public IRestResponse APIAbsence(string login_ldap_key_value)
        {
            App app = (Xamarin.Forms.Application.Current as App);

            var baseUrl = (app.Properties["endPoint"]).ToString();
            RestClient client = new RestClient(baseUrl);
            var login_ldap_key_name = (app.Properties["ETUD__LOGIN"]).ToString();

            var skedRequest = new RestRequest("/isa_student/list_absences/" + (app.Properties["theyear"]).ToString());
            skedRequest.AddParameter("login_ldap_key_name", login_ldap_key_name);
            skedRequest.AddParameter("login_ldap_key_value", login_ldap_key_value);
            skedRequest.Method = Method.GET;

            var creds = new CredentialCache();
            creds.Add(
                new Uri((app.Properties["endPoint"]).ToString()),
                "Digest",
                new NetworkCredential((app.Properties["endPoint_user"]).ToString(), (app.Properties["endPoint_pwd"]).ToString()));

            skedRequest.Credentials = creds;

            return client.Execute(skedRequest);
        }


        /// <summary>
        /// Refreshes the cached schedule only: online, it stores the "data" part of the reply as
        /// text under "data". Nothing is drawn here, and offline it does nothing.
        /// </summary>
        public async void getskedule()
        {
           
           
                // These property lookups run before the try, so a missing "endPoint",
                // "endPoint_user" or "endPoint_pwd" key is not caught by this method.
                App app = (Xamarin.Forms.Application.Current as App);

                var creds = new CredentialCache();
            
                creds.Add(
                    new Uri((app.Properties["endPoint"]).ToString()),
                    "Digest",
                    new NetworkCredential((app.Properties["endPoint_user"]).ToString(), (app.Properties["endPoint_pwd"]).ToString()));


                HttpClientHandler httpClientHandler = new HttpClientHandler();
                httpClientHandler.Credentials = creds;
                HttpClient httpClient = new HttpClient(httpClientHandler);
            if (DoIHaveInternet())
            {


                try
                {
                    Console.WriteLine(" Retour list skeduleendPoint_user " + app.Properties["endPoint_user"]?.ToString());
                    Console.WriteLine(" Retour list skedulee ndPoint " + app.Properties["endPoint"]?.ToString());
                    Console.WriteLine(" Retour list skedule  identifiant" + app.Properties["identifiant"]?.ToString());
                    // Only a mask is logged, so the password text itself never reaches the
                    // console.
                    Console.WriteLine(" Retour list skedule  endPoint_pwd" + (app.Properties["endPoint_pwd"] != null ? " ***" : ""));

                    // A missing "theyear" throws into the catch, and an empty one returns without
                    // fetching.
                    var year = app.Properties["theyear"].ToString();
                    if (String.IsNullOrEmpty(year))
                    {
                        return;
                    }
                    var response = APISkedule((app.Properties["identifiant"]).ToString());
                    dynamic status = JsonConvert.DeserializeObject(response.Content);
                    Console.WriteLine("APIAbsence " + status);
                    string jsonString = JsonConvert.SerializeObject(status);

                    var res = JObject.Parse(jsonString);
                    //Recuperation data
                    var data = res["data"].ToString();

                    Console.WriteLine(" Retour list skedule " + res);

                    // An empty array serializes to exactly "[]", so a reply with no events leaves
                    // the previous schedule in place rather than wiping it.
                    if (data != "[]")
                    {
                        // The value is stored as JSON text, not as a token.
                        app.Properties["data"] = data;
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(" Dashboard list skedul " + e);
                }
                
            }
        }

        /// <summary>
        /// Sends GET /isa_skedule/group_events_mobile/{theyear} for the student; the student key
        /// name comes from "ETUD__LOGIN".
        /// </summary>
        public IRestResponse APISkedule(string student_key_value)
        {
            App app = (Xamarin.Forms.Application.Current as App);
            var baseUrl = (app.Properties["endPoint"]).ToString();
            RestClient client = new RestClient(baseUrl);
            var student_key_name = (app.Properties["ETUD__LOGIN"]).ToString();

            // The group and teacher parameters are sent as the literal text "null", not left out.
            var group_key_value = "null";
            var teacher_key_name = "null";
            var teacher_key_value = "null";


            var skedRequest = new RestRequest("/isa_skedule/group_events_mobile/" + (app.Properties["theyear"]).ToString());


            skedRequest.AddParameter("student_key_name", student_key_name);
            skedRequest.AddParameter("student_key_value", student_key_value);
            skedRequest.AddParameter("group_key_value", group_key_value);

            skedRequest.AddParameter("teacher_key_name", teacher_key_name);
            skedRequest.AddParameter("teacher_key_value", teacher_key_value);
            skedRequest.Method = Method.GET;

            var creds = new CredentialCache();
            creds.Add(
                new Uri((app.Properties["endPoint"]).ToString()),
                    "Digest",
                new NetworkCredential((app.Properties["endPoint_user"]).ToString(), (app.Properties["endPoint_pwd"]).ToString()));

            skedRequest.Credentials = creds;

            return client.Execute(skedRequest);
        }

        /// <summary>
        /// Online it fetches the marks and caches the response under "evalData"; offline it parses
        /// that cache. It then draws the three most recent marks from
        /// data.notes_visibles.list_notes, or a "noelement" label when there are none or any entry
        /// fails to convert.
        /// </summary>
        public async void getevaluations()
        {
            App app = (Xamarin.Forms.Application.Current as App);
            HttpClientHandler httpClientHandler = new HttpClientHandler();

            HttpClient httpClient = new HttpClient(httpClientHandler);

            JObject res = null;
            if (DoIHaveInternet())
            {


                try
                {
                    // Blocking call through APIEvaluation with the stored "identifiant".
                    var response = APIEvaluation((app.Properties["identifiant"]).ToString());

                    Console.WriteLine("response after caal " + response.Content);
                    dynamic status = JsonConvert.DeserializeObject(response.Content);
                    string jsonString = JsonConvert.SerializeObject(status);

                    res = JObject.Parse(jsonString);

                    Console.WriteLine(" APIEvaluation " + res?.ToString());
                    //Recuperation data
                    var data = res["data"].ToString();
                    // An empty "data" returns before caching or drawing, leaving the evaluation
                    // stack empty.
                    if (String.IsNullOrEmpty(data))
                    {
                        return;
                    }
                    app.Properties["evalData"] = res.ToString();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(" Dashboard list marks " + ex);
                }
            }
            else
            {
                // Offline, a previously cached response is drawn as if fresh.
                if (app.Properties.ContainsKey("evalData") && app.Properties["evalData"] != null)
                {
                    res = JObject.Parse(app.Properties["evalData"].ToString());

                }
                else
                {
                    Label mark = new Label
                    {
                        Text = "noelement".Translate(),
                        TextColor = Color.White,
                        HorizontalTextAlignment = TextAlignment.Start,
                        VerticalTextAlignment = TextAlignment.Center,
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        FontSize = 12
                    };
                    // The placeholder is added on the main thread; res stays null, so the drawing
                    // block is skipped.
                    Device.BeginInvokeOnMainThread(() => this.evaluationStack.Children.Add(mark));
                }
            }
            if (res != null)
            {
                Device.BeginInvokeOnMainThread(() => {
                    bool noData = false;
                    int j = 0;

                    List<string> marktemp = new List<string>();
                    try
                    {
                        // If data or notes_visibles is missing, the indexing throws and the catch
                        // shows the placeholder; only a missing list_notes gives null here.
                        var nodedata = res["data"]["notes_visibles"]["list_notes"];
                        if (nodedata != null)
                        {
                            if (res["data"]["notes_visibles"]["list_notes"].HasValues)
                            {

                                JArray marks = (JArray)res["data"]["notes_visibles"]["list_notes"];
                                IEnumerable<JToken> allSeries = marks.Children();

                                var enumerator = allSeries.GetEnumerator();
                                if (enumerator.MoveNext())
                                {   //can move to first element in collection
                                    enumerator.Reset();   //reset it back to start of series           
                                    ObservableCollection<NoteModel> MarkSort = new ObservableCollection<NoteModel>();
                                    List<NoteModel> NewMarkSort = new List<NoteModel>();
                                    while (enumerator.MoveNext())
                                    {
                                        JToken token = enumerator.Current;
                                        JObject current = token.Value<JObject>();
                                        //check isa_mark that not contains moyenne ue corrigee 
                                        if (((String)current["evaluation_type_de_note_libelle"]) != "MOYENNE UV CORRIGEE")
                                        {
                                            // A mark_note with that same text is displayed as "_"
                                            // instead.
                                            if (((String)current["mark_note"] )== "MOYENNE UV CORRIGEE")
                                            {
                                                mark_note_upd = "_";
                                            }
                                            else {
                                                mark_note_upd = ((String)current["mark_note"]);
                                            }
                                            // The three status words and the corrected average
                                            // are stored as 0 in the numeric field. Any other
                                            // non-numeric mark_note makes the float cast below
                                            // throw, and the whole list falls back to the
                                            // placeholder.
                                            if (((String)current["mark_note"]) == "INEXCUSEE" || ((String)current["mark_note"]) == "numeric" || ((String)current["mark_note"]) == "EXCUSEE" || ((String)current["mark_note"]) == "MOYENNE UV CORRIGEE")
                                            {
                                                mark_temp = 0;
                                            }
                                            else
                                            {
                                                mark_temp = (float)current["mark_note"];
                                            }
                                            // Status words are shown alone; any other mark shows
                                            // as "mark(coef)", so mark_note "14" with
                                            // evaluation_coef "2" gives "14(2)".
                                            if (((String)current["mark_note"]) == "INEXCUSEE" || ((String)current["mark_note"]) == "numeric" || ((String)current["mark_note"]) == "EXCUSEE")
                                            {
                                                if (((String)current["mark_note"]) == "INEXCUSEE")
                                                {
                                                    note_coef = "INEXCUSEE";
                                                }
                                                else if (((String)current["mark_note"]) == "numeric")
                                                {
                                                    note_coef = "numeric";
                                                }
                                                else if (((String)current["mark_note"]) == "EXCUSEE")
                                                {
                                                    note_coef = "EXCUSEE";
                                                }
                                            }
                                            else
                                            {
                                                note_coef = ((String)current["mark_note"]) + "(" + ((String)current["evaluation_coef"]) + ")";
                                            }

                                            // mark_avg, mark_max and mark_min are also cast to
                                            // float, so a missing or non-numeric one throws and
                                            // the whole list falls back to the placeholder.
                                            MarkSort.Add(new NoteModel()
                                            {
                                                id = ((String)current["mark_id"]),
                                                module_nom = ((String)current["module_nom"]),
                                                evaluation_effective_date = ((String)current["evaluation_effective_date"]),
                                                evaluation_type_de_note_libelle = ((String)current["evaluation_type_de_note_libelle"]),
                                                mark_note = mark_note_upd,
                                                coef_note = note_coef,
                                                mark_min = ((String)current["mark_min"]),
                                                mark_max = ((String)current["mark_max"]),
                                                mark_avg = ((String)current["mark_avg"]),
                                                mark_note1 = mark_temp,
                                                mark_avg1 = (float)current["mark_avg"],
                                                mark_max1 = (float)current["mark_max"],
                                                mark_min1 = (float)current["mark_min"],
                                                effectif = ((String)current["effectif"]),
                                                coef = ((String)current["evaluation_coef"]),
                                                moyen = "12"
                                            });
                                        }
                                    }
                                    DateTime today = DateTime.Now;
                                    //TRIER LES MOYENNES PAR RAPPORT A LA DATE

                                    NewMarkSort = MarkSort.OrderByDescending(x => DateTime.ParseExact(x.evaluation_effective_date, "dd/MM/yyyy", CultureInfo.InvariantCulture))
                                                       .ToList();
                                    
                                    // The list was sorted just above, newest first, on
                                    // evaluation_effective_date parsed as "dd/MM/yyyy"; a date in
                                    // any other form throws there and leads to the placeholder.
                                    // Only the first three marks are drawn.
                                    if (NewMarkSort.Count > 0)
                                    {
                                        for (int i = 0; i < NewMarkSort.Count(); i++)
                                        {
                                            if (i == 3)
                                                break;

                                            // With module "Maths", type "DS" and mark "14" the
                                            // label reads "Maths : DS 14/20 - " followed by the
                                            // date; a status mark reads, for example,
                                            // "EXCUSEE/20".
                                            Label mark = new Label
                                            {
                                                Text = NewMarkSort[i].module_nom + " : " + NewMarkSort[i].evaluation_type_de_note_libelle + " " + NewMarkSort[i].mark_note + "/20 - " + NewMarkSort[i].evaluation_effective_date,
                                                TextColor = Color.White,
                                                HorizontalTextAlignment = TextAlignment.Start,
                                                VerticalOptions = LayoutOptions.End,
                                                FontSize = 12,
                                                Margin = new Thickness(10, 0, 10, 0) // For the Label
                                            };
                                            this.evaluationStack.Children.Add(mark);

                                        }
                                    }
                                    else
                                    {
                                        noData = true;
                                    }

                                }
                                else
                                {
                                    noData = true;
                                }

                            }
                         else
                            {
                                noData = true;
                            }
                        }
                        else
                        {
                            noData = true;
                        }
                    }
                    catch (Exception catche)
                    {
                        // Every failure while reading the marks, not only a missing page, ends
                        // here and shows the placeholder.
                        Console.WriteLine(" Catch Erreur 404 " + catche);
                        noData = true;

                    }
                    if (noData == true)
                    {
                        Label Label = new Label
                        {
                            Text = "noelement".Translate(),
                            TextColor = Color.White,
                            HorizontalTextAlignment = TextAlignment.Start,
                            VerticalTextAlignment = TextAlignment.Center,
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            VerticalOptions = LayoutOptions.CenterAndExpand,
                            FontSize = 12
                        };
                        this.evaluationStack.Children.Add(Label);
                    }





                });
            }
        }

        /// <summary>
        /// Sends GET isa_student/list_marks/{theyear} with the same login parameters and Digest
        /// credentials as the other student requests.
        /// </summary>
        private IRestResponse APIEvaluation(string login_ldap_key_value)
        {

            App app = (Xamarin.Forms.Application.Current as App);

            var baseUrl = (app.Properties["endPoint"]).ToString();
            RestClient client = new RestClient(baseUrl);
            var login_ldap_key_name = (app.Properties["ETUD__LOGIN"]).ToString();

            var skedRequest = new RestRequest("isa_student/list_marks/" + (app.Properties["theyear"]).ToString());
            skedRequest.AddParameter("login_ldap_key_name", login_ldap_key_name);
            skedRequest.AddParameter("login_ldap_key_value", login_ldap_key_value);
            skedRequest.Method = Method.GET;

            var creds = new CredentialCache();
            creds.Add(
                new Uri((app.Properties["endPoint"]).ToString()),
                "Digest",
                new NetworkCredential((app.Properties["endPoint_user"]).ToString(), (app.Properties["endPoint_pwd"]).ToString()));

            skedRequest.Credentials = creds;

            return client.Execute(skedRequest);

        }

        /// <summary>
        /// Upper-cases only the first character with invariant rules, so "lundi" becomes "Lundi";
        /// an empty string throws on letters[0], and null throws on ToCharArray.
        /// </summary>
        public static string FirstCharToUpper(string input)
        {
            char[] letters = input.ToCharArray();
            letters[0] = char.ToUpperInvariant(letters[0]);
            return new string(letters);
        }

        /// <summary>
        /// Where the connectivity plugin is unsupported it reports online, so the fetches are
        /// attempted and fail into their catches instead of falling back to the cache.
        /// </summary>
        public bool DoIHaveInternet()
        {
            if (!Plugin.Connectivity.CrossConnectivity.IsSupported)
            {
                return true;
            }
            return Plugin.Connectivity.CrossConnectivity.Current.IsConnected;
        }



    }
}
