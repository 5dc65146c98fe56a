using System;
using System.Net.Http;
using System.Net;
using Xamarin.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Threading.Tasks; 
using System.Collections.Generic;
using System.Globalization;
using Plugin.Connectivity;
using I18NPortable;

namespace cysadex
{
    /// <summary>
    /// Holds the notification counters for marks, absences, agenda and other events, and refreshes
    /// them when a notification is reported as read.
    /// </summary>
    public class LocalNotif
    {
        public bool isAgendaloaded;
       


		public Absence absence { get; set; }
		public Agenda agenda { get; set; } 
		public Evaluation evaluation { get; set; }
        public Evenement evenement { get; set; }

		public Absence absencelazy { get; set; }
		public Agenda agendalazy { get; set; }
		public Evaluation evaluationlazy { get; set; }
        public Evenement evenementlazy { get; set; }

        public Itemwrapper dashboardItem { get; set; }
        public Itemwrapper evaluationItem { get; set; }
        public Itemwrapper eventsItem { get; set; }
        public Itemwrapper absencesItem { get; set; }

        public bool isRunning { get; set; }
        public bool isVisible { get; set; } 

        public LocalNotif()
        {
            isAgendaloaded = false;



            var app = Application.Current as App;

            bool flagClear1 = false;
            bool flagClear2 = false;
            bool flagClear3 = false;
            bool flagClear4 = false;
            


            // Forces the French culture for the whole thread before the items are built, so any
            // culture-dependent formatting that follows uses French rules whatever the device
            // locale.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");


            evenement = new Evenement("notifevents".Translate(), "\uF0A1", "\uF0A1", flagClear4, 0);
            absence = new Absence("notifabs".Translate(), "\uF235", "\uF235", flagClear1, 0);


            agenda = new Agenda("notifagen".Translate(), "\uF073", "\uF073", flagClear3, 0);
            evaluation = new Evaluation("notifeval".Translate(), "\uF0F6", "\uF0F6", flagClear2, 0);
            // The first fetch runs in the background so the constructor returns without waiting
            // for the network. The four update flags are reset only after getnotification returns,
            // and since that method is async void, this can happen before its work is done.
            Task.Run(async () =>
            {
			getnotification("MARKS", "ABSENCES", "OTHERS", "EVENTS");
                app.Properties["MarksUpdateFlag"] = "0";
                app.Properties["AbsencesUpdateFlag"] = "0";
                app.Properties["OthersUpdateFlag"] = "0";
                app.Properties["EventsUpdateFlag"] = "0"; 
            });

          dashboardItem = new Itemwrapper("accueil".Translate(), "\uF015", "\uF015", false);
          // Every instance subscribes and none unsubscribes, so each LocalNotif created keeps
          // receiving "NotificationRead" messages.
          MessagingCenter.Subscribe<Xamarin.Forms.Application, string>(Xamarin.Forms.Application.Current, "NotificationRead", onNotificationRead);

        }
                    

        /// <summary>
        /// Handles a "NotificationRead" message whose value names a category: MARKS, ABSENCES,
        /// EVENTS or OTHERS. Any other value is counted but changes nothing.
        /// </summary>
        void onNotificationRead(Xamarin.Forms.Application source, string value)
        {
            Task.Run(async () =>
        {
            var app = Application.Current as App;
                      
            // A count of zero or less hides the badge. The previous CountNotif is left as it was
            // and only shown again once the count becomes positive.
            int countNotif = await globalsclass.IsNotification(value);

            if (value == "MARKS")
            {
                    if (countNotif > 0)
                {
                    evaluation.IsNotifVisible = true;
                    evaluation.CountNotif = countNotif;
                }

                    else
                {
                        evaluation.IsNotifVisible = false;
                }

                        // A reload happens only when the stored flag is exactly "1". The flag is
                        // set back to "0" before the item is cleared and refetched, so each "1"
                        // causes one reload.
                        if (app.Properties.ContainsKey("MarksUpdateFlag") && app.Properties["MarksUpdateFlag"] != null && app.Properties["MarksUpdateFlag"].ToString() == "1")
                {
                    app.Properties["MarksUpdateFlag"] = "0";

                    Device.BeginInvokeOnMainThread(() => evaluation.Clear());
                   
                        getnotification(value, value, value, value);


                     }
                 }
            else if (value == "ABSENCES")
            {
                    if (countNotif > 0)
                {
                    absence.IsNotifVisible = true;
                    absence.CountNotif = countNotif;
                }

                    else
                   {
                        absence.IsNotifVisible = false;
                  }

                        if (app.Properties.ContainsKey("AbsencesUpdateFlag") && app.Properties["AbsencesUpdateFlag"] != null && app.Properties["AbsencesUpdateFlag"].ToString() == "1")
                {

                    app.Properties["AbsencesUpdateFlag"] = "0";

                    Device.BeginInvokeOnMainThread(() => absence.Clear());
                      
						getnotification(value, value, value, value); 

                        }
            }

            else if (value == "EVENTS")
            {
                // EVENTS updates the agenda item, while OTHERS below updates evenement.
                if (countNotif > 0)
                {
                    agenda.IsNotifVisible = true;
                    agenda.CountNotif = countNotif;
                }

                        else
                   {
                        agenda.IsNotifVisible = false;
                    }

                        if (app.Properties.ContainsKey("EventsUpdateFlag") && app.Properties["EventsUpdateFlag"] != null && app.Properties ["EventsUpdateFlag"].ToString() == "1")
                    {

                        app.Properties["EventsUpdateFlag"] = "0";
                        Device.BeginInvokeOnMainThread(() => agenda.Clear());
                      
						getnotification(value, value, value, value);                        
                        
                        
                     }
                }
            else if (value == "OTHERS")
            {
                    if (countNotif > 0)
                {
                    evenement.IsNotifVisible = true;
                    evenement.CountNotif = countNotif;
                }
                    
                   else
                {
                    evenement.IsNotifVisible = false;
                }

                        if (app.Properties.ContainsKey("OthersUpdateFlag") && app.Properties["OthersUpdateFlag"] != null && app.Properties["OthersUpdateFlag"].ToString() == "1")
                {

                    app.Properties["OthersUpdateFlag"] = "0";

                    Device.BeginInvokeOnMainThread(() => evenement.Clear());
                        
						getnotification(value, value, value, value);

                        }
            }

                

                });

        }



        /// <summary>
        /// Fetches the current school year and then the student's notifications, caching the raw
        /// JSON under "notifData". Offline, it reads the cache instead. Nothing happens unless
        /// "logged" is "true". Only the categories named in the four type arguments are refilled.
        /// </summary>
        public async void getnotification(String notificationType, String notificationType1, String notificationType2, String notificationType3)
        {

            var app = Application.Current as App;




            JObject root = null;
            JObject root2 = null; 


            // If "logged" is present, it must not be null, or ToString throws.
            if (app.Properties.ContainsKey("logged") && app.Properties["logged"].ToString() == "true")
            {

                if (DoIHaveInternet())
                {
                    try
                    {

                    var credCache = new CredentialCache();
                    // Digest credentials apply only to this endpoint URI. The same handler is then
                    // used for both requests below.
                    credCache.Add(new Uri(app.Properties["endPoint"].ToString()), "Digest", new NetworkCredential(app.Properties["endPoint_user"].ToString(), app.Properties["endPoint_pwd"].ToString()));

                    var httpClientHandler = new HttpClientHandler();
                    httpClientHandler.Credentials = credCache;

                    using var httpClient = new HttpClient(httpClientHandler);

                    // Blocks on .Result inside an async method. A failed request or status ends
                    // the refresh below with the cached data left unchanged.
                    var response = httpClient.GetAsync(new Uri((app.Properties["endPoint"].ToString()) + "isa_student/list_parameters/param")).Result;
                    response.EnsureSuccessStatusCode();

                    var content2 = await response.Content.ReadAsStringAsync();


                    var parameters = JObject.Parse(content2);

                    // An empty or missing "annee_courante" ends the refresh with the cached data
                    // left unchanged.
                    string dataYears = (string)parameters["data"]["annee_courante"];

                    if (string.IsNullOrEmpty(dataYears))
                    {

                        return;

                    }

                    // The school year goes into the path. The login key name and value come from
                    // "ETUD__LOGIN" and "identifiant"; the value is URL-encoded.
                    response = httpClient.GetAsync(new Uri((app.Properties["endPoint"].ToString()) + "isa_student/list_notifications/" + dataYears + "/?login_ldap_key_name=" + app.Properties["ETUD__LOGIN"].ToString() + "&login_ldap_key_value=" + Uri.EscapeDataString(app.Properties["identifiant"].ToString()))).Result;
                    response.EnsureSuccessStatusCode();

                    var content = await response.Content.ReadAsStringAsync();


                    root = JObject.Parse(content);
                    // Throws if the response has no "data" key, because the indexer returns null.
                    var data = root["data"].ToString();

                    // The response is cached before its "data" is checked. If "data" turns out
                    // empty, the cache entry is then removed, so no empty payload stays stored.
                    app.Properties["notifData"] = root.ToString();

                    root2 = JObject.Parse(content);
                    var data2 = root["data"].ToString();
                    app.Properties["notifData"] = root.ToString();

                    if (string.IsNullOrEmpty(data))
                    {
                        app.Properties.Remove("notifData");
                        

                        return;
                    }



                    if (string.IsNullOrEmpty(data2))
                    {
                        app.Properties.Remove("notifData");
                   

                        return;
                    }

                    }
                    catch (Exception)
                    {
                        return;
                    }
                }

                    else
                {
                        // Offline, the cached JSON is parsed again. A missing or null cache entry
                        // leaves root and root2 null.
                        if (app.Properties.ContainsKey("notifData") && app.Properties["notifData"] != null)
                        {
                            root = JObject.Parse(app.Properties["notifData"].ToString());
                        }

                        if (app.Properties.ContainsKey("notifData") && app.Properties["notifData"] != null)
                        {
                            root2 = JObject.Parse(app.Properties["notifData"].ToString());
                        }
                }

                // Each category named in the arguments is filled again from the answer, on the
                // main thread. Its unread notifications are kept as "id|notification_id|color"
                // under getNotifBy*, where the detail pages find the one they mark read.
                if (root != null)
                {
                    List<String> types = new List<String> { notificationType, notificationType1, notificationType2, notificationType3 };
                    JToken data = root["data"];
                    JsonSerializer dates = JsonSerializer.Create(new JsonSerializerSettings { DateFormatString = "yyyyMMddTHHmmss" });
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        if (types.Contains("EVENTS"))
                        {
                            agenda.Clear();
                            List<String> unread = new List<String>();
                            foreach (JToken n in data["EVENTS"])
                            {
                                SingleAgendaNotif notif = n.ToObject<SingleAgendaNotif>(dates);
                                agenda.Add(notif);
                                if (notif.unseen == "1") unread.Add(notif.event_id + "|" + notif.notification_id + "|" + notif.naturecolor);
                            }
                            app.Properties["getNotifByAgen"] = JsonConvert.SerializeObject(unread.ToArray());
                        }
                        if (types.Contains("MARKS"))
                        {
                            evaluation.Clear();
                            List<String> unread = new List<String>();
                            foreach (JToken n in data["MARKS"])
                            {
                                SingleEvaluationNotif notif = n.ToObject<SingleEvaluationNotif>();
                                float note;
                                float.TryParse(notif.mark_note, NumberStyles.Float, CultureInfo.InvariantCulture, out note);
                                notif.mark_note1 = note;
                                notif.mark_avg1 = (float)n["mark_avg"];
                                notif.mark_max1 = (float)n["mark_max"];
                                notif.mark_min1 = (float)n["mark_min"];
                                evaluation.Add(notif);
                                if (notif.unseen == "1") unread.Add(notif.id + "|" + notif.notification_id + "|" + notif.naturecolor);
                            }
                            app.Properties["getNotifByMark"] = JsonConvert.SerializeObject(unread.ToArray());
                        }
                        if (types.Contains("ABSENCES"))
                        {
                            absence.Clear();
                            List<String> unread = new List<String>();
                            foreach (JToken n in data["ABSENCES"])
                            {
                                SingleAbsenceNotif notif = n.ToObject<SingleAbsenceNotif>();
                                absence.Add(notif);
                                if (notif.unseen == "1") unread.Add(notif.absence_id + "|" + notif.notification_id + "|" + notif.naturecolor);
                            }
                            app.Properties["getNotifByAbs"] = JsonConvert.SerializeObject(unread.ToArray());
                        }
                        if (types.Contains("OTHERS"))
                        {
                            evenement.Clear();
                            foreach (JToken n in data["OTHERS"])
                            {
                                SingleEvenementNotif notif = n.ToObject<SingleEvenementNotif>();
                                notif.eventdate = DateTime.ParseExact((string)n["creation_date"], "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                                evenement.Add(notif);
                            }
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Platforms where connectivity cannot be detected count as online, so the network request
        /// is still attempted there.
        /// </summary>
        public bool DoIHaveInternet()
        {
            if (!Plugin.Connectivity.CrossConnectivity.IsSupported)
                return true;

            return Plugin.Connectivity.CrossConnectivity.Current.IsConnected;
        }



    }
}
