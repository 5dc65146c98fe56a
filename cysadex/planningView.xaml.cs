/*
 * Turns the timetable JSON kept in the app properties into week pages for this view's carousel,
 * then moves the carousel to a chosen week. Events are read in array order. A change in the
 * "semaine" value closes the current CarouselData page and its weekviewheader, which are appended
 * to two lists at the same index, while dictionary records the index each week key received. Each
 * event is written into a set of page fields named by a day letter (L, M, Me, J, V or S) and a
 * start hour from 7 to 20. Each set holds the event's drawn height, row span, Appointment, label,
 * colour and rectangle. After the loop, a week key built from the selected day or from today is
 * looked up in dictionary to set the carousel position and the week label.
 */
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
            // Creates the XAML elements. myCarouselView and semainenumber, used at the end of this
            // constructor, exist only after this call, so nothing that touches them may move above
            // it.
            InitializeComponent();
            // Maps a week key such as "2024-07" to the carousel index of its page, so a date can
            // be turned into a page position.
            dictionary = new Dictionary<string, int>();
            // Properties is the application's persisted key-value store. The timetable JSON, the
            // colours per lesson type and selectedday are all read from it.
            App app = Application.Current as App;
            // Index the next week page will get in the carousel; it must advance in step with
            // MyDataSource.Add so the dictionary points at the right page.
            int calandcounter = 0;
            // Without stored data no pages are built and the carousel data lists are left
            // unassigned, but the position handler and binding context below are still set up.
            if (app.Properties.ContainsKey("data") && app.Properties["data"] != null)
            {
                // The stored value is turned back into text and parsed as a single JSON object, so
                // text that is not a JSON object makes Parse throw. If "events" is missing, arr is
                // null and the loop's arr.Count throws. If "events" is present but is not an
                // array, the cast to JArray throws.
                JObject o = JObject.Parse(app.Properties["data"].ToString());
                // Events are grouped by walking them in order, so each "semaine" value must form
                // one unbroken run; a week that reappears later would hit Dictionary.Add a second
                // time and throw.
                JArray arr = (JArray)o["events"];
                // A new list is made on every construction. The value dictionary stores for a week
                // is that week's index k in this list, and that same k later becomes the carousel
                // Position.
                MyDataSource = new List<CarouselData>();
                // Kept parallel to MyDataSource: every Add to one is paired with an Add to the
                // other, so a header and its page always share an index.
                weekviewheaderList = new List<weekviewheader>();
                // These first objects are discarded at i == 0 before anything is written to them.
                // With an empty events array the loop never runs, both lists stay empty and
                // dictionary gets no key.
                var weekPage = new CarouselData(base.Navigation);
                var weekHeader = new weekviewheader();
                // A single converter serves the colour lookup of every event in the loop.
                ColorTypeConverter converter = new Xamarin.Forms.ColorTypeConverter();
                // Marks the first change of week. By then the first page already has its dates and
                // dictionary entry from the i == 0 block, so it only needs to be pushed to the
                // lists.
                bool firsttime = true;
                // Each pass runs four steps in a fixed order: close the previous week if the week
                // key changed, open the first week if i is 0, write the event into the open page,
                // and close the open page if this is the last event. Closing before writing is
                // what keeps the first event of a new week off the previous week's page.
                for (int i = 0; i < arr.Count; i++)
                {
                    // No previous event exists at i == 0, so boundary detection starts with the
                    // second event.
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
                                MyDataSource.Add(weekPage);
                                weekviewheaderList.Add(weekHeader);
                                // The page opened here has no dates yet. Its dates, week name and
                                // dictionary entry are written when its own week ends, either in
                                // the else branch below or in the last-event block.
                                weekPage = new CarouselData(base.Navigation);
                                weekHeader = new weekviewheader();
                            }
                            else
                            {
                                // The week key is "year-week". Both parts go through Int32.Parse,
                                // which throws FormatException if either part is not a number.
                                string[] word = arr[i-1]["semaine"].ToString().Split('-');
                                // The returned date is used as the first of the seven displayed
                                // days, and AddDays(6) on it gives the seventh. Example: the key
                                // "2024-07" splits into "2024" and "07", and Int32.Parse turns
                                // "07" into 7.
                                DateTime newDate = FirstDateOfWeekISO8601(Int32.Parse(word[0]), Int32.Parse(word[1]));
                                // In a custom format, "/" stands for the current culture's date
                                // separator, so these strings read with dots or dashes under
                                // cultures that use those separators.
                                weekPage.dateS = newDate.ToString("dd/MM/yyyy");
                                weekPage.dateE = newDate.AddDays(6).ToString("dd/MM/yyyy");
                                // Each day label is the day of the month as two digits, so a week
                                // may read 29, 30, 31, 01, 02, 03, 04 when it crosses a month.
                                weekPage.firstday = (newDate.Day).ToString("D2");
                                weekPage.secondday = (newDate.AddDays(1).Day).ToString("D2");
                                weekPage.thirdday = (newDate.AddDays(2).Day).ToString("D2");
                                weekPage.fourthday = (newDate.AddDays(3).Day).ToString("D2");
                                weekPage.fifthday = (newDate.AddDays(4).Day).ToString("D2");
                                weekPage.sixthday = (newDate.AddDays(5).Day).ToString("D2");
                                weekPage.seventhday = (newDate.AddDays(6).Day).ToString("D2");
                                // The header receives exactly the values the page just got, so
                                // both show the same date range and day numbers for the week.
                                weekHeader.dateS = newDate.ToString("dd/MM/yyyy");
                                weekHeader.dateE = newDate.AddDays(6).ToString("dd/MM/yyyy");
                                weekHeader.firstday = (newDate.Day).ToString("D2");
                                weekHeader.secondday = (newDate.AddDays(1).Day).ToString("D2");
                                weekHeader.thirdday = (newDate.AddDays(2).Day).ToString("D2");
                                weekHeader.fourthday = (newDate.AddDays(3).Day).ToString("D2");
                                weekHeader.fifthday = (newDate.AddDays(4).Day).ToString("D2");
                                weekHeader.sixthday = (newDate.AddDays(5).Day).ToString("D2");
                                weekHeader.seventhday = (newDate.AddDays(6).Day).ToString("D2");
                                // weekname is the raw week key, the same string used as the
                                // dictionary key and matched against the key built for today or
                                // the selected day.
                                weekHeader.weekname = arr[i - 1]["semaine"].ToString();
                                // The entry is written before the counter moves on, so the closed
                                // page keeps the index it will have in MyDataSource.
                                dictionary.Add(arr[i - 1]["semaine"].ToString(), calandcounter);
                                weekPage.weekname = arr[i - 1]["semaine"].ToString();
                                MyDataSource.Add(weekPage);
                                weekviewheaderList.Add(weekHeader);
                                // Fresh objects for the next week. The old ones now belong to the
                                // lists and must not be written to again.
                                weekPage = new CarouselData(base.Navigation);
                                weekHeader = new weekviewheader();
                                // The counter is advanced only after both lists have grown. After
                                // any boundary it therefore equals MyDataSource.Count, which is
                                // the index of the page now being filled.
                                calandcounter = calandcounter + 1;
                            }
                            // This is set on every boundary, so from the second change of week on,
                            // the else branch closes each page with full dates and a dictionary
                            // entry.
                            firsttime = false;
                        }
                    }  
                    // The first event opens the first page and registers its week at index 0. The
                    // boundary branch above never runs for i == 0, so this is the only place that
                    // happens.
                    if (i == 0)
                    {
                        // Replaces the placeholder objects made before the loop.
                        weekPage = new CarouselData(base.Navigation);
                        weekHeader = new weekviewheader();
                        weekPage.Name = arr[i]["semaine"].ToString();
                        // A key without a '-' gives a one-element array, and word[1] then throws
                        // IndexOutOfRangeException.
                        string[] word = arr[i]["semaine"].ToString().Split('-');
                        // The first page gets its dates here, when it opens, because the firsttime
                        // branch closes it without recomputing them.
                        DateTime newDate = FirstDateOfWeekISO8601(Int32.Parse(word[0]), Int32.Parse(word[1]));
                        weekPage.dateS = newDate.ToString("dd/MM/yyyy");
                        weekPage.dateE = newDate.AddDays(6).ToString("dd/MM/yyyy");
                        weekPage.firstday = (newDate.Day).ToString("D2");
                        weekPage.secondday = (newDate.AddDays(1).Day).ToString("D2");
                        weekPage.thirdday = (newDate.AddDays(2).Day).ToString("D2");
                        weekPage.fourthday = (newDate.AddDays(3).Day).ToString("D2");
                        weekPage.fifthday = (newDate.AddDays(4).Day).ToString("D2");
                        weekPage.sixthday = (newDate.AddDays(5).Day).ToString("D2");
                        weekPage.seventhday = (newDate.AddDays(6).Day).ToString("D2");
                        weekPage.weekname = arr[i]["semaine"].ToString();
                        weekHeader.dateS = newDate.ToString("dd/MM/yyyy");
                        weekHeader.dateE = newDate.AddDays(6).ToString("dd/MM/yyyy");
                        weekHeader.firstday = (newDate.Day).ToString("D2");
                        weekHeader.secondday = (newDate.AddDays(1).Day).ToString("D2");
                        weekHeader.thirdday = (newDate.AddDays(2).Day).ToString("D2");
                        weekHeader.fourthday = (newDate.AddDays(3).Day).ToString("D2");
                        weekHeader.fifthday = (newDate.AddDays(4).Day).ToString("D2");
                        weekHeader.sixthday = (newDate.AddDays(5).Day).ToString("D2");
                        weekHeader.seventhday = (newDate.AddDays(6).Day).ToString("D2");
                        weekHeader.weekname = arr[i]["semaine"].ToString();
                        dictionary.Add(arr[i]["semaine"].ToString(), calandcounter);
                        calandcounter = calandcounter + 1;
                    }
                    // Times must match "yyyyMMddTHHmmss" exactly, for example "20240212T083000".
                    // ParseExact throws on any other shape, and that ends the whole build.
                    DateTime dss = DateTime.ParseExact(arr[i]["date_start"].ToString(), "yyyyMMddTHHmmss", CultureInfo.InvariantCulture);
                    // End times use the same format. An end earlier than the start makes the
                    // duration negative, which the span rule below turns into 1.
                    DateTime de = DateTime.ParseExact(arr[i]["date_end"].ToString(), "yyyyMMddTHHmmss", CultureInfo.InvariantCulture);
                    // Drawing height of one hour. Heights and offsets below are hours or fractions
                    // of an hour times this value.
                    double Cm = 31.42;
                    // Example: a 1 h 30 lesson gives 1.5 * 31.42 = 47.13.
                    double time = (de - dss).TotalHours * Cm;
                    // The start hour picks which hourly slot, 7 to 20, the lesson goes into. The
                    // minutes only shift it inside that slot.
                    string Hour = dss.ToString("HH", CultureInfo.CurrentCulture);
                    // Both parts are two-digit strings on a 24-hour clock, for example "08" and
                    // "30" for a lesson at 8:30.
                    string Minute = dss.ToString("mm", CultureInfo.CurrentCulture);
                    // In a custom format, ":" is the current culture's time separator. Under most
                    // cultures, 8:30 to 10:00 gives "08:30-10:00".
                    string text = dss.ToString("HH:mm", CultureInfo.CurrentCulture)+"-"+de.ToString("HH:mm", CultureInfo.CurrentCulture);
                    // Int32.Parse drops the leading zero, so "08" becomes 8, the value the hour
                    // chains below compare with.
                    int H = Int32.Parse(Hour);
                    // Minutes are kept as a double so that M / 60 below divides in floating point.
                    // With an int, 30 / 60 would be 0 and every rectangle would sit at the top of
                    // its slot.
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
                    // This starting value is always replaced by one of the two assignments at the
                    // end of the span rule.
                    int span = 1;
                    // Math.Floor keeps only whole hours, so 1 h 59 min still counts as 1 and 59
                    // min counts as 0.
                    int hourSpan = Convert.ToInt32(Math.Floor(diffTime));
                    if (hourSpan < 1)
                    {
                        hourSpan = 1;
                    }
                    else if (hourSpan == 1)
                    {
                        hourSpan = 2;
                    }
                    else
                    {
                        // Example: a 3 h lesson floors to 3 and becomes 6, and a 2 h 45 min lesson
                        // floors to 2 and becomes 4.
                        hourSpan = hourSpan * 2;
                    }
                    // A lesson of at least one hour that starts off the hour gets 2 more.
                    // Examples: 45 min gives 1; 8:00-9:00 gives 2; 8:30-10:00 gives 2 + 2 = 4;
                    // 9:15-12:15 gives 6 + 2 = 8.
                    if (M > 0 && Convert.ToInt32(Math.Floor(diffTime)) > 0)
                    {
                        // The extra 2 is added only here. A lesson under an hour keeps its span of
                        // 1 even when it starts off the hour, for example 13:45 to 14:30.
                        span = hourSpan + 2;
                    } else
                    {
                        span = hourSpan;
                    }
                    // "descrption" is the key as it appears in the event JSON; changing its
                    // spelling here would make the lookup return null and ToString would throw.
                    weekPage.Name = arr[i]["descrption"].ToString();
                    // ds and e parse the same fields with the same format as dss and de, so they
                    // hold the same start and end.
                    DateTime ds = DateTime.ParseExact(arr[i]["date_start"].ToString(), "yyyyMMddTHHmmss", CultureInfo.InvariantCulture);
                    // The Appointment below also reads salle, professeur, module,
                    // groupe_de_classe, type, remarque and live. If any of these keys is missing
                    // from the event, the indexer returns null and ToString on it throws.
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
                            // The height is the duration times Cm, for example 31.42 for a lesson
                            // from 7:00 to 8:00.
                            weekPage.heightL7 = time;
                            // The span comes from the rule above, so that 7:00 to 8:00 lesson gets
                            // 2.
                            weekPage.spanheightL7 = span;
                            weekPage.apheightL7 = ap;
                            // The label reads "HH:mm-HH:mm - teacher - room - description".
                            weekPage.nameheightL7 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            // The same colour is used for this slot and as the first colour of the
                            // Appointment.
                            weekPage.colorheightL7 = color;
                            // For that 7:00 lesson the box is (0, 0, 40, 31.42), since MT is 0.
                            weekPage.xheightL7 = rect;
                        }
                        else if (H == 8)
                        {
                            // Example: 8:15 to 9:45 gives height 1.5 * 31.42 = 47.13, MT = 15 / 60
                            // * 31.42 = 7.855 and span 2 + 2 = 4, so the box is (0, 7.855, 40,
                            // 47.13).
                            weekPage.heightL8 = time;
                            weekPage.spanheightL8 = span;
                            weekPage.apheightL8 = ap;
                            weekPage.nameheightL8 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightL8 = color;
                            weekPage.xheightL8 = rect;
                        }
                        else if (H == 9)
                        {
                            // Example: 9:15 to 12:15 gives height 3 * 31.42 = 94.26 and offset
                            // 0.25 * 31.42 = 7.855.
                            weekPage.heightL9 = time;
                            weekPage.spanheightL9 = span;
                            weekPage.apheightL9 = ap;
                            weekPage.nameheightL9 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightL9 = color;
                            weekPage.xheightL9 = rect;
                        }
                        else if (H == 10)
                        {
                            // Example: 10:00 to 12:00 gives height 62.84 and span 4, with the box
                            // at the top of the slot.
                            weekPage.heightL10 = time;
                            weekPage.spanheightL10 = span;
                            weekPage.apheightL10 = ap;
                            weekPage.nameheightL10 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightL10 = color;
                            weekPage.xheightL10 = rect;
                        }
                        else if (H == 11)
                        {
                            // Only the start hour counts. An 11:00 to 13:00 lesson fills the 11
                            // slot alone and leaves the 12 slot untouched.
                            weekPage.heightL11 = time;
                            weekPage.spanheightL11 = span;
                            weekPage.apheightL11 = ap;
                            weekPage.nameheightL11 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightL11 = color;
                            weekPage.xheightL11 = rect;
                        }
                        else if (H == 12)
                        {
                            // Example: 12:00 to 12:30 gives height 0.5 * 31.42 = 15.71 and span 1.
                            weekPage.heightL12 = time;
                            weekPage.spanheightL12 = span;
                            weekPage.apheightL12 = ap;
                            weekPage.nameheightL12 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightL12 = color;
                            weekPage.xheightL12 = rect;
                        }
                        else if (H == 13)
                        {
                            // Example: 13:45 to 14:30 gives height 0.75 * 31.42 = 23.565, an
                            // offset of the same 23.565 and span 1.
                            weekPage.heightL13 = time;
                            weekPage.spanheightL13 = span;
                            weekPage.apheightL13 = ap;
                            weekPage.nameheightL13 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightL13 = color;
                            weekPage.xheightL13 = rect;
                        }
                        else if (H == 14)
                        {
                            weekPage.heightL14 = time;
                            weekPage.spanheightL14 = span;
                            weekPage.apheightL14 = ap;
                            weekPage.nameheightL14 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightL14 = color;
                            weekPage.xheightL14 = rect;
                        }
                        else if (H == 15)
                        {
                            weekPage.heightL15 = time;
                            weekPage.spanheightL15 = span;
                            weekPage.apheightL15 = ap;
                            weekPage.nameheightL15 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightL15 = color;
                            weekPage.xheightL15 = rect;
                        }
                        else if (H == 16)
                        {
                            weekPage.heightL16 = time;
                            weekPage.spanheightL16 = span;
                            weekPage.apheightL16 = ap;
                            weekPage.nameheightL16 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightL16 = color;
                            weekPage.xheightL16 = rect;
                        }
                        else if (H == 17)
                        {
                            weekPage.heightL17 = time;
                            weekPage.spanheightL17 = span;
                            weekPage.apheightL17 = ap;
                            weekPage.nameheightL17 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightL17 = color;
                            weekPage.xheightL17 = rect;
                        }
                        else if (H == 18)
                        {
                            weekPage.heightL18 = time;
                            weekPage.spanheightL18 = span;
                            weekPage.apheightL18 = ap;
                            weekPage.nameheightL18 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightL18 = color;
                            weekPage.xheightL18 = rect;
                        }
                        else if (H == 19)
                        {
                            weekPage.heightL19 = time;
                            weekPage.spanheightL19 = span;
                            weekPage.apheightL19 = ap;
                            weekPage.nameheightL19 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightL19 = color;
                            weekPage.xheightL19 = rect;
                        }
                        else if (H == 20)
                        {
                            // 20 is the last hour with a slot. A lesson starting at 20:45 still
                            // lands here, with an offset of 0.75 * 31.42 = 23.565.
                            weekPage.heightL20 = time;
                            weekPage.spanheightL20 = span;
                            weekPage.apheightL20 = ap;
                            weekPage.nameheightL20 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightL20 = color;
                            weekPage.xheightL20 = rect;
                        }
                    }
                    else if (arr[i]["jours"].ToString() == "Mardi")
                    {
                        // Mardi writes the fields marked M, with the same hour chain and the same
                        // six values per slot as Lundi.
                        if (H == 7)
                        {
                            weekPage.heightM7 = time;
                            weekPage.spanheightM7 = span;
                            weekPage.apheightM7 = ap;
                            weekPage.nameheightM7 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightM7 = color;
                            weekPage.xheightM7 = rect;
                        }
                        else if (H == 8)
                        {
                            weekPage.heightM8 = time;
                            weekPage.spanheightM8 = span;
                            weekPage.apheightM8 = ap;
                            weekPage.nameheightM8 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightM8 = color;
                            weekPage.xheightM8 = rect;
                        }
                        else if (H == 9)
                        {
                            weekPage.heightM9 = time;
                            weekPage.spanheightM9 = span;
                            weekPage.apheightM9 = ap;
                            weekPage.nameheightM9 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightM9 = color;
                            weekPage.xheightM9 = rect;
                        }
                        else if (H == 10)
                        {
                            weekPage.heightM10 = time;
                            weekPage.spanheightM10 = span;
                            weekPage.apheightM10 = ap;
                            weekPage.nameheightM10 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightM10 = color;
                            weekPage.xheightM10 = rect;
                        }
                        else if (H == 11)
                        {
                            weekPage.heightM11 = time;
                            weekPage.spanheightM11 = span;
                            weekPage.apheightM11 = ap;
                            weekPage.nameheightM11 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightM11 = color;
                            weekPage.xheightM11 = rect;
                        }
                        else if (H == 12)
                        {
                            weekPage.heightM12 = time;
                            weekPage.spanheightM12 = span;
                            weekPage.apheightM12 = ap;
                            weekPage.nameheightM12 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightM12 = color;
                            weekPage.xheightM12 = rect;
                        }
                        else if (H == 13)
                        {
                            weekPage.heightM13 = time;
                            weekPage.spanheightM13 = span;
                            weekPage.apheightM13 = ap;
                            weekPage.nameheightM13 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightM13 = color;
                            weekPage.xheightM13 = rect;
                        }
                        else if (H == 14)
                        {
                            // Example: 14:00 to 17:00 gives height 3 * 31.42 = 94.26 and span 6.
                            weekPage.heightM14 = time;
                            weekPage.spanheightM14 = span;
                            weekPage.apheightM14 = ap;
                            weekPage.nameheightM14 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightM14 = color;
                            weekPage.xheightM14 = rect;
                        }
                        else if (H == 15)
                        {
                            weekPage.heightM15 = time;
                            weekPage.spanheightM15 = span;
                            weekPage.apheightM15 = ap;
                            weekPage.nameheightM15 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightM15 = color;
                            weekPage.xheightM15 = rect;
                        }
                        else if (H == 16)
                        {
                            weekPage.heightM16 = time;
                            weekPage.spanheightM16 = span;
                            weekPage.apheightM16 = ap;
                            weekPage.nameheightM16 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightM16 = color;
                            weekPage.xheightM16 = rect;
                        }
                        else if (H == 17)
                        {
                            weekPage.heightM17 = time;
                            weekPage.spanheightM17 = span;
                            weekPage.apheightM17 = ap;
                            weekPage.nameheightM17 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightM17 = color;
                            weekPage.xheightM17 = rect;
                        }
                        else if (H == 18)
                        {
                            weekPage.heightM18 = time;
                            weekPage.spanheightM18 = span;
                            weekPage.apheightM18 = ap;
                            weekPage.nameheightM18 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightM18 = color;
                            weekPage.xheightM18 = rect;
                        }
                        else if (H == 19)
                        {
                            weekPage.heightM19 = time;
                            weekPage.spanheightM19 = span;
                            weekPage.apheightM19 = ap;
                            weekPage.nameheightM19 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightM19 = color;
                            weekPage.xheightM19 = rect;
                        }
                        else if (H == 20)
                        {
                            weekPage.heightM20 = time;
                            weekPage.spanheightM20 = span;
                            weekPage.apheightM20 = ap;
                            weekPage.nameheightM20 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightM20 = color;
                            weekPage.xheightM20 = rect;
                        }
                    }
                    else if (arr[i]["jours"].ToString() == "Mercredi")
                    {
                        // Mercredi's fields are marked Me, which keeps them apart from Mardi's M
                        // fields. The slot layout is the same as for the other days.
                        if (H == 7)
                        {
                            weekPage.heightMe7 = time;
                            weekPage.spanheightMe7 = span;
                            weekPage.apheightMe7 = ap;
                            weekPage.nameheightMe7 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightMe7 = color;
                            weekPage.xheightMe7 = rect;
                        }
                        else if (H == 8)
                        {
                            weekPage.heightMe8 = time;
                            weekPage.spanheightMe8 = span;
                            weekPage.apheightMe8 = ap;
                            weekPage.nameheightMe8 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightMe8 = color;
                            weekPage.xheightMe8 = rect;
                        }
                        else if (H == 9)
                        {
                            weekPage.heightMe9 = time;
                            weekPage.spanheightMe9 = span;
                            weekPage.apheightMe9 = ap;
                            weekPage.nameheightMe9 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightMe9 = color;
                            weekPage.xheightMe9 = rect;
                        }
                        else if (H == 10)
                        {
                            weekPage.heightMe10 = time;
                            weekPage.spanheightMe10 = span;
                            weekPage.apheightMe10 = ap;
                            weekPage.nameheightMe10 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightMe10 = color;
                            weekPage.xheightMe10 = rect;
                        }
                        else if (H == 11)
                        {
                            weekPage.heightMe11 = time;
                            weekPage.spanheightMe11 = span;
                            weekPage.apheightMe11 = ap;
                            weekPage.nameheightMe11 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightMe11 = color;
                            weekPage.xheightMe11 = rect;
                        }
                        else if (H == 12)
                        {
                            weekPage.heightMe12 = time;
                            weekPage.spanheightMe12 = span;
                            weekPage.apheightMe12 = ap;
                            weekPage.nameheightMe12 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightMe12 = color;
                            weekPage.xheightMe12 = rect;
                        }
                        else if (H == 13)
                        {
                            weekPage.heightMe13 = time;
                            weekPage.spanheightMe13 = span;
                            weekPage.apheightMe13 = ap;
                            weekPage.nameheightMe13 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightMe13 = color;
                            weekPage.xheightMe13 = rect;
                        }
                        else if (H == 14)
                        {
                            weekPage.heightMe14 = time;
                            weekPage.spanheightMe14 = span;
                            weekPage.apheightMe14 = ap;
                            weekPage.nameheightMe14 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightMe14 = color;
                            weekPage.xheightMe14 = rect;
                        }
                        else if (H == 15)
                        {
                            weekPage.heightMe15 = time;
                            weekPage.spanheightMe15 = span;
                            weekPage.apheightMe15 = ap;
                            weekPage.nameheightMe15 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightMe15 = color;
                            weekPage.xheightMe15 = rect;
                        }
                        else if (H == 16)
                        {
                            weekPage.heightMe16 = time;
                            weekPage.spanheightMe16 = span;
                            weekPage.apheightMe16 = ap;
                            weekPage.nameheightMe16 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightMe16 = color;
                            weekPage.xheightMe16 = rect;
                        }
                        else if (H == 17)
                        {
                            weekPage.heightMe17 = time;
                            weekPage.spanheightMe17 = span;
                            weekPage.apheightMe17 = ap;
                            weekPage.nameheightMe17 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightMe17 = color;
                            weekPage.xheightMe17 = rect;
                        }
                        else if (H == 18)
                        {
                            weekPage.heightMe18 = time;
                            weekPage.spanheightMe18 = span;
                            weekPage.apheightMe18 = ap;
                            weekPage.nameheightMe18 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightMe18 = color;
                            weekPage.xheightMe18 = rect;
                        }
                        else if (H == 19)
                        {
                            weekPage.heightMe19 = time;
                            weekPage.spanheightMe19 = span;
                            weekPage.apheightMe19 = ap;
                            weekPage.nameheightMe19 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightMe19 = color;
                            weekPage.xheightMe19 = rect;
                        }
                        else if (H == 20)
                        {
                            weekPage.heightMe20 = time;
                            weekPage.spanheightMe20 = span;
                            weekPage.apheightMe20 = ap;
                            weekPage.nameheightMe20 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightMe20 = color;
                            weekPage.xheightMe20 = rect;
                        }
                    }
                    else if (arr[i]["jours"].ToString() == "Jeudi")
                    {
                        // Jeudi writes the J fields, with the same layout.
                        if (H == 7)
                        {
                            weekPage.heightJ7 = time;
                            weekPage.spanheightJ7 = span;
                            weekPage.apheightJ7 = ap;
                            weekPage.nameheightJ7 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightJ7 = color;
                            weekPage.xheightJ7 = rect;
                        }
                        else if (H == 8)
                        {
                            weekPage.heightJ8 = time;
                            weekPage.spanheightJ8 = span;
                            weekPage.apheightJ8 = ap;
                            weekPage.nameheightJ8 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightJ8 = color;
                            weekPage.xheightJ8 = rect;
                        }
                        else if (H == 9)
                        {
                            weekPage.heightJ9 = time;
                            weekPage.spanheightJ9 = span;
                            weekPage.apheightJ9 = ap;
                            weekPage.nameheightJ9 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightJ9 = color;
                            weekPage.xheightJ9 = rect;
                        }
                        else if (H == 10)
                        {
                            weekPage.heightJ10 = time;
                            weekPage.spanheightJ10 = span;
                            weekPage.apheightJ10 = ap;
                            weekPage.nameheightJ10 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightJ10 = color;
                            weekPage.xheightJ10 = rect;
                        }
                        else if (H == 11)
                        {
                            weekPage.heightJ11 = time;
                            weekPage.spanheightJ11 = span;
                            weekPage.apheightJ11 = ap;
                            weekPage.nameheightJ11 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightJ11 = color;
                            weekPage.xheightJ11 = rect;
                        }
                        else if (H == 12)
                        {
                            weekPage.heightJ12 = time;
                            weekPage.spanheightJ12 = span;
                            weekPage.apheightJ12 = ap;
                            weekPage.nameheightJ12 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightJ12 = color;
                            weekPage.xheightJ12 = rect;
                        }
                        else if (H == 13)
                        {
                            weekPage.heightJ13 = time;
                            weekPage.spanheightJ13 = span;
                            weekPage.apheightJ13 = ap;
                            weekPage.nameheightJ13 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightJ13 = color;
                            weekPage.xheightJ13 = rect;
                        }
                        else if (H == 14)
                        {
                            weekPage.heightJ14 = time;
                            weekPage.spanheightJ14 = span;
                            weekPage.apheightJ14 = ap;
                            weekPage.nameheightJ14 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightJ14 = color;
                            weekPage.xheightJ14 = rect;
                        }
                        else if (H == 15)
                        {
                            weekPage.heightJ15 = time;
                            weekPage.spanheightJ15 = span;
                            weekPage.apheightJ15 = ap;
                            weekPage.nameheightJ15 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightJ15 = color;
                            weekPage.xheightJ15 = rect;
                        }
                        else if (H == 16)
                        {
                            // Example: 16:30 to 18:30 gives height 62.84, offset 15.71 and span 4
                            // + 2 = 6.
                            weekPage.heightJ16 = time;
                            weekPage.spanheightJ16 = span;
                            weekPage.apheightJ16 = ap;
                            weekPage.nameheightJ16 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightJ16 = color;
                            weekPage.xheightJ16 = rect;
                        }
                        else if (H == 17)
                        {
                            weekPage.heightJ17 = time;
                            weekPage.spanheightJ17 = span;
                            weekPage.apheightJ17 = ap;
                            weekPage.nameheightJ17 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightJ17 = color;
                            weekPage.xheightJ17 = rect;
                        }
                        else if (H == 18)
                        {
                            weekPage.heightJ18 = time;
                            weekPage.spanheightJ18 = span;
                            weekPage.apheightJ18 = ap;
                            weekPage.nameheightJ18 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightJ18 = color;
                            weekPage.xheightJ18 = rect;
                        }
                        else if (H == 19)
                        {
                            weekPage.heightJ19 = time;
                            weekPage.spanheightJ19 = span;
                            weekPage.apheightJ19 = ap;
                            weekPage.nameheightJ19 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightJ19 = color;
                            weekPage.xheightJ19 = rect;
                        }
                        else if (H == 20)
                        {
                            weekPage.heightJ20 = time;
                            weekPage.spanheightJ20 = span;
                            weekPage.apheightJ20 = ap;
                            weekPage.nameheightJ20 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightJ20 = color;
                            weekPage.xheightJ20 = rect;
                        }
                    }
                    else if (arr[i]["jours"].ToString() == "Vendredi")
                    {
                        // Vendredi writes the V fields, with the same layout.
                        if (H == 7)
                        {
                            weekPage.heightV7 = time;
                            weekPage.spanheightV7 = span;
                            weekPage.apheightV7 = ap;
                            weekPage.nameheightV7 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightV7 = color;
                            weekPage.xheightV7 = rect;
                        }
                        else if (H == 8)
                        {
                            weekPage.heightV8 = time;
                            weekPage.spanheightV8 = span;
                            weekPage.apheightV8 = ap;
                            weekPage.nameheightV8 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightV8 = color;
                            weekPage.xheightV8 = rect;
                        }
                        else if (H == 9)
                        {
                            weekPage.heightV9 = time;
                            weekPage.spanheightV9 = span;
                            weekPage.apheightV9 = ap;
                            weekPage.nameheightV9 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightV9 = color;
                            weekPage.xheightV9 = rect;
                        }
                        else if (H == 10)
                        {
                            // Example: a 45-minute lesson at 10:00 gives height 23.565 and span 1.
                            weekPage.heightV10 = time;
                            weekPage.spanheightV10 = span;
                            weekPage.apheightV10 = ap;
                            weekPage.nameheightV10 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightV10 = color;
                            weekPage.xheightV10 = rect;
                        }
                        else if (H == 11)
                        {
                            weekPage.heightV11 = time;
                            weekPage.spanheightV11 = span;
                            weekPage.apheightV11 = ap;
                            weekPage.nameheightV11 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightV11 = color;
                            weekPage.xheightV11 = rect;
                        }
                        else if (H == 12)
                        {
                            weekPage.heightV12 = time;
                            weekPage.spanheightV12 = span;
                            weekPage.apheightV12 = ap;
                            weekPage.nameheightV12 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightV12 = color;
                            weekPage.xheightV12 = rect;
                        }
                        else if (H == 13)
                        {
                            weekPage.heightV13 = time;
                            weekPage.spanheightV13 = span;
                            weekPage.apheightV13 = ap;
                            weekPage.nameheightV13 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightV13 = color;
                            weekPage.xheightV13 = rect;
                        }
                        else if (H == 14)
                        {
                            weekPage.heightV14 = time;
                            weekPage.spanheightV14 = span;
                            weekPage.apheightV14 = ap;
                            weekPage.nameheightV14 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightV14 = color;
                            weekPage.xheightV14 = rect;
                        }
                        else if (H == 15)
                        {
                            weekPage.heightV15 = time;
                            weekPage.spanheightV15 = span;
                            weekPage.apheightV15 = ap;
                            weekPage.nameheightV15 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightV15 = color;
                            weekPage.xheightV15 = rect;
                        }
                        else if (H == 16)
                        {
                            weekPage.heightV16 = time;
                            weekPage.spanheightV16 = span;
                            weekPage.apheightV16 = ap;
                            weekPage.nameheightV16 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightV16 = color;
                            weekPage.xheightV16 = rect;
                        }
                        else if (H == 17)
                        {
                            weekPage.heightV17 = time;
                            weekPage.spanheightV17 = span;
                            weekPage.apheightV17 = ap;
                            weekPage.nameheightV17 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightV17 = color;
                            weekPage.xheightV17 = rect;
                        }
                        else if (H == 18)
                        {
                            weekPage.heightV18 = time;
                            weekPage.spanheightV18 = span;
                            weekPage.apheightV18 = ap;
                            weekPage.nameheightV18 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightV18 = color;
                            weekPage.xheightV18 = rect;
                        }
                        else if (H == 19)
                        {
                            weekPage.heightV19 = time;
                            weekPage.spanheightV19 = span;
                            weekPage.apheightV19 = ap;
                            weekPage.nameheightV19 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightV19 = color;
                            weekPage.xheightV19 = rect;
                        }
                        else if (H == 20)
                        {
                            weekPage.heightV20 = time;
                            weekPage.spanheightV20 = span;
                            weekPage.apheightV20 = ap;
                            weekPage.nameheightV20 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightV20 = color;
                            weekPage.xheightV20 = rect;
                        }
                    }
                    else if (arr[i]["jours"].ToString() == "Samedi")
                    {
                        // Samedi, the last day handled, writes the S fields.
                        if (H == 7)
                        {
                            weekPage.heightS7 = time;
                            weekPage.spanheightS7 = span;
                            weekPage.apheightS7 = ap;
                            weekPage.nameheightS7 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightS7 = color;
                            weekPage.xheightS7 = rect;

                        }
                        else if (H == 8)
                        {
                            weekPage.heightS8 = time;
                            weekPage.spanheightS8 = span;
                            weekPage.apheightS8 = ap;
                            weekPage.nameheightS8 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightS8 = color;
                            weekPage.xheightS8 = rect;
                        }
                        else if (H == 9)
                        {
                            weekPage.heightS9 = time;
                            weekPage.spanheightS9 = span;
                            weekPage.apheightS9 = ap;
                            weekPage.nameheightS9 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightS9 = color;
                            weekPage.xheightS9 = rect;
                        }
                        else if (H == 10)
                        {
                            weekPage.heightS10 = time;
                            weekPage.spanheightS10 = span;
                            weekPage.apheightS10 = ap;
                            weekPage.nameheightS10 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightS10 = color;
                            weekPage.xheightS10 = rect;
                        }
                        else if (H == 11)
                        {
                            weekPage.heightS11 = time;
                            weekPage.spanheightS11 = span;
                            weekPage.apheightS11 = ap;
                            weekPage.nameheightS11 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightS11 = color;
                            weekPage.xheightS11 = rect;
                        }
                        else if (H == 12)
                        {
                            weekPage.heightS12 = time;
                            weekPage.spanheightS12 = span;
                            weekPage.apheightS12 = ap;
                            weekPage.nameheightS12 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightS12 = color;
                            weekPage.xheightS12 = rect;
                        }
                        else if (H == 13)
                        {
                            weekPage.heightS13 = time;
                            weekPage.spanheightS13 = span;
                            weekPage.apheightS13 = ap;
                            weekPage.nameheightS13 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightS13 = color;
                            weekPage.xheightS13 = rect;
                        }
                        else if (H == 14)
                        {
                            weekPage.heightS14 = time;
                            weekPage.spanheightS14 = span;
                            weekPage.apheightS14 = ap;
                            weekPage.nameheightS14 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightS14 = color;
                            weekPage.xheightS14 = rect;
                        }
                        else if (H == 15)
                        {
                            weekPage.heightS15 = time;
                            weekPage.spanheightS15 = span;
                            weekPage.apheightS15 = ap;
                            weekPage.nameheightS15 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightS15 = color;
                            weekPage.xheightS15 = rect;
                        }
                        else if (H == 16)
                        {
                            weekPage.heightS16 = time;
                            weekPage.spanheightS16 = span;
                            weekPage.apheightS16 = ap;
                            weekPage.nameheightS16 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightS16 = color;
                            weekPage.xheightS16 = rect;
                        }
                        else if (H == 17)
                        {
                            weekPage.heightS17 = time;
                            weekPage.spanheightS17 = span;
                            weekPage.apheightS17 = ap;
                            weekPage.nameheightS17 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightS17 = color;
                            weekPage.xheightS17 = rect;
                        }
                        else if (H == 18)
                        {
                            weekPage.heightS18 = time;
                            weekPage.spanheightS18 = span;
                            weekPage.apheightS18 = ap;
                            weekPage.nameheightS18 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightS18 = color;
                            weekPage.xheightS18 = rect;
                        }
                        else if (H == 19)
                        {
                            weekPage.heightS19 = time;
                            weekPage.spanheightS19 = span;
                            weekPage.apheightS19 = ap;
                            weekPage.nameheightS19 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightS19 = color;
                            weekPage.xheightS19 = rect;
                        }
                        else if (H == 20)
                        {
                            weekPage.heightS20 = time;
                            weekPage.spanheightS20 = span;
                            weekPage.apheightS20 = ap;
                            weekPage.nameheightS20 = text + " - " + arr[i]["professeur"].ToString() + " - " + arr[i]["salle"].ToString() + " - " + arr[i]["descrption"].ToString();
                            weekPage.colorheightS20 = color;
                            weekPage.xheightS20 = rect;
                        }
                    }
                    // True only for the last event (i == arr.Count - 1). It closes the page still
                    // being filled and gives it the current counter value, which is not advanced
                    // afterwards.
                    if (arr.Count < i+2)
                    {
                        // The header is recreated and refilled here, so any earlier fields on the
                        // old header object do not carry over.
                        weekHeader = new weekviewheader();
                        weekPage.Name = arr[i]["semaine"].ToString();
                        // The last page is usually closed here rather than at a boundary, so this
                        // is where it gets its dates. For a single-week array, these lines
                        // recompute the values already set at i == 0.
                        string[] word = arr[i]["semaine"].ToString().Split('-');
                        DateTime newDate = FirstDateOfWeekISO8601(Int32.Parse(word[0]), Int32.Parse(word[1]));
                        weekPage.dateS = newDate.ToString("dd/MM/yyyy");
                        weekPage.dateE = newDate.AddDays(6).ToString("dd/MM/yyyy");
                        weekPage.firstday = (newDate.Day).ToString("D2");
                        weekPage.secondday = (newDate.AddDays(1).Day).ToString("D2");
                        weekPage.thirdday = (newDate.AddDays(2).Day).ToString("D2");
                        weekPage.fourthday = (newDate.AddDays(3).Day).ToString("D2");
                        weekPage.fifthday = (newDate.AddDays(4).Day).ToString("D2");
                        weekPage.sixthday = (newDate.AddDays(5).Day).ToString("D2");
                        weekPage.seventhday = (newDate.AddDays(6).Day).ToString("D2");
                        weekPage.weekname = arr[i]["semaine"].ToString();
                        weekHeader.dateS = newDate.ToString("dd/MM/yyyy");
                        weekHeader.dateE = newDate.AddDays(6).ToString("dd/MM/yyyy");
                        weekHeader.firstday = (newDate.Day).ToString("D2");
                        weekHeader.secondday = (newDate.AddDays(1).Day).ToString("D2");
                        weekHeader.thirdday = (newDate.AddDays(2).Day).ToString("D2");
                        weekHeader.fourthday = (newDate.AddDays(3).Day).ToString("D2");
                        weekHeader.fifthday = (newDate.AddDays(4).Day).ToString("D2");
                        weekHeader.sixthday = (newDate.AddDays(5).Day).ToString("D2");
                        weekHeader.seventhday = (newDate.AddDays(6).Day).ToString("D2");
                        weekHeader.weekname = arr[i]["semaine"].ToString();
                        // With no change of week met, this is still the first week, which has its
                        // entry, index 0, from the i == 0 block.
                        if (!firsttime)
                            dictionary.Add(arr[i]["semaine"].ToString(), calandcounter);
                        // After this Add, MyDataSource.Count equals the number of week runs in the
                        // array, one page for each unbroken run of the same key.
                        MyDataSource.Add(weekPage);
                        weekviewheaderList.Add(weekHeader);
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
                    // ISOWeek.GetYear gives the ISO week-based year, which can differ from
                    // check.Year in the first and last days of a calendar year. Because D2 pads
                    // the week, week 7 yields "07", so the key matches a "semaine" written as
                    // "2024-07" but not one written as "2024-7".
                    string weekKey = ISOWeek.GetYear(check) + "-" + weekNum;
                    // If the week has no page, the carousel keeps its default position and the
                    // week label is left unchanged.
                    if (dictionary.ContainsKey(weekKey))
                    {
                        // Position is the carousel index, the same value the week's page received
                        // as its index in MyDataSource.
                        myCarouselView.Position = dictionary[weekKey];
                        // The label shows the raw key, in the same year-week form as the JSON.
                        semainenumber.Text = weekKey;
                    }

                } else
                {
                    // DateTime.Today is the device's local date with the time set to midnight.
                    string weekNum = GetIso8601WeekOfYear(DateTime.Today).ToString("D2");
                    string weekKey = ISOWeek.GetYear(DateTime.Today) + "-" + weekNum;
                    // Today's week is looked up the same way. If the timetable does not cover it,
                    // the position and the label stay as they were.
                    if (dictionary.ContainsKey(weekKey))
                    {
                        int position = dictionary[weekKey];
                        myCarouselView.Position = dictionary[weekKey];
                        semainenumber.Text = weekKey;
                    }
                }
                Console.WriteLine("Mastermenu ?? ");
                // The today button reaches this view through MessagingCenter. The subscription is
                // made only when data exists.
                MessagingCenter.Subscribe<WeekViewPage, string>(this, "TodayButtonClicked", (obj, extra) => TodayButtonClicked(obj, extra));
                }
            // The position handler is attached after the starting Position is set.
            myCarouselView.PositionSelected += MyCarouselView_PositionSelected;
            // Set last, so that when bindings first read this view's members, the lists built
            // above are already in place.
            BindingContext = this;
      
        }
    }
}
