/*
 * Shows a single evaluation's mark as a modal page. The constructor draws a bar chart through
 * Graph, fills the labels from the NoteModel, and removes this mark's entry from the notification
 * list kept in the application Properties. It then flags the notification as seen on the server in
 * the background. When the client short name is stored, it adds two toolbar items that show it.
 * Tapping the close layout pops the modal page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microcharts;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SkiaSharp;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Entry = Microcharts.Entry;
using Orientation = Microcharts.Orientation;

namespace cysadex
{
    public partial class DetailEvaluation : ContentPage
    {
        public string mark_min
        {
            get;
            set;
        }
        public string mark_max
        {
            get;
            set;
        }
        public string mark_avg
        {
            get;
            set;
        }
        public string effectif
        {
            get;
            set;
        }
        public string coef
        {
            get;
            set;
        }

        /// <summary>
        /// Graph and the date parsing read nm before the null check below, so callers must pass a
        /// non-null model; sen is only touched after a successful server update.
        /// </summary>
        public DetailEvaluation(NoteModel nm, SingleEvaluationNotif sen = null)
        {
            InitializeComponent();
            Graph(nm);

            // The close control is a layout rather than a button, so a tap recognizer is attached
            // to it and routes to close_clicked.
            var closeTap = new TapGestureRecognizer();
            closeTap.Tapped += (s, e) =>
            {
                close_clicked();
            };
            closeLayout.GestureRecognizers.Add(closeTap);

            DateTime formattedDate;
            App curApp = Application.Current as App;

            // The date must be exactly day/month/four-digit year; on failure datenote keeps its
            // XAML text.
            if (DateTime.TryParseExact(nm.evaluation_effective_date, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out formattedDate))
            {
                // Parsing and formatting use the same pattern, so the label shows the date text in
                // that form; the parse only checks that the input matches it.
                datenote.Text = formattedDate.ToString("dd/MM/yyyy");
            }
            else if (DateTime.TryParseExact(nm.evaluation_effective_date, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out formattedDate))
            {
                datenote.Text = formattedDate.ToString("dd/MM/yyyy");
            }

            if (nm != null)
            {
                module.Text = nm.module_nom;
                type.Text = nm.evaluation_type_de_note_libelle;
                note.Text = nm.mark_note;
                moyenne.Text = nm.mark_avg;
                coefss.Text = nm.coef;
            }

            // getNotifByMark holds a JSON array of strings, serialized back into Properties below
            // after the matching entry is removed.
            List<string> ListNotifMarks = new List<string>();
            if (curApp.Properties.ContainsKey("getNotifByMark") && curApp.Properties["getNotifByMark"] != null)
            {
                string Notifications = (string)curApp.Properties["getNotifByMark"];

                // Only the exact text "[]" is skipped here; an empty array written any other way
                // still deserializes to an empty list, and the Count check below stops it.
                if (Notifications != "[]")
                {
                    JArray allNotifications = (JArray)JsonConvert.DeserializeObject(Notifications);
                    ListNotifMarks.AddRange(allNotifications.ToObject<List<string>>());

                    string notifMark = "";
                    if (ListNotifMarks.Count > 0)
                    {
                        // Entries are "id|..." strings; the part before the first '|' must equal
                        // the id. Only the first match is handled.
                        notifMark = ListNotifMarks.FirstOrDefault((string stringToCheck) => stringToCheck.Split('|')[0] == nm.id);

                        // FirstOrDefault returns null when no entry's id part matches, so both
                        // null and the empty string mean there is nothing to clear.
                        if (notifMark != "" && notifMark != null)
                        {
                            // Remove drops only the first equal string, so duplicates of the same
                            // entry would stay in the stored list.
                            ListNotifMarks.Remove(notifMark);
                            curApp.Properties["getNotifByMark"] = JsonConvert.SerializeObject(ListNotifMarks.ToArray());
                            // The stored list and MarksUpdateFlag are updated right away, before
                            // the server call below finishes, so a failed call leaves the local
                            // entry removed and only skips the color changes.
                            curApp.Properties["MarksUpdateFlag"] = "1";


                            if (nm != null)
                            {
                                // The task is started and not awaited, so the constructor returns
                                // at once and the color updates land later on a thread-pool
                                // thread.
                                Task.Run(async () =>
                                {
                                    bool status = await globalsclass.UpdateNotifAsync(nm.notification_id, "MARKS");
                                    if (status)
                                    {
                                        // The two colors are changed only when UpdateNotifAsync
                                        // reports success.
                                        nm.Unseen = "#ffffff";
                                        if (sen != null)
                                            sen.Naturecolor = "#a4a4a4";

                                    }
                                });
                            }
                        }
                    }


                }
            }


            // Both toolbar items show the same client short name, one with an icon, and their
            // commands do nothing when tapped.
            if (((App)Application.Current).Properties.ContainsKey("client_short_name") && ((App)Application.Current).Properties["client_short_name"] != null)
            {
                ToolbarItem tbi1 = new ToolbarItem { Text = ((App)Application.Current).Properties["client_short_name"].ToString(), Order = ToolbarItemOrder.Default, Priority = 0, Command = new Command(() =>
                        {

                        }) };
                ToolbarItem tbi2 = new ToolbarItem { Text = ((App)Application.Current).Properties["client_short_name"].ToString(), Icon = "toolbar_icon.png", Order = ToolbarItemOrder.Default, Priority = 0, Command = new Command(() =>
                        {

                        }) };

                this.ToolbarItems.Add(tbi1);
                this.ToolbarItems.Add(tbi2);
            }
        }


        /// <summary>
        /// Builds a four-bar chart of the minimum, average, obtained and maximum marks on a fixed 0
        /// to 20 scale. Bar heights come from the float fields of the model, and the labels come
        /// from its string fields. The sen parameter is not read.
        /// </summary>
        public void Graph(NoteModel nm, SingleEvaluationNotif sen = null)
        {

            Console.WriteLine("Graph --");

            string smin = nm.mark_min;
            string smoy = nm.mark_avg;
            string smax = nm.mark_max;
            string note = nm.mark_note;

            float min = nm.mark_min1;
            float max = nm.mark_max1;
            float moy = nm.mark_avg1;
            float fnote = nm.mark_note1;
            float nt = fnote;
            float mynote = fnote;
            string mmin = "";
            string mmax = "";
            // Whole-number text from 1 to 20 gets ".00" appended so it matches the two-decimal
            // style, for example "12" becomes "12.00"; "0", "12.5" or any other text passes
            // through unchanged.
            if (smin == "1" || smin == "2" || smin == "3" || smin == "4" || smin == "5" || smin == "6" || smin == "7" || smin == "8" || smin == "9" || smin == "10" || smin == "11" || smin == "12" || smin == "13" || smin == "14" || smin == "15" || smin == "16" || smin == "17" || smin == "18" || smin == "19" || smin == "20")
            {
                mmin = smin + ".00";
            }
            else
            {
                mmin = smin;
            }

            // Same padding as for the minimum, applied to the maximum label.
            if (smax == "1" || smax == "2" || smax == "3" || smax == "4" || smax == "5" || smax == "6" || smax == "7" || smax == "8" || smax == "9" || smax == "10" || smax == "11" || smax == "12" || smax == "13" || smax == "14" || smax == "15" || smax == "16" || smax == "17" || smax == "18" || smax == "19" || smax == "20")
            {
                mmax = smax + ".00";
            }
            else
            {
                mmax = smax;
            }

            // The average is rounded to two decimals, and a comma separator from the current
            // culture is turned into a period, for example 11.456 gives "11,46" or "11.46", and
            // both end up as "11.46".
            double mss = System.Math.Round(moy, 2);
            string mms = mss.ToString().Replace(",", ".");
            Console.WriteLine("test --> " + mms);

            // The obtained mark is rounded to a whole number with Math.Round's default to-even
            // rule, so 15.6 gives "16" and 14.5 gives "14". This text is compared with the raw min
            // and max strings below, which match only when those are plain whole numbers such as
            // "16", not "16.00".
            double mn = System.Math.Round(nt, 0);
            string mynt = mn.ToString();

            // The case is chosen by comparing the obtained mark with the average. A mark above the
            // average is drawn after the average bar, giving min, average, obtained, max.
            // Otherwise it is drawn before it, giving min, obtained, average, max.
            if (nt > moy)
            {
                Console.WriteLine("Pour le test obtenue --> " + mynt);
                Console.WriteLine("Pour le test maximum --> " + smax);

                // A rounded mark equal to the maximum text picks this branch; for example, a mark
                // of 17.6 rounds to "18" and matches a maximum of "18".
                if (mynt == smax)
                {
                    Entry[] entries = new Entry[] {
                        new Entry(min) {
                            Label = "Minimum", ValueLabel = mmin, TextColor = SKColor.Parse("#000000"),
                            Color = SKColor.Parse("#FF0000"),

                        },


                        new Entry(moy) {
                            Label = "Moyenne", TextColor = SKColor.Parse("#000000"),
                            ValueLabel = mms, Color = SKColor.Parse("FFA500"),
                        },

                        new Entry(mynote) {
                            Label = "Obtenue", TextColor = SKColor.Parse("#000000"),
                            ValueLabel = note, Color = SKColor.Parse("#004DFF"),
                        },
                        new Entry(max) {
                            Label = "Maximum", TextColor = SKColor.Parse("#000000"),
                            ValueLabel = mmax, Color = SKColor.Parse("#4DFF00"),
                        },

                };

                    // MaxValue and MinValue fix the axis at 0 to 20 whatever the actual marks, so
                    // every chart of this page shares one scale.
                    chartView.Chart = new BarChart { Entries = entries, LabelTextSize = 28, MaxValue = 20, MinValue = 0, LabelOrientation = Orientation.Vertical, ValueLabelOrientation = Orientation.Vertical};
                }
                else
                {
                    Entry[] entries = new Entry[] {
                        new Entry(min) {
                            Label = "Minimum", TextColor = SKColor.Parse("#000000"),
                            ValueLabel = mmin, Color = SKColor.Parse("#FF0000"),
                        },


                        new Entry(moy) {
                            Label = "Moyenne", TextColor = SKColor.Parse("#000000"),
                            ValueLabel = mms, Color = SKColor.Parse("FFA500"),
                        },

                        new Entry(mynote) {
                            Label = "Obtenue", TextColor = SKColor.Parse("#000000"),
                            ValueLabel = note, Color = SKColor.Parse("#004DFF"),
                        },
                        new Entry(max) {
                            Label = "Maximum", TextColor = SKColor.Parse("#000000"),
                            ValueLabel = mmax, Color = SKColor.Parse("#4DFF00"),
                        },

                };
                    chartView.Chart = new BarChart { Entries = entries, LabelTextSize = 28, MaxValue = 20, MinValue = 0, LabelOrientation = Orientation.Vertical, ValueLabelOrientation = Orientation.Vertical };

                }
            }
            else
            {
                // A rounded mark equal to the minimum text picks this branch; for example, a mark
                // of 4.2 rounds to "4" and matches a minimum of "4".
                if (mynt == smin)
                {
                    Entry[] entries = new Entry[] {
                        new Entry(min) {
                            Label = "Minimum", TextColor = SKColor.Parse("#000000"),
                            ValueLabel = mmin, Color = SKColor.Parse("#FF0000"),
                        },

                        new Entry(mynote) {
                            Label = "Obtenue", TextColor = SKColor.Parse("#000000"),
                            ValueLabel = note, Color = SKColor.Parse("#004DFF"),
                        },

                        new Entry(moy) {
                            Label = "Moyenne", TextColor = SKColor.Parse("#000000"),
                            ValueLabel = mms, Color = SKColor.Parse("#FFA500"),
                        },
                        new Entry(max) {
                            Label = "Maximum", TextColor = SKColor.Parse("#000000"),
                            ValueLabel = mmax, Color = SKColor.Parse("#4DFF00"),
                        },
                };
                    // The chart uses the same fixed 0 to 20 scale and vertical labels as in the
                    // above-average case.
                    chartView.Chart = new BarChart { Entries = entries, LabelTextSize = 28, MaxValue = 20, MinValue = 0, LabelOrientation = Orientation.Vertical, ValueLabelOrientation = Orientation.Vertical};
                }
                else
                {
                    Entry[] entries = new Entry[] {
                        new Entry(min) {
                            Label = "Minimum", TextColor = SKColor.Parse("#000000"),
                            ValueLabel = mmin, Color = SKColor.Parse("#FF0000"),
                        },

                        new Entry(mynote) {
                            Label = "Obtenue", TextColor = SKColor.Parse("#000000"),
                            ValueLabel = note, Color = SKColor.Parse("#004DFF"),
                        },

                        new Entry(moy) {
                            Label = "Moyenne", TextColor = SKColor.Parse("#000000"),
                            ValueLabel = mms, Color = SKColor.Parse("#FFA500"),
                        },
                        new Entry(max) {
                            Label = "Maximum", TextColor = SKColor.Parse("#000000"),
                            ValueLabel = mmax, Color = SKColor.Parse("#4DFF00"),
                        },
                };
                    chartView.Chart = new BarChart { Entries = entries, LabelTextSize = 28, MaxValue = 20, MinValue = 0, LabelOrientation = Orientation.Vertical, ValueLabelOrientation = Orientation.Vertical};
                }

            }
        }

        /// <summary>
        /// PopModalAsync is not awaited, so the tap handler returns before the page is removed;
        /// this page has to have been pushed with PushModalAsync for the pop to remove it.
        /// </summary>
        void close_clicked()
        {
            Navigation.PopModalAsync();
        }
    }
}
