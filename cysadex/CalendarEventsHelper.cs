/*
 * Builds the app's calendar event lists from two sources kept in the application's persisted
 * properties. The first is a JSON timetable under "data", which can be refreshed first by a
 * three-step web-service login. The second is an iCal feed under "link", whose raw text is cached
 * under "icalresult". GenerateEvents turns each source entry into two parallel objects: a
 * LessonEvent, added to the returned list, and a MyWeekViewEvent, added to the shared static
 * wevents list. Colours come from per-type property keys, and per-event notification colours come
 * from the "getNotifByAgen" property. When both lists are built, it broadcasts two messages so
 * listeners can stop a loader and refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Graphics;
using Com.Taltetix.Weekview;
using Com.Telerik.Widget.Calendar.Events;
using Ical.Net;
using Ical.Net.Evaluation;
using Java.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Connectivity;
using Xamarin.Forms;
using Calendar = Java.Util.Calendar;
using Color = Android.Graphics.Color;
using Event = Com.Telerik.Widget.Calendar.Events.Event;

namespace cysadex
{
    /// <summary>
    /// Holds static helpers only; its state lives in wevents and in the application's Properties
    /// dictionary.
    /// </summary>
    public class CalendarEventsHelper
    {
        /// <summary>
        /// Week-view counterpart of the list GenerateEvents returns. It is replaced with a new list
        /// at the start of each call and filled in the same loops, so readers see only the latest
        /// build.
        /// </summary>
        public static IList<WeekViewEvent> wevents = new List<WeekViewEvent>();

        /// <summary>
        /// Returns the merged event list sorted by start time. With update true, saved credentials
        /// and a connection, it first blocks on a fresh login, so the "data" read below is the
        /// newly fetched one. Without "data" or "link"/"icalresult" the result is empty, but the
        /// two messages are still sent.
        /// </summary>
        public static List<Event> GenerateEvents(bool update = false)
        {
            List<Event> listeEvent = new List<Event>();
            wevents = new List<WeekViewEvent>();
            wevents.Clear();
            var app = Xamarin.Forms.Application.Current as App;

            // All four conditions must hold. When offline, or when update is false, the cached
            // "data" is used as is.
            if (app.Properties.ContainsKey("identifiant") && app.Properties.ContainsKey("password") && CalendarEventsHelper.DoIHaveInternet() && update)
            {
                // The 0/1 result is not checked, so a failed login leaves the previous "data" in
                // place and the cached events are still built.
                var login = ConextionwebserviceAsync(app.Properties["identifiant"].ToString(), app.Properties["password"].ToString()).Result;
            }

            if (app.Properties.ContainsKey("data"))
            {
                JObject jo = JObject.Parse(app.Properties["data"].ToString());
                // Expects an "events" array; each element must supply every field read below by
                // name.
                JArray value = (JArray)jo["events"];
                List<string> notifications = new List<string>();

                // This property holds a JSON array of strings, each split on '|' below; the text
                // "[]" means there are none and is skipped.
                if (app.Properties.ContainsKey("getNotifByAgen") && app.Properties["getNotifByAgen"] != null)
                {
                    string resultnotif = (string)app.Properties["getNotifByAgen"];
                    if (resultnotif != "[]")
                    {
                        JContainer JResult = (JArray)JsonConvert.DeserializeObject(resultnotif);
                        notifications.AddRange(JResult.ToObject<List<string>>());
                    }
                }

                for (int i = 0; i < value.Count; i++)
                {
                    // Times come as text in the fixed pattern yyyyMMddTHHmmss, where T is a
                    // literal. Any other shape makes ParseExact throw and ends the whole build.
                    DateTime dbeg = DateTime.ParseExact(value[i]["date_start"].ToString(), "yyyyMMddTHHmmss", System.Globalization.CultureInfo.InvariantCulture);
                    DateTime dend = DateTime.ParseExact(value[i]["date_end"].ToString(), "yyyyMMddTHHmmss", System.Globalization.CultureInfo.InvariantCulture);
                    var color = Color.Green;
                    // Colours are looked up by the type upper-cased and trimmed, so a type " cours
                    // " reads key "COURS". Unknown types fall back to the "Autre" colour, which is
                    // seeded into the properties the first time it is needed.
                    if (app.Properties.ContainsKey(value[i]["type"].ToString().ToUpper().Trim()))
                    {
                        color = Color.ParseColor(app.Properties[value[i]["type"].ToString().ToUpper().Trim()].ToString());
                    }
                    else
                    {
                        if (!app.Properties.ContainsKey("Autre"))
                            app.Properties["Autre"] = "#6ef164";
                        color = Color.ParseColor(app.Properties["Autre"].ToString());
                    }

                    string notifin = "";

                    if (notifications.Count() > 0)
                    {
                        // A notification entry has the form event_id|notification_id|colour, and
                        // the first entry whose first field equals this event's id wins. For
                        // example, "42|7|#FF0000" for event 42 gives notid "7" and colour
                        // "#FF0000".
                        notifin = notifications.FirstOrDefault(stringToCheck => stringToCheck.Split('|')[0] == value[i]["event_id"].ToString());
                    }

                    // The default has alpha 00 in #AARRGGBB form, so an event without a
                    // notification gets a fully transparent item colour.
                    string notifColor = "#00FFFFFF";
                    string notid = "";

                    // FirstOrDefault yields null when nothing matches, hence both checks. A
                    // matching entry must carry at least three '|' fields for the indexes below.
                    if ((notifin != null) && (notifin != ""))
                    {
                        string[] words = notifin.Split('|');
                        notifColor = words[2];
                        notid = words[1];
                    }

                    // Entries whose "descrption" value is exactly one space are left out of both
                    // lists.
                    if ((value[i]["descrption"]).ToString() != " ")
                    {
                        // A notification colour stored as the word "Transparent" is swapped for
                        // the transparent hex code before it is parsed.
                        if (notifColor == "Transparent")
                            notifColor = "#00FFFFFF";

                        // Both ends are turned into Java calendars because the event classes take
                        // epoch milliseconds or Calendar objects rather than DateTime.
                        var startCal = CalendarEventsHelper.ConvertToCalendar(dbeg);
                        long start = startCal.TimeInMillis;

                        var endCal = CalendarEventsHelper.ConvertToCalendar(dend);
                        long end = endCal.TimeInMillis;

                        var simpleDateTime = new Java.Text.SimpleDateFormat("HH:mm");

                        // The month-list event gets the type colour as its lead colour and the
                        // notification colour as its item background, and keeps both ids.
                        LessonEvent levent = new LessonEvent(start, end, ((value[i]["descrption"]).ToString()),
                                                  color,
                                                  Color.ParseColor(notifColor),
                                                  false,
                                                  value[i]["salle"].ToString(),
                                                  value[i]["professeur"].ToString(),
                                                  value[i]["module"].ToString(),
                                                  value[i]["groupe_de_classe"].ToString(),
                                                  value[i]["type"].ToString(),
                                                  value[i]["remarque"].ToString(),
                                                  value[i]["live"].ToString(),
                                                  event_id: value[i]["event_id"].ToString(),
                                                  notification_id: notid
                                                  );
                        listeEvent.Add(levent);

                        // The week-view title packs the times, description, module and room into
                        // one string, e.g. "08:30 - 10:00 - <description> - <module> - Salle :
                        // <room>". Both colour slots get the type colour, so the notification
                        // colour is not used here.
                        MyWeekViewEvent mainEvent = new MyWeekViewEvent(1, simpleDateTime.Format(startCal.Time) + " - " + (simpleDateTime.Format(endCal.Time) + " - " + (value[i]["descrption"]).ToString() + " - " + value[i]["module"].ToString() + " - Salle : " + value[i]["salle"].ToString()) , startCal, endCal,
                                                        color,
                                                        color,
                                                        false,
                                                        value[i]["salle"].ToString(),
                                                        value[i]["professeur"].ToString(),
                                                        value[i]["module"].ToString(),
                                                        value[i]["groupe_de_classe"].ToString(),
                                                        value[i]["type"].ToString(),
                                                        value[i]["remarque"].ToString(),
                                                        value[i]["live"].ToString(),
                                                        event_id: value[i]["event_id"].ToString(),
                                                        notification_id: notid
                                                        );
                        // MainTitle keeps the bare description apart from the composed title.
                        mainEvent.MainTitle = (value[i]["descrption"]).ToString();
                        mainEvent.AllDay = false;

                        wevents.Add(mainEvent);
                    }
                }
            }

            // The feed is read only when a link and a cached copy are both present. If either is
            // missing, no iCal events are added.
            if (app.Properties.ContainsKey("link") && app.Properties.ContainsKey("icalresult") && app.Properties["icalresult"] != null)
            {
                Color leadcolor;
                // iCal entries carry no type, so all of them use the "Autre" colour, or green if
                // that key was never seeded.
                if (app.Properties.ContainsKey("Autre"))
                {
                    leadcolor = Color.ParseColor(app.Properties["Autre"].ToString());
                }
                else
                {
                    leadcolor = Color.Green;
                }

                CalendarCollection iCalCalendar = new CalendarCollection();

                // Online, a fresh download is tried, and it also refreshes the cache. Any failure
                // there (a bad URL, an HTTP error or a parse error) falls back to the cached text.
                // Offline, the cache is used directly.
                if (CalendarEventsHelper.DoIHaveInternet())
                {
                    try
                    {
                        iCalCalendar = CalendarEventsHelper.LoadFromUri(new System.Uri(app.Properties["link"].ToString()));
                    }
                    catch (Exception)
                    {
                        iCalCalendar = CalendarCollection.Load(new StringReader(app.Properties["icalresult"].ToString()));
                    }
                }
                else
                {
                    iCalCalendar = CalendarCollection.Load(new StringReader(app.Properties["icalresult"].ToString()));
                }

                // Only the first calendar in the collection is rendered; First throws if the text
                // held none.
                Ical.Net.Calendar calendarToRender = iCalCalendar.First();

                if (calendarToRender.Events.Count() > 0)
                {
                    foreach (var evt in calendarToRender.Events)
                    {
                        DateTime start = DateTime.Today;
                        DateTime end = DateTime.Today;

                        // Start and end are normalised through UTC to device-local time, so the
                        // hour filter below uses the local clock.
                        start = evt.Start.AsUtc.ToLocalTime();
                        end = evt.End.AsUtc.ToLocalTime();

                        string summary = "-";
                        // Events without a summary are titled "-".
                        if (evt.Summary == null)
                        {
                            summary = "-";
                        }
                        else
                        {
                            summary = evt.Summary;
                        }

                        // Only events starting from 07:00 up to 20:59 local time are kept; all
                        // others appear in neither list.
                        if (start.Hour >= 7 && start.Hour < 21)
                        {
                            var Actcalendar = CalendarEventsHelper.ConvertToCalendar(start);
                            // GetTime writes back the hour and minute the calendar already holds
                            // from the same DateTime, so it returns that instant in epoch
                            // milliseconds.
                            long startTime = CalendarEventsHelper.GetTime(Actcalendar, start.Hour, start.Minute);

                            var Actcalendar2 = CalendarEventsHelper.ConvertToCalendar(end);
                            long endTime = CalendarEventsHelper.GetTime(Actcalendar2, end.Hour, end.Minute);

                            LessonEvent levent = new LessonEvent(p1: startTime, p2: endTime, Title: summary,
                                                      leadColor: leadcolor,
                                                      itemColor: leadcolor,
                                                      isEventAllDay: evt.IsAllDay,
                                                      salle: "",
                                                      professeur: "",
                                                      lemodule: "",
                                                      groupe_de_classe: "",
                                                      letype: "",
                                                      remarque: "",
                                                      live: "",
                                                      event_id: ""
                                                      );

                            // The flag is set after construction because the constructor call
                            // leaves isIcal at its default of false.
                            levent.isIcal = true;

                            // The week-view copy reuses the same Calendar objects that produced
                            // the millisecond times above.
                            MyWeekViewEvent myevent = new MyWeekViewEvent(1, summary, Actcalendar, Actcalendar2, leadcolor, leadcolor, false,
                                                            "",
                                                            "",
                                                            "",
                                                            "",
                                                            "",
                                                            "",
                                                            "",
                                                            event_id: ""
                                                            );
                            myevent.AllDay = evt.IsAllDay;
                            myevent.isIcal = true;

                            wevents.Add(myevent);
                            listeEvent.Add(levent);
                        }
                    }
                }
            }

            // Sent only after both lists are complete, with the application as sender, so
            // subscribers can hide the loader and reload.
            MessagingCenter.Send(Xamarin.Forms.Application.Current, "IStopLoader", true);
            MessagingCenter.Send(Xamarin.Forms.Application.Current, "INotifyChanges", true);

            // Sorted by StartDate in epoch milliseconds. wevents stays in source order, with JSON
            // entries first and iCal entries after them.
            return listeEvent.OrderBy(x => x.StartDate).ToList();
        }
        
        /// <summary>
        /// Copies the DateTime fields into a fresh Calendar. The month is reduced by one because
        /// Java months count from zero, so March (3) becomes 2. Calendar.Instance uses the device
        /// zone, so the fields are read as local time.
        /// </summary>
        public static Java.Util.Calendar ConvertToCalendar(DateTime date)
        {
            Java.Util.Calendar calendar = Java.Util.Calendar.Instance;
            calendar.Set(date.Year, date.Month - 1, date.Day, date.Hour,
                    date.Minute, date.Second);
            return calendar;
        }

        /// <summary>
        /// Overwrites hour and minute in place on the given calendar, so the caller's object
        /// changes too, then returns its epoch milliseconds.
        /// </summary>
        public static long GetTime(Calendar calendar, int hour, int minute)
        {
            calendar.Set(CalendarField.HourOfDay, hour);
            calendar.Set(CalendarField.Minute, minute);
            return calendar.TimeInMillis;
        }

        /// <summary>
        /// Reports connected when the connectivity plugin is unsupported, so callers then attempt
        /// network work and rely on their own exception handling.
        /// </summary>
        public static bool DoIHaveInternet()
        {
            if (!CrossConnectivity.IsSupported) return true;

            return CrossConnectivity.Current.IsConnected;
        }

        /// <summary>
        /// Downloads the feed synchronously by blocking on the tasks, and a non-success status
        /// throws before anything is cached. On success the raw text is saved as "icalresult"
        /// before parsing, so text that then fails to parse still replaces the cache.
        /// </summary>
        public static CalendarCollection LoadFromUri(Uri uri)
        {
            using (var handler = new HttpClient())
            {
                using (var httpResponseMessage = handler.GetAsync(uri).Result)
                {
                    httpResponseMessage.EnsureSuccessStatusCode();
                    string result = httpResponseMessage.Content.ReadAsStringAsync().Result;
                    var app = Xamarin.Forms.Application.Current as App;
                    app.Properties["icalresult"] = result;
                    return CalendarCollection.Load(new StringReader(result));
                }
            }
        }

        /// <summary>
        /// Logs in through three GET requests made in order: parameters, authentication, then the
        /// student record, each later URL using the year from the first. Returns 1 only when all
        /// three pass, and 0 when the year is empty, the answer is not "y", or any step throws.
        /// Credentials are saved before any request, so they persist even when the login fails.
        /// </summary>
        public static async Task<int> ConextionwebserviceAsync(string identifiant, string password)
        {
            try
            {
                var app = Xamarin.Forms.Application.Current as App;
                app.Properties["identifiant"] = identifiant;
                app.Properties["password"] = password;

                CredentialCache credenticals = new CredentialCache();
                // Digest credentials for the service account are bound to the endpoint URI.
                // Because the endpoint string is concatenated directly with the paths below, it
                // must end with a slash.
                credenticals.Add(new Uri(app.Properties["endPoint"].ToString()), "Digest", new NetworkCredential(app.Properties["endPoint_user"].ToString(), app.Properties["endPoint_pwd"].ToString()));
                HttpClientHandler wrh = new HttpClientHandler();
                wrh.Credentials = credenticals;
                using (var httpClient = new HttpClient(wrh))
                {
                    var httpResponseMessage = httpClient.GetAsync(new Uri(app.Properties["endPoint"].ToString()+ "isa_student/list_parameters/param")).Result;
                    httpResponseMessage.EnsureSuccessStatusCode();

                    string result = await httpResponseMessage.Content.ReadAsStringAsync();
                    Newtonsoft.Json.Linq.JObject o = Newtonsoft.Json.Linq.JObject.Parse(result);
                    // Both later URLs need the current year; without it the method returns 0
                    // before authenticating.
                    var responsevalue = (string)o["data"]["annee_courante"];

                    if (string.IsNullOrEmpty(responsevalue))
                    {
                        return 0;
                    }

                    var theyear = responsevalue;
                    app.Properties["theyear"] = theyear;
                    // The three link properties are stored as returned, and become null when that
                    // key is absent inside LIST_FAVORIS.
                    app.Properties["facebook"] = (string)o["data"]["LIST_FAVORIS"]["FaceBook"];
                    app.Properties["twitter"] = (string)o["data"]["LIST_FAVORIS"]["Twitter"];
                    app.Properties["linkedin"] = (string)o["data"]["LIST_FAVORIS"]["LinkedIn"];

                    //AUTHENTIFICATION
                    httpResponseMessage = httpClient.GetAsync(new Uri(app.Properties["endPoint"].ToString() + "isa_student/auth_student/" + theyear + "/?login=" + Uri.EscapeDataString(identifiant ?? "") + "&password=" + Uri.EscapeDataString(password ?? ""))).Result;
                    httpResponseMessage.EnsureSuccessStatusCode();
                    result = await httpResponseMessage.Content.ReadAsStringAsync();
                    o = Newtonsoft.Json.Linq.JObject.Parse(result);
                    responsevalue = (string)o["data"]["response"];

                    // Only the exact answer "y" counts as success.
                    if (responsevalue == "y")
                    {
                        // The key name comes from the "ETUD__LOGIN" property and is inserted as
                        // stored; only the login value is escaped.
                        httpResponseMessage = httpClient.GetAsync(new Uri(app.Properties["endPoint"].ToString() + "isa_student/student/" + theyear + "/?login_ldap_key_name=" + app.Properties["ETUD__LOGIN"].ToString() + "&login_ldap_key_value=" + Uri.EscapeDataString(identifiant ?? "") + "&email_key_name=EMAIL ECOLE&photo_key_name=PHOTO&cellular_key_name=PORTABLE")).Result;
                        httpResponseMessage.EnsureSuccessStatusCode();
                        result = await httpResponseMessage.Content.ReadAsStringAsync();
                        o = Newtonsoft.Json.Linq.JObject.Parse(result);
                        responsevalue = (string)o["data"]["mail"];

                        app.Properties["mail"] = responsevalue;
                        app.Properties["profile"] = (string)o["data"]["name"] + " " + (string)o["data"]["surname"];

                        // The whole data object is cached as "data", whose "events" array
                        // GenerateEvents reads. An answer of "[]" leaves the previous cache
                        // untouched.
                        responsevalue = o["data"].ToString();
                        if (responsevalue != "[]")
                            app.Properties["data"] = responsevalue;
                    }
                    else
                        return 0;
                }                        
            }
            catch (Exception)
            {
                return 0;
            }

            return 1;
        }
    }

    /// <summary>
    /// Month-list event that carries the timetable fields; its start and end are epoch milliseconds
    /// passed to the base constructor with the title.
    /// </summary>
    public class LessonEvent : Com.Telerik.Widget.Calendar.Events.Event
    {
        public String notification_id { get; set; }
        public String event_id { get; set; }

        public LessonEvent(long p1, long p2, String Title, Color leadColor, Color itemColor, bool isEventAllDay = false,
                           string salle = "",
                           string professeur = "",
                           string lemodule = "",
                           string groupe_de_classe = "",
                           string letype = "",
                           string remarque = "",
                           string live = "",
                           string grouping = "",
                           string groupingTitle = "",
                           int iD = 0,
                           bool isIcal = false,
                           string event_id = "",
                           string notification_id = "") : base(Title, p1, p2)
        {
            // The Color property and the integer EventColor both come from the lead colour, and
            // AllDay and IsEventAllDay are set together.
            this.Color = leadColor;
            this.IsEventAllDay = isEventAllDay;
            this.AllDay = isEventAllDay;
            this.ItemBackgroundColor = itemColor;
            this.LeadBorderColor = leadColor;
            this.EventColor = (int)leadColor;
            this.Salle = salle;
            this.Professeur = professeur;
            this.LeModule = lemodule;
            this.Groupe_de_classe = groupe_de_classe;
            this.LeType = letype;
            this.Remarque = remarque;
            this.Live = live;
            this.Grouping = grouping;
            this.GroupingTitle = groupingTitle;
            this.ID = iD;
            this.isIcal = isIcal;
            this.isEmpty = isEmpty;
            this.event_id = event_id;
            this.notification_id = notification_id;

            // StartDate and EndDate are read back from the base to build Details in the device
            // zone, e.g. "08:30 - 10:00 - <module> - Salle : <room>".
            Calendar calendarBeg = Calendar.Instance;
            calendarBeg.TimeInMillis = StartDate;

            Calendar calendarEnd = Calendar.Instance;
            calendarEnd.TimeInMillis = EndDate;
            var simpleDateTime = new Java.Text.SimpleDateFormat("HH:mm");

            Details = simpleDateTime.Format(calendarBeg.Time) + " - " + (simpleDateTime.Format(calendarEnd.Time) + " - " + LeModule + " - Salle : " + Salle);
        }

        public Color itemBackgroundColor { get; set; }
        /// <summary>
        /// Backed by the public itemBackgroundColor property, and the setter writes only when the
        /// value differs, so both names read the same colour.
        /// </summary>
        public Color ItemBackgroundColor
        {
            get => itemBackgroundColor;
            set
            {
                if (itemBackgroundColor != value)
                {
                    itemBackgroundColor = value;
                }
            }
        }

        public string AllDayString { get; }
        public Color Color { get; set; }
        public bool IsAllDay { get; set; }
        public bool IsEventAllDay { get; set; }
        public Color LeadBorderColor { get; set; }
        public string Salle { get; set; }
        public string Professeur { get; set; }
        public string LeModule { get; set; }
        public string Groupe_de_classe { get; set; }
        public string LeType { get; set; }
        public string Remarque { get; set; }
        public string Live { get; set; }
        public string Grouping { get; set; }
        public string GroupingTitle { get; set; }
        public int ID { get; set; }
        public bool isIcal { get; set; }
        public bool isEmpty { get; set; }
    }

    /// <summary>
    /// Week-view event with the same extra fields as LessonEvent. p0 is the id, and p2 and p3 are
    /// the start and end calendars given to the base.
    /// </summary>
    public class MyWeekViewEvent : WeekViewEvent
    {
        public MyWeekViewEvent(long p0, string title, Java.Util.Calendar p2, Java.Util.Calendar p3, Color leadColor, Color itemColor, bool isEventAllDay = false,
                           string salle = "",
                           string professeur = "",
                           string lemodule = "",
                           string groupe_de_classe = "",
                           string letype = "",
                           string remarque = "",
                           string live = "",
                           string grouping = "",
                           string groupingTitle = "",
                           int iD = 0,
                           bool isIcal = false,
                           string event_id = "",
                           string notification_id = "") : base(p0, title, p2, p3)
        {
            // The view's Color is the lead colour as an integer; itemColor only fills
            // ItemBackgroundColor.
            this.Color = (int)leadColor;
            this.IsEventAllDay = isEventAllDay;
            this.ItemBackgroundColor = itemColor;
            this.LeadBorderColor = leadColor;
            this.Salle = salle;
            this.Professeur = professeur;
            this.LeModule = lemodule;
            this.Groupe_de_classe = groupe_de_classe;
            this.LeType = letype;
            this.Remarque = remarque;
            this.Live = live;
            this.Grouping = grouping;
            this.GroupingTitle = groupingTitle;
            this.ID = iD;
            this.isIcal = isIcal;
            this.isEmpty = isEmpty;
            this.event_id = event_id;
            this.notification_id = notification_id;
            // Title is assigned last, after the base constructor has also received it.
            this.Title = title;
        }

        public String notification_id { get; set; }
        public String event_id { get; set; }
        public string MainTitle { get; set; }

        public Color itemBackgroundColor { get; set; }
        public Color ItemBackgroundColor
        {
            get => itemBackgroundColor;
            set
            {
                if (itemBackgroundColor != value)
                {
                    itemBackgroundColor = value;
                }
            }
        }

        public string AllDayString { get; }
        public bool IsAllDay { get; set; }
        public bool IsEventAllDay { get; set; }
        public Color LeadBorderColor { get; set; }
        public string Title { get; set; }
        public string Salle { get; set; }
        public string Professeur { get; set; }
        public string LeModule { get; set; }
        public string Groupe_de_classe { get; set; }
        public string LeType { get; set; }
        public string Remarque { get; set; }
        public string Live { get; set; }
        public string Grouping { get; set; }
        public string GroupingTitle { get; set; }
        public int ID { get; set; }
        public bool isIcal { get; set; }
        public bool isEmpty { get; set; }
    }
}
