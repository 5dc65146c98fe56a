using System;
using System.Collections.Generic;
using System.Globalization;
using Acr.UserDialogs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SignaturePad.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.Linq;
using Plugin.Connectivity;
using Microcharts;
using SkiaSharp;

namespace cysadex{
    public partial class planningView : RelativeLayout
    {
        /// <summary>
        /// Builds one carousel page and one header per week from the stored "data" JSON, then opens
        /// the carousel on the selected day's week or, failing that, on today's week.
        /// </summary>
        public planningView()
        {
            InitializeComponent();
            // Maps a week key such as "2024-07" to the carousel index of its page, so a date can
            // be turned into a page position.
            dictionary = new Dictionary<string, int>();
            App app = Application.Current as App;
            // Index the next week page will get in the carousel; it must advance in step with
            // MyDataSource.Add so the dictionary points at the right page.
            int calandcounter = 0;
            // Without stored data no pages are built and the carousel data lists are left
            // unassigned, but the position handler and binding context below are still set up.
            if (app.Properties.ContainsKey("data") && app.Properties["data"] != null)
            {
                JObject o = JObject.Parse(app.Properties["data"].ToString());
                // Events are grouped by walking them in order, so each "semaine" value must form
                // one unbroken run; a week that reappears later would hit Dictionary.Add a second
                // time and throw.
                JArray arr = (JArray)o["events"];
                MyDataSource = new List<CarouselData>();
                weekviewheaderList = new List<weekviewheader>();
                var listratrapage = new CarouselData(base.Navigation);
                var headerlisdi = new weekviewheader();
                ColorTypeConverter converter = new Xamarin.Forms.ColorTypeConverter();
                // Marks the first change of week. By then the first page already has its dates and
                // dictionary entry from the i == 0 block, so it only needs to be pushed to the
                // lists.
                bool firsttime = true;
                for (int i = 0; i < arr.Count; i++)
                {
                    if (i > 0 )
                    {
                        // A week boundary is detected by comparing with the previous event, so the
                        // page for week N is closed when the first event of week N+1 is met.
                        if (arr[i]["semaine"].ToString() != arr[i - 1]["semaine"].ToString())
                        {
                            if (firsttime)
                            {
                                // The first page is added as it stands. calandcounter was already
                                // moved to 1 at i == 0, so it is not advanced here.
                                MyDataSource.Add(listratrapage);
                                weekviewheaderList.Add(headerlisdi);
                                listratrapage = new CarouselData(base.Navigation);
                                headerlisdi = new weekviewheader();
                            }
                            else
                            {
                                // The week key is "year-week". Both parts go through Int32.Parse,
                                // which throws FormatException if either part is not a number.
                                string[] word = arr[i-1]["semaine"].ToString().Split('-');
                                DateTime newDate = FirstDateOfWeekISO8601(Int32.Parse(word[0]), Int32.Parse(word[1]));
                                listratrapage.dateS = newDate.ToString("dd/MM/yyyy");
                                listratrapage.dateE = newDate.AddDays(6).ToString("dd/MM/yyyy");
                                // Each day label is the day of the month as two digits, so a week
                                // may read 29, 30, 31, 01, 02, 03, 04 when it crosses a month.
                                listratrapage.firstday = (newDate.Day).ToString("D2");
                                listratrapage.secondday = (newDate.AddDays(1).Day).ToString("D2");
                                listratrapage.thirdday = (newDate.AddDays(2).Day).ToString("D2");
                                listratrapage.fourthday = (newDate.AddDays(3).Day).ToString("D2");
                                listratrapage.fifthday = (newDate.AddDays(4).Day).ToString("D2");
                                listratrapage.sixthday = (newDate.AddDays(5).Day).ToString("D2");
                                listratrapage.seventhday = (newDate.AddDays(6).Day).ToString("D2");
                                headerlisdi.dateS = newDate.ToString("dd/MM/yyyy");
                                headerlisdi.dateE = newDate.AddDays(6).ToString("dd/MM/yyyy");
                                headerlisdi.firstday = (newDate.Day).ToString("D2");
                                headerlisdi.secondday = (newDate.AddDays(1).Day).ToString("D2");
                                headerlisdi.thirdday = (newDate.AddDays(2).Day).ToString("D2");
                                headerlisdi.fourthday = (newDate.AddDays(3).Day).ToString("D2");
                                headerlisdi.fifthday = (newDate.AddDays(4).Day).ToString("D2");
                                headerlisdi.sixthday = (newDate.AddDays(5).Day).ToString("D2");
                                headerlisdi.seventhday = (newDate.AddDays(6).Day).ToString("D2");
                                headerlisdi.weekname = arr[i - 1]["semaine"].ToString();
                                // The entry is written before the counter moves on, so the closed
                                // page keeps the index it will have in MyDataSource.
                                dictionary.Add(arr[i - 1]["semaine"].ToString(), calandcounter);
                                listratrapage.weekname = arr[i - 1]["semaine"].ToString();
                                MyDataSource.Add(listratrapage);
                                weekviewheaderList.Add(headerlisdi);
                                // Fresh objects for the next week. The old ones now belong to the
                                // lists and must not be written to again.
                                listratrapage = new CarouselData(base.Navigation);
                                headerlisdi = new weekviewheader();
                                calandcounter = calandcounter + 1;
                            }
                            firsttime = false;
                        }
                    }  
                    // The first event opens the first page and registers its week at index 0. The
                    // boundary branch above never runs for i == 0, so this is the only place that
                    // happens.
                    if (i == 0)
                    {
                        listratrapage = new CarouselData(base.Navigation);
                        headerlisdi = new weekviewheader();
                        listratrapage.Name = arr[i]["semaine"].ToString();
                        string[] word = arr[i]["semaine"].ToString().Split('-');
                        DateTime newDate = FirstDateOfWeekISO8601(Int32.Parse(word[0]), Int32.Parse(word[1]));
                        listratrapage.dateS = newDate.ToString("dd/MM/yyyy");
                        listratrapage.dateE = newDate.AddDays(6).ToString("dd/MM/yyyy");
                        listratrapage.firstday = (newDate.Day).ToString("D2");
                        listratrapage.secondday = (newDate.AddDays(1).Day).ToString("D2");
                        listratrapage.thirdday = (newDate.AddDays(2).Day).ToString("D2");
                        listratrapage.fourthday = (newDate.AddDays(3).Day).ToString("D2");
                        listratrapage.fifthday = (newDate.AddDays(4).Day).ToString("D2");
                        listratrapage.sixthday = (newDate.AddDays(5).Day).ToString("D2");
                        listratrapage.seventhday = (newDate.AddDays(6).Day).ToString("D2");
                        listratrapage.weekname = arr[i]["semaine"].ToString();
                        headerlisdi.dateS = newDate.ToString("dd/MM/yyyy");
                        headerlisdi.dateE = newDate.AddDays(6).ToString("dd/MM/yyyy");
                        headerlisdi.firstday = (newDate.Day).ToString("D2");
                        headerlisdi.secondday = (newDate.AddDays(1).Day).ToString("D2");
                        headerlisdi.thirdday = (newDate.AddDays(2).Day).ToString("D2");
                        headerlisdi.fourthday = (newDate.AddDays(3).Day).ToString("D2");
                        headerlisdi.fifthday = (newDate.AddDays(4).Day).ToString("D2");
                        headerlisdi.sixthday = (newDate.AddDays(5).Day).ToString("D2");
                        headerlisdi.seventhday = (newDate.AddDays(6).Day).ToString("D2");
                        headerlisdi.weekname = arr[i]["semaine"].ToString();
                        dictionary.Add(arr[i]["semaine"].ToString(), calandcounter);
                        calandcounter = calandcounter + 1;
                    }
                    // Times must match "yyyyMMddTHHmmss" exactly, for example "20240212T083000".
                    // ParseExact throws on any other shape, and that ends the whole build.
                    DateTime dss = DateTime.ParseExact(arr[i]["date_start"].ToString(), "yyyyMMddTHHmmss", CultureInfo.InvariantCulture);
                    DateTime de = DateTime.ParseExact(arr[i]["date_end"].ToString(), "yyyyMMddTHHmmss", CultureInfo.InvariantCulture);
                    // Drawing height of one hour. Heights and offsets below are hours or fractions
                    // of an hour times this value.
                    double Cm = 31.42;
                    // Example: a 1 h 30 lesson gives 1.5 * 31.42 = 47.13.
                    double time = (de - dss).TotalHours * Cm;
                    // The start hour picks which hourly slot, 7 to 20, the lesson goes into. The
                    // minutes only shift it inside that slot.
                    string Hour = dss.ToString("HH", CultureInfo.CurrentCulture);
                    string Minute = dss.ToString("mm", CultureInfo.CurrentCulture);
                    string text = dss.ToString("HH:mm", CultureInfo.CurrentCulture)+"-"+de.ToString("HH:mm", CultureInfo.CurrentCulture);
                    int H = Int32.Parse(Hour);
                    double M = Double.Parse(Minute);
                    // Offset from the top of the hour slot, for example 30 minutes gives 0.5 *
                    // 31.42 = 15.71. Minutes run from 0 to 59, so this stays between 0 and about
                    // 30.9.
                    double MT = M / 60 * Cm;        
                    Color color;
                    // Colours are looked up in app properties under the lesson type, upper-cased
                    // and trimmed, so "cours " and "COURS" share one entry. The stored value must
                    // be a string the Xamarin.Forms colour converter understands, or
                    // ConvertFromInvariantString throws.
                    if (app.Properties.ContainsKey(arr[i]["type"].ToString().ToUpper().Trim()))
                    {
                        color = (Color)converter.ConvertFromInvariantString(app.Properties[arr[i]["type"].ToString().ToUpper().Trim()].ToString());
                    }
                    else
                    {
                        // Lesson types with no stored colour are drawn green.
                        color = Color.Green;
                    }
                    Rectangle rect;
                   if (MT >= 0)
                    {
                        // The rectangle is 40 wide. It starts MT below the top of the hour slot
                        // and is as tall as the lesson.
                        rect= new Rectangle(0, MT, 40, time);
                    }
                    else
                    {
                        rect = new Rectangle(0, 0, 40, time);
                    }
                    // Span rule on whole hours h = floor(duration): below 1 gives 1, exactly 1
                    // gives 2, otherwise 2h.
                    double diffTime = (de - dss).TotalHours;
                    int span = 1;
                    int ButtonPosition = Convert.ToInt32(Math.Floor(diffTime));
                    if (ButtonPosition < 1)
                    {
                        ButtonPosition = 1;
                    }
                    else if (ButtonPosition == 1)
                    {
                        ButtonPosition = 2;
                    }
                    else
                    {
                        ButtonPosition = ButtonPosition * 2;
                    }
                    // A lesson of at least one hour that starts off the hour gets 2 more.
                    // Examples: 45 min gives 1; 8:00-9:00 gives 2; 8:30-10:00 gives 2 + 2 = 4;
                    // 9:15-12:15 gives 6 + 2 = 8.
                    if (M > 0 && Convert.ToInt32(Math.Floor(diffTime)) > 0)
                    {
                        span = ButtonPosition + 2;
                    } else
                    {
                        span = ButtonPosition;
                    }
                    // "descrption" is the key as it appears in the event JSON; changing its
                    // spelling here would make the lookup return null and ToString would throw.
                    listratrapage.Name = arr[i]["descrption"].ToString();
                    DateTime ds = DateTime.ParseExact(arr[i]["date_start"].ToString(), "yyyyMMddTHHmmss", CultureInfo.InvariantCulture);
                    DateTime e = DateTime.ParseExact(arr[i]["date_end"].ToString(), "yyyyMMddTHHmmss", CultureInfo.InvariantCulture);
                    // The event's index i is passed into the appointment, tying it back to its
                    // place in the events array.
                    Appointment ap = new Appointment(ds, e, arr[i]["descrption"].ToString(), color, Color.White, false, arr[i]["salle"].ToString(), arr[i]["professeur"].ToString(), arr[i]["module"].ToString(), arr[i]["groupe_de_classe"].ToString(), arr[i]["type"].ToString(), arr[i]["remarque"].ToString(), arr[i]["live"].ToString(),"","",i,false,"","");
                    // Days are matched on the French names in "jours". Sunday and any other value
                    // get no slot, so such events never show, though they still close weeks and
                    // register keys.
                    if (arr[i]["jours"].ToString() == "Lundi")
                    {
                        // Each day has one set of fields per start hour, 7 to 20. Lessons starting
                        // before 7 or after 20 are dropped, and a later lesson with the same day
                        // and start hour overwrites the earlier one.
                        if (H == 7)
                        {
                            listratrapage.heightL7 = time;
                            listratrapage.spanheightL7 = span;
                            listratrapage.apheightL7 = ap;
                            // The label reads "HH:mm-HH:mm - teacher - room - description".
                            listratrapage.nameheightL7 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightL7 = color;
                            listratrapage.xheightL7 = rect;
                        }
                        else if (H == 8)
                        {
                            listratrapage.heightL8 = time;
                            listratrapage.spanheightL8 = span;
                            listratrapage.apheightL8 = ap;
                            listratrapage.nameheightL8 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightL8 = color;
                            listratrapage.xheightL8 = rect;
                        }
                        else if (H == 9)
                        {
                            listratrapage.heightL9 = time;
                            listratrapage.spanheightL9 = span;
                            listratrapage.apheightL9 = ap;
                            listratrapage.nameheightL9 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightL9 = color;
                            listratrapage.xheightL9 = rect;
                        }
                        else if (H == 10)
                        {
                            listratrapage.heightL10 = time;
                            listratrapage.spanheightL10 = span;
                            listratrapage.apheightL10 = ap;
                            listratrapage.nameheightL10 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightL10 = color;
                            listratrapage.xheightL10 = rect;
                        }
                        else if (H == 11)
                        {
                            listratrapage.heightL11 = time;
                            listratrapage.spanheightL11 = span;
                            listratrapage.apheightL11 = ap;
                            listratrapage.nameheightL11 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightL11 = color;
                            listratrapage.xheightL11 = rect;
                        }
                        else if (H == 12)
                        {
                            listratrapage.heightL12 = time;
                            listratrapage.spanheightL12 = span;
                            listratrapage.apheightL12 = ap;
                            listratrapage.nameheightL12 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightL12 = color;
                            listratrapage.xheightL12 = rect;
                        }
                        else if (H == 13)
                        {
                            listratrapage.heightL13 = time;
                            listratrapage.spanheightL13 = span;
                            listratrapage.apheightL13 = ap;
                            listratrapage.nameheightL13 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightL13 = color;
                            listratrapage.xheightL13 = rect;
                        }
                        else if (H == 14)
                        {
                            listratrapage.heightL14 = time;
                            listratrapage.spanheightL14 = span;
                            listratrapage.apheightL14 = ap;
                            listratrapage.nameheightL14 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightL14 = color;
                            listratrapage.xheightL14 = rect;
                        }
                        else if (H == 15)
                        {
                            listratrapage.heightL15 = time;
                            listratrapage.spanheightL15 = span;
                            listratrapage.apheightL15 = ap;
                            listratrapage.nameheightL15 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightL15 = color;
                            listratrapage.xheightL15 = rect;
                        }
                        else if (H == 16)
                        {
                            listratrapage.heightL16 = time;
                            listratrapage.spanheightL16 = span;
                            listratrapage.apheightL16 = ap;
                            listratrapage.nameheightL16 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightL16 = color;
                            listratrapage.xheightL16 = rect;
                        }
                        else if (H == 17)
                        {
                            listratrapage.heightL17 = time;
                            listratrapage.spanheightL17 = span;
                            listratrapage.apheightL17 = ap;
                            listratrapage.nameheightL17 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightL17 = color;
                            listratrapage.xheightL17 = rect;
                        }
                        else if (H == 18)
                        {
                            listratrapage.heightL18 = time;
                            listratrapage.spanheightL18 = span;
                            listratrapage.apheightL18 = ap;
                            listratrapage.nameheightL18 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightL18 = color;
                            listratrapage.xheightL18 = rect;
                        }
                        else if (H == 19)
                        {
                            listratrapage.heightL19 = time;
                            listratrapage.spanheightL19 = span;
                            listratrapage.apheightL19 = ap;
                            listratrapage.nameheightL19 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightL19 = color;
                            listratrapage.xheightL19 = rect;
                        }
                        else if (H == 20)
                        {
                            listratrapage.heightL20 = time;
                            listratrapage.spanheightL20 = span;
                            listratrapage.apheightL20 = ap;
                            listratrapage.nameheightL20 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightL20 = color;
                            listratrapage.xheightL20 = rect;
                        }
                    }
                    else if (arr[i]["jours"].ToString() == "Mardi")
                    {
                        if (H == 7)
                        {
                            listratrapage.heightM7 = time;
                            listratrapage.spanheightM7 = span;
                            listratrapage.apheightM7 = ap;
                            listratrapage.nameheightM7 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightM7 = color;
                            listratrapage.xheightM7 = rect;
                        }
                        else if (H == 8)
                        {
                            listratrapage.heightM8 = time;
                            listratrapage.spanheightM8 = span;
                            listratrapage.apheightM8 = ap;
                            listratrapage.nameheightM8 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightM8 = color;
                            listratrapage.xheightM8 = rect;
                        }
                        else if (H == 9)
                        {
                            listratrapage.heightM9 = time;
                            listratrapage.spanheightM9 = span;
                            listratrapage.apheightM9 = ap;
                            listratrapage.nameheightM9 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightM9 = color;
                            listratrapage.xheightM9 = rect;
                        }
                        else if (H == 10)
                        {
                            listratrapage.heightM10 = time;
                            listratrapage.spanheightM10 = span;
                            listratrapage.apheightM10 = ap;
                            listratrapage.nameheightM10 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightM10 = color;
                            listratrapage.xheightM10 = rect;
                        }
                        else if (H == 11)
                        {
                            listratrapage.heightM11 = time;
                            listratrapage.spanheightM11 = span;
                            listratrapage.apheightM11 = ap;
                            listratrapage.nameheightM11 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightM11 = color;
                            listratrapage.xheightM11 = rect;
                        }
                        else if (H == 12)
                        {
                            listratrapage.heightM12 = time;
                            listratrapage.spanheightM12 = span;
                            listratrapage.apheightM12 = ap;
                            listratrapage.nameheightM12 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightM12 = color;
                            listratrapage.xheightM12 = rect;
                        }
                        else if (H == 13)
                        {
                            listratrapage.heightM13 = time;
                            listratrapage.spanheightM13 = span;
                            listratrapage.apheightM13 = ap;
                            listratrapage.nameheightM13 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightM13 = color;
                            listratrapage.xheightM13 = rect;
                        }
                        else if (H == 14)
                        {
                            listratrapage.heightM14 = time;
                            listratrapage.spanheightM14 = span;
                            listratrapage.apheightM14 = ap;
                            listratrapage.nameheightM14 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightM14 = color;
                            listratrapage.xheightM14 = rect;
                        }
                        else if (H == 15)
                        {
                            listratrapage.heightM15 = time;
                            listratrapage.spanheightM15 = span;
                            listratrapage.apheightM15 = ap;
                            listratrapage.nameheightM15 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightM15 = color;
                            listratrapage.xheightM15 = rect;
                        }
                        else if (H == 16)
                        {
                            listratrapage.heightM16 = time;
                            listratrapage.spanheightM16 = span;
                            listratrapage.apheightM16 = ap;
                            listratrapage.nameheightM16 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightM16 = color;
                            listratrapage.xheightM16 = rect;
                        }
                        else if (H == 17)
                        {
                            listratrapage.heightM17 = time;
                            listratrapage.spanheightM17 = span;
                            listratrapage.apheightM17 = ap;
                            listratrapage.nameheightM17 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightM17 = color;
                            listratrapage.xheightM17 = rect;
                        }
                        else if (H == 18)
                        {
                            listratrapage.heightM18 = time;
                            listratrapage.spanheightM18 = span;
                            listratrapage.apheightM18 = ap;
                            listratrapage.nameheightM18 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightM18 = color;
                            listratrapage.xheightM18 = rect;
                        }
                        else if (H == 19)
                        {
                            listratrapage.heightM19 = time;
                            listratrapage.spanheightM19 = span;
                            listratrapage.apheightM19 = ap;
                            listratrapage.nameheightM19 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightM19 = color;
                            listratrapage.xheightM19 = rect;
                        }
                        else if (H == 20)
                        {
                            listratrapage.heightM20 = time;
                            listratrapage.spanheightM20 = span;
                            listratrapage.apheightM20 = ap;
                            listratrapage.nameheightM20 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightM20 = color;
                            listratrapage.xheightM20 = rect;
                        }
                    }
                    else if (arr[i]["jours"].ToString() == "Mercredi")
                    {
                        if (H == 7)
                        {
                            listratrapage.heightMe7 = time;
                            listratrapage.spanheightMe7 = span;
                            listratrapage.apheightMe7 = ap;
                            listratrapage.nameheightMe7 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightMe7 = color;
                            listratrapage.xheightMe7 = rect;
                        }
                        else if (H == 8)
                        {
                            listratrapage.heightMe8 = time;
                            listratrapage.spanheightMe8 = span;
                            listratrapage.apheightMe8 = ap;
                            listratrapage.nameheightMe8 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightMe8 = color;
                            listratrapage.xheightMe8 = rect;
                        }
                        else if (H == 9)
                        {
                            listratrapage.heightMe9 = time;
                            listratrapage.spanheightMe9 = span;
                            listratrapage.apheightMe9 = ap;
                            listratrapage.nameheightMe9 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightMe9 = color;
                            listratrapage.xheightMe9 = rect;
                        }
                        else if (H == 10)
                        {
                            listratrapage.heightMe10 = time;
                            listratrapage.spanheightMe10 = span;
                            listratrapage.apheightMe10 = ap;
                            listratrapage.nameheightMe10 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightMe10 = color;
                            listratrapage.xheightMe10 = rect;
                        }
                        else if (H == 11)
                        {
                            listratrapage.heightMe11 = time;
                            listratrapage.spanheightMe11 = span;
                            listratrapage.apheightMe11 = ap;
                            listratrapage.nameheightMe11 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightMe11 = color;
                            listratrapage.xheightMe11 = rect;
                        }
                        else if (H == 12)
                        {
                            listratrapage.heightMe12 = time;
                            listratrapage.spanheightMe12 = span;
                            listratrapage.apheightMe12 = ap;
                            listratrapage.nameheightMe12 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightMe12 = color;
                            listratrapage.xheightMe12 = rect;
                        }
                        else if (H == 13)
                        {
                            listratrapage.heightMe13 = time;
                            listratrapage.spanheightMe13 = span;
                            listratrapage.apheightMe13 = ap;
                            listratrapage.nameheightMe13 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightMe13 = color;
                            listratrapage.xheightMe13 = rect;
                        }
                        else if (H == 14)
                        {
                            listratrapage.heightMe14 = time;
                            listratrapage.spanheightMe14 = span;
                            listratrapage.apheightMe14 = ap;
                            listratrapage.nameheightMe14 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightMe14 = color;
                            listratrapage.xheightMe14 = rect;
                        }
                        else if (H == 15)
                        {
                            listratrapage.heightMe15 = time;
                            listratrapage.spanheightMe15 = span;
                            listratrapage.apheightMe15 = ap;
                            listratrapage.nameheightMe15 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightMe15 = color;
                            listratrapage.xheightMe15 = rect;
                        }
                        else if (H == 16)
                        {
                            listratrapage.heightMe16 = time;
                            listratrapage.spanheightMe16 = span;
                            listratrapage.apheightMe16 = ap;
                            listratrapage.nameheightMe16 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightMe16 = color;
                            listratrapage.xheightMe16 = rect;
                        }
                        else if (H == 17)
                        {
                            listratrapage.heightMe17 = time;
                            listratrapage.spanheightMe17 = span;
                            listratrapage.apheightMe17 = ap;
                            listratrapage.nameheightMe17 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightMe17 = color;
                            listratrapage.xheightMe17 = rect;
                        }
                        else if (H == 18)
                        {
                            listratrapage.heightMe18 = time;
                            listratrapage.spanheightMe18 = span;
                            listratrapage.apheightMe18 = ap;
                            listratrapage.nameheightMe18 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightMe18 = color;
                            listratrapage.xheightMe18 = rect;
                        }
                        else if (H == 19)
                        {
                            listratrapage.heightMe19 = time;
                            listratrapage.spanheightMe19 = span;
                            listratrapage.apheightMe19 = ap;
                            listratrapage.nameheightMe19 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightMe19 = color;
                            listratrapage.xheightMe19 = rect;
                        }
                        else if (H == 20)
                        {
                            listratrapage.heightMe20 = time;
                            listratrapage.spanheightMe20 = span;
                            listratrapage.apheightMe20 = ap;
                            listratrapage.nameheightMe20 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightMe20 = color;
                            listratrapage.xheightMe20 = rect;
                        }
                    }
                    else if (arr[i]["jours"].ToString() == "Jeudi")
                    {
                        if (H == 7)
                        {
                            listratrapage.heightJ7 = time;
                            listratrapage.spanheightJ7 = span;
                            listratrapage.apheightJ7 = ap;
                            listratrapage.nameheightJ7 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightJ7 = color;
                            listratrapage.xheightJ7 = rect;
                        }
                        else if (H == 8)
                        {
                            listratrapage.heightJ8 = time;
                            listratrapage.spanheightJ8 = span;
                            listratrapage.apheightJ8 = ap;
                            listratrapage.nameheightJ8 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightJ8 = color;
                            listratrapage.xheightJ8 = rect;
                        }
                        else if (H == 9)
                        {
                            listratrapage.heightJ9 = time;
                            listratrapage.spanheightJ9 = span;
                            listratrapage.apheightJ9 = ap;
                            listratrapage.nameheightJ9 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightJ9 = color;
                            listratrapage.xheightJ9 = rect;
                        }
                        else if (H == 10)
                        {
                            listratrapage.heightJ10 = time;
                            listratrapage.spanheightJ10 = span;
                            listratrapage.apheightJ10 = ap;
                            listratrapage.nameheightJ10 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightJ10 = color;
                            listratrapage.xheightJ10 = rect;
                        }
                        else if (H == 11)
                        {
                            listratrapage.heightJ11 = time;
                            listratrapage.spanheightJ11 = span;
                            listratrapage.apheightJ11 = ap;
                            listratrapage.nameheightJ11 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightJ11 = color;
                            listratrapage.xheightJ11 = rect;
                        }
                        else if (H == 12)
                        {
                            listratrapage.heightJ12 = time;
                            listratrapage.spanheightJ12 = span;
                            listratrapage.apheightJ12 = ap;
                            listratrapage.nameheightJ12 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightJ12 = color;
                            listratrapage.xheightJ12 = rect;
                        }
                        else if (H == 13)
                        {
                            listratrapage.heightJ13 = time;
                            listratrapage.spanheightJ13 = span;
                            listratrapage.apheightJ13 = ap;
                            listratrapage.nameheightJ13 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightJ13 = color;
                            listratrapage.xheightJ13 = rect;
                        }
                        else if (H == 14)
                        {
                            listratrapage.heightJ14 = time;
                            listratrapage.spanheightJ14 = span;
                            listratrapage.apheightJ14 = ap;
                            listratrapage.nameheightJ14 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightJ14 = color;
                            listratrapage.xheightJ14 = rect;
                        }
                        else if (H == 15)
                        {
                            listratrapage.heightJ15 = time;
                            listratrapage.spanheightJ15 = span;
                            listratrapage.apheightJ15 = ap;
                            listratrapage.nameheightJ15 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightJ15 = color;
                            listratrapage.xheightJ15 = rect;
                        }
                        else if (H == 16)
                        {
                            listratrapage.heightJ16 = time;
                            listratrapage.spanheightJ16 = span;
                            listratrapage.apheightJ16 = ap;
                            listratrapage.nameheightJ16 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightJ16 = color;
                            listratrapage.xheightJ16 = rect;
                        }
                        else if (H == 17)
                        {
                            listratrapage.heightJ17 = time;
                            listratrapage.spanheightJ17 = span;
                            listratrapage.apheightJ17 = ap;
                            listratrapage.nameheightJ17 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightJ17 = color;
                            listratrapage.xheightJ17 = rect;
                        }
                        else if (H == 18)
                        {
                            listratrapage.heightJ18 = time;
                            listratrapage.spanheightJ18 = span;
                            listratrapage.apheightJ18 = ap;
                            listratrapage.nameheightJ18 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightJ18 = color;
                            listratrapage.xheightJ18 = rect;
                        }
                        else if (H == 19)
                        {
                            listratrapage.heightJ19 = time;
                            listratrapage.spanheightJ19 = span;
                            listratrapage.apheightJ19 = ap;
                            listratrapage.nameheightJ19 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightJ19 = color;
                            listratrapage.xheightJ19 = rect;
                        }
                        else if (H == 20)
                        {
                            listratrapage.heightJ20 = time;
                            listratrapage.spanheightJ20 = span;
                            listratrapage.apheightJ20 = ap;
                            listratrapage.nameheightJ20 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightJ20 = color;
                            listratrapage.xheightJ20 = rect;
                        }
                    }
                    else if (arr[i]["jours"].ToString() == "Vendredi")
                    {
                        if (H == 7)
                        {
                            listratrapage.heightV7 = time;
                            listratrapage.spanheightV7 = span;
                            listratrapage.apheightV7 = ap;
                            listratrapage.nameheightV7 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightV7 = color;
                            listratrapage.xheightV7 = rect;
                        }
                        else if (H == 8)
                        {
                            listratrapage.heightV8 = time;
                            listratrapage.spanheightV8 = span;
                            listratrapage.apheightV8 = ap;
                            listratrapage.nameheightV8 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightV8 = color;
                            listratrapage.xheightV8 = rect;
                        }
                        else if (H == 9)
                        {
                            listratrapage.heightV9 = time;
                            listratrapage.spanheightV9 = span;
                            listratrapage.apheightV9 = ap;
                            listratrapage.nameheightV9 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightV9 = color;
                            listratrapage.xheightV9 = rect;
                        }
                        else if (H == 10)
                        {
                            listratrapage.heightV10 = time;
                            listratrapage.spanheightV10 = span;
                            listratrapage.apheightV10 = ap;
                            listratrapage.nameheightV10 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightV10 = color;
                            listratrapage.xheightV10 = rect;
                        }
                        else if (H == 11)
                        {
                            listratrapage.heightV11 = time;
                            listratrapage.spanheightV11 = span;
                            listratrapage.apheightV11 = ap;
                            listratrapage.nameheightV11 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightV11 = color;
                            listratrapage.xheightV11 = rect;
                        }
                        else if (H == 12)
                        {
                            listratrapage.heightV12 = time;
                            listratrapage.spanheightV12 = span;
                            listratrapage.apheightV12 = ap;
                            listratrapage.nameheightV12 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightV12 = color;
                            listratrapage.xheightV12 = rect;
                        }
                        else if (H == 13)
                        {
                            listratrapage.heightV13 = time;
                            listratrapage.spanheightV13 = span;
                            listratrapage.apheightV13 = ap;
                            listratrapage.nameheightV13 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightV13 = color;
                            listratrapage.xheightV13 = rect;
                        }
                        else if (H == 14)
                        {
                            listratrapage.heightV14 = time;
                            listratrapage.spanheightV14 = span;
                            listratrapage.apheightV14 = ap;
                            listratrapage.nameheightV14 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightV14 = color;
                            listratrapage.xheightV14 = rect;
                        }
                        else if (H == 15)
                        {
                            listratrapage.heightV15 = time;
                            listratrapage.spanheightV15 = span;
                            listratrapage.apheightV15 = ap;
                            listratrapage.nameheightV15 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightV15 = color;
                            listratrapage.xheightV15 = rect;
                        }
                        else if (H == 16)
                        {
                            listratrapage.heightV16 = time;
                            listratrapage.spanheightV16 = span;
                            listratrapage.apheightV16 = ap;
                            listratrapage.nameheightV16 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightV16 = color;
                            listratrapage.xheightV16 = rect;
                        }
                        else if (H == 17)
                        {
                            listratrapage.heightV17 = time;
                            listratrapage.spanheightV17 = span;
                            listratrapage.apheightV17 = ap;
                            listratrapage.nameheightV17 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightV17 = color;
                            listratrapage.xheightV17 = rect;
                        }
                        else if (H == 18)
                        {
                            listratrapage.heightV18 = time;
                            listratrapage.spanheightV18 = span;
                            listratrapage.apheightV18 = ap;
                            listratrapage.nameheightV18 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightV18 = color;
                            listratrapage.xheightV18 = rect;
                        }
                        else if (H == 19)
                        {
                            listratrapage.heightV19 = time;
                            listratrapage.spanheightV19 = span;
                            listratrapage.apheightV19 = ap;
                            listratrapage.nameheightV19 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightV19 = color;
                            listratrapage.xheightV19 = rect;
                        }
                        else if (H == 20)
                        {
                            listratrapage.heightV20 = time;
                            listratrapage.spanheightV20 = span;
                            listratrapage.apheightV20 = ap;
                            listratrapage.nameheightV20 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightV20 = color;
                            listratrapage.xheightV20 = rect;
                        }
                    }
                    else if (arr[i]["jours"].ToString() == "Samedi")
                    {
                        if (H == 7)
                        {
                            listratrapage.heightS7 = time;
                            listratrapage.spanheightS7 = span;
                            listratrapage.apheightS7 = ap;
                            listratrapage.nameheightS7 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightS7 = color;
                            listratrapage.xheightS7 = rect;

                        }
                        else if (H == 8)
                        {
                            listratrapage.heightS8 = time;
                            listratrapage.spanheightS8 = span;
                            listratrapage.apheightS8 = ap;
                            listratrapage.nameheightS8 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightS8 = color;
                            listratrapage.xheightS8 = rect;
                        }
                        else if (H == 9)
                        {
                            listratrapage.heightS9 = time;
                            listratrapage.spanheightS9 = span;
                            listratrapage.apheightS9 = ap;
                            listratrapage.nameheightS9 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightS9 = color;
                            listratrapage.xheightS9 = rect;
                        }
                        else if (H == 10)
                        {
                            listratrapage.heightS10 = time;
                            listratrapage.spanheightS10 = span;
                            listratrapage.apheightS10 = ap;
                            listratrapage.nameheightS10 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightS10 = color;
                            listratrapage.xheightS10 = rect;
                        }
                        else if (H == 11)
                        {
                            listratrapage.heightS11 = time;
                            listratrapage.spanheightS11 = span;
                            listratrapage.apheightS11 = ap;
                            listratrapage.nameheightS11 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightS11 = color;
                            listratrapage.xheightS11 = rect;
                        }
                        else if (H == 12)
                        {
                            listratrapage.heightS12 = time;
                            listratrapage.spanheightS12 = span;
                            listratrapage.apheightS12 = ap;
                            listratrapage.nameheightS12 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightS12 = color;
                            listratrapage.xheightS12 = rect;
                        }
                        else if (H == 13)
                        {
                            listratrapage.heightS13 = time;
                            listratrapage.spanheightS13 = span;
                            listratrapage.apheightS13 = ap;
                            listratrapage.nameheightS13 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightS13 = color;
                            listratrapage.xheightS13 = rect;
                        }
                        else if (H == 14)
                        {
                            listratrapage.heightS14 = time;
                            listratrapage.spanheightS14 = span;
                            listratrapage.apheightS14 = ap;
                            listratrapage.nameheightS14 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightS14 = color;
                            listratrapage.xheightS14 = rect;
                        }
                        else if (H == 15)
                        {
                            listratrapage.heightS15 = time;
                            listratrapage.spanheightS15 = span;
                            listratrapage.apheightS15 = ap;
                            listratrapage.nameheightS15 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightS15 = color;
                            listratrapage.xheightS15 = rect;
                        }
                        else if (H == 16)
                        {
                            listratrapage.heightS16 = time;
                            listratrapage.spanheightS16 = span;
                            listratrapage.apheightS16 = ap;
                            listratrapage.nameheightS16 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightS16 = color;
                            listratrapage.xheightS16 = rect;
                        }
                        else if (H == 17)
                        {
                            listratrapage.heightS17 = time;
                            listratrapage.spanheightS17 = span;
                            listratrapage.apheightS17 = ap;
                            listratrapage.nameheightS17 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightS17 = color;
                            listratrapage.xheightS17 = rect;
                        }
                        else if (H == 18)
                        {
                            listratrapage.heightS18 = time;
                            listratrapage.spanheightS18 = span;
                            listratrapage.apheightS18 = ap;
                            listratrapage.nameheightS18 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightS18 = color;
                            listratrapage.xheightS18 = rect;
                        }
                        else if (H == 19)
                        {
                            listratrapage.heightS19 = time;
                            listratrapage.spanheightS19 = span;
                            listratrapage.apheightS19 = ap;
                            listratrapage.nameheightS19 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightS19 = color;
                            listratrapage.xheightS19 = rect;
                        }
                        else if (H == 20)
                        {
                            listratrapage.heightS20 = time;
                            listratrapage.spanheightS20 = span;
                            listratrapage.apheightS20 = ap;
                            listratrapage.nameheightS20 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            listratrapage.colorheightS20 = color;
                            listratrapage.xheightS20 = rect;
                        }
                    }
                    // True only for the last event (i == arr.Count - 1). It closes the page still
                    // being filled and gives it the current counter value, which is not advanced
                    // afterwards.
                    if (arr.Count < i+2)
                    {
                        // The header is recreated and refilled here, so any earlier fields on the
                        // old header object do not carry over.
                        headerlisdi = new weekviewheader();
                        listratrapage.Name = arr[i]["semaine"].ToString();
                        string[] word = arr[i]["semaine"].ToString().Split('-');
                        DateTime newDate = FirstDateOfWeekISO8601(Int32.Parse(word[0]), Int32.Parse(word[1]));
                        listratrapage.dateS = newDate.ToString("dd/MM/yyyy");
                        listratrapage.dateE = newDate.AddDays(6).ToString("dd/MM/yyyy");
                        listratrapage.firstday = (newDate.Day).ToString("D2");
                        listratrapage.secondday = (newDate.AddDays(1).Day).ToString("D2");
                        listratrapage.thirdday = (newDate.AddDays(2).Day).ToString("D2");
                        listratrapage.fourthday = (newDate.AddDays(3).Day).ToString("D2");
                        listratrapage.fifthday = (newDate.AddDays(4).Day).ToString("D2");
                        listratrapage.sixthday = (newDate.AddDays(5).Day).ToString("D2");
                        listratrapage.seventhday = (newDate.AddDays(6).Day).ToString("D2");
                        listratrapage.weekname = arr[i]["semaine"].ToString();
                        headerlisdi.dateS = newDate.ToString("dd/MM/yyyy");
                        headerlisdi.dateE = newDate.AddDays(6).ToString("dd/MM/yyyy");
                        headerlisdi.firstday = (newDate.Day).ToString("D2");
                        headerlisdi.secondday = (newDate.AddDays(1).Day).ToString("D2");
                        headerlisdi.thirdday = (newDate.AddDays(2).Day).ToString("D2");
                        headerlisdi.fourthday = (newDate.AddDays(3).Day).ToString("D2");
                        headerlisdi.fifthday = (newDate.AddDays(4).Day).ToString("D2");
                        headerlisdi.sixthday = (newDate.AddDays(5).Day).ToString("D2");
                        headerlisdi.seventhday = (newDate.AddDays(6).Day).ToString("D2");
                        headerlisdi.weekname = arr[i]["semaine"].ToString();
                        // With no change of week met, this is still the first week, which has its
                        // entry, index 0, from the i == 0 block.
                        if (!firsttime)
                            dictionary.Add(arr[i]["semaine"].ToString(), calandcounter);
                        MyDataSource.Add(listratrapage);
                        weekviewheaderList.Add(headerlisdi);
                    } 
                    }

                // A stored selected day wins over today. It must be stored as a DateTime, because
                // the cast below throws for any other type.
                if (app.Properties.ContainsKey("selectedday") && app.Properties["selectedday"] != null)
                {
                    string dateText = app.Properties["selectedday"].ToString();
                    string weekname = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                    DateTime check = (DateTime)app.Properties["selectedday"];
                    // The key joins the ISO year with the ISO week number. To find a page, it must
                    // be built the same way as the "semaine" values. For example, a date in ISO
                    // week 01 that still falls in late December gives "<the next year>-01".
                    string weekNum = GetIso8601WeekOfYear(check).ToString("D2");
                    string finalangle = ISOWeek.GetYear(check) + "-" + weekNum;
                    // If the week has no page, the carousel keeps its default position and the
                    // week label is left unchanged.
                    if (dictionary.ContainsKey(finalangle))
                    {
                        myCarouselView.Position = dictionary[finalangle];
                        semainenumber.Text = finalangle;
                    }

                } else
                {
                    string weekNum = GetIso8601WeekOfYear(DateTime.Today).ToString("D2");
                    string finalangle = ISOWeek.GetYear(DateTime.Today) + "-" + weekNum;
                    if (dictionary.ContainsKey(finalangle))
                    {
                        int position = dictionary[finalangle];
                        myCarouselView.Position = dictionary[finalangle];
                        semainenumber.Text = finalangle;
                    }
                }
                Console.WriteLine("Mastermenu ?? ");
                // The today button reaches this view through MessagingCenter. The subscription is
                // made only when data exists.
                MessagingCenter.Subscribe<WeekViewPage, string>(this, "TodayButtonClicked", (obj, extra) => TodayButtonClicked(obj, extra));
                }
            // The position handler is attached after the starting Position is set.
            myCarouselView.PositionSelected += MyCarouselView_PositionSelected;
            BindingContext = this;
      
        }
    }
}
