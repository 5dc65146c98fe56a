/*
 * Shows one absence's details in a modal page and clears that absence's pending notification. The
 * constructor fills the labels from the SingleAbsence and makes a tap on closeLayout pop the page.
 * It then reads a JSON string array stored under "getNotifByAbs" in the app properties. It removes
 * the entry for this absence, writes the list back and sets "AbsencesUpdateFlag" to "1". Finally
 * it starts an unawaited background call to globalsclass.UpdateNotifAsync, which recolours the
 * absence and the optional list item on success.
 */
using I18NPortable;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Acr.UserDialogs;
using Xamarin.Essentials;
using Newtonsoft.Json;
using System.Globalization;
using Newtonsoft.Json.Linq;

namespace cysadex
{
    public partial class DetailDetailAbsence : ContentPage
    {
        public DetailDetailAbsence(SingleAbsence sa, SingleAbsenceNotif item = null)
        {
            InitializeComponent();
            var app = Xamarin.Forms.Application.Current as App;
            if (sa != null)
            {
                module.Text = sa.type_d_enseignement;
                DateTime dt;
                // Parsing uses the invariant culture and the exact pattern, so a value such as
                // "05/03/2024" is shown as is, and any other shape leaves the label's existing
                // text.
                if (DateTime.TryParseExact(sa.date, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt) == true)
                {
                    dateabsenbce.Text = dt.ToString("dd/MM/yyyy");
                }
                else
                {
                    if (DateTime.TryParseExact(sa.date, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt) == true)
                    {
                        dateabsenbce.Text = dt.ToString("dd/MM/yyyy");
                    }
                }
                // For example, "08:00" and "10:00" give "08:00 - 10:00".
                horaires.Text = sa.heure_debut + " - " + sa.heure_fin;
                nature.Text = sa.type_absence_libelle;
            }

            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => { this.close_clicked(); };
            closeLayout.GestureRecognizers.Add(tap);





            List<string> notifs = new List<string>();
            if (app.Properties.ContainsKey("getNotifByAbs") && app.Properties["getNotifByAbs"] != null)
            {
                string getNotifByAbs = (string)app.Properties["getNotifByAbs"];
                // An empty JSON array is skipped, so nothing is deserialised or rewritten.
                if (getNotifByAbs != "[]")
                {
                    JArray jarr = (JArray)JsonConvert.DeserializeObject(getNotifByAbs);
                    notifs.AddRange(jarr.ToObject<List<String>>());
                    string inList = "";
                    if (notifs.Count > 0)
                    {
                        // Only the first entry whose leading part is absence_id is taken.
                        // For example, "42|x" matches id "42".
                        inList = notifs.FirstOrDefault(stringToCheck => stringToCheck.Split('|')[0] == sa.absence_id);
                        if (inList != null && inList != "")
                        {
                            // The entry is removed and persisted before the server call, so the
                            // stored list drops it whatever UpdateNotifAsync later returns.
                            notifs.Remove(inList);
                            app.Properties["getNotifByAbs"] = JsonConvert.SerializeObject(notifs.ToArray());
                            app.Properties["AbsencesUpdateFlag"] = "1";
                            if (sa != null)
                            {
#pragma warning disable 4014
                                // The constructor returns at once without waiting for this task,
                                // and warning 4014 is silenced around it for that reason.
                                Task.Run(async () =>
                                {
                                    var flag = await globalsclass.UpdateNotifAsync(sa.notification_id, "ABSENCES");
                                    if (flag == true)
                                    {
                                        // Only a true result marks the absence white and greys the
                                        // optional notification item.
                                        sa.Unseen = "#ffffff";
                                        if (item != null) item.Naturecolor = "#a4a4a4";
                                    }
                                });
#pragma warning restore 4014
                            }
                        }
                    }
                }
            }
        }
        void close_clicked()
        {
            // The returned task is not awaited.
            Navigation.PopModalAsync();
        }
    }
}
