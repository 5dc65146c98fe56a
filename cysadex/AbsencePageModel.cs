/*
 * Builds one AbsenceModel per subject from the JSON in Properties["absenceData"]. Each entry of
 * its "data" array gives a module name and a list_absence array, which becomes SingleAbsence
 * objects whose duree values are summed into the subject's hours. All absences are also pooled,
 * and the distinct teaching types and absence type labels are stored as JSON string arrays.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace cysadex
{
    /// <summary>
    /// The absences page's model, built from the list_absences answer the dashboard stores in
    /// Properties["absenceData"]. It stores the Type and Nature filter lists ("typeabs",
    /// "nature") and then sends "DataLoaded".
    /// </summary>
    public class AbsencePageModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Replacing the whole collection raises PropertyChanged so bound views rebind; items added
        /// to it rely on the collection's own notifications.
        /// </summary>
        private ObservableCollection<AbsenceModel> absences;
        public ObservableCollection<AbsenceModel> Absences
        {
            get { return absences; }
            set
            {
                absences = value;
                OnPropertyChanged("Absences");
            }
        }

        public AbsencePageModel()
        {
            // Expects Application.Current to be the App, since its Properties dictionary is read
            // and written below.
            App app = Application.Current as App;
            Absences = new ObservableCollection<AbsenceModel>();
            List<SingleAbsence> all = new List<SingleAbsence>();
            // With no stored answer, the list stays empty and both filter keys are still written,
            // each as "[]".
            if (app.Properties.ContainsKey("absenceData") && app.Properties["absenceData"] != null)
            {
                // The stored value is parsed as a JSON object whose "data" member must be an array
                // of subjects.
                JArray data = (JArray)JObject.Parse(app.Properties["absenceData"].ToString())["data"];
                foreach (JToken module in data)
                {
                    var lesabsences = new ObservableCollection<SingleAbsence>();
                    foreach (JToken current in module["ABSENCES"]["list_absence"].Children())
                    {
                        // A key missing from an absence gives null for that field. coursename
                        // copies the subject name so that a pooled absence still knows its
                        // subject.
                        lesabsences.Add(new SingleAbsence() { absence_id = (String)current["absence_id"],
                                                              date = (String)current["date"],
                                                              duree = (String)current["duree"],
                                                              duree_h_m = (String)current["duree_h_m"],
                                                              heure_debut = (String)current["heure_debut"],
                                                              heure_fin = (String)current["heure_fin"],
                                                              motif_absence_id = (String)current["motif_absence_id"],
                                                              motif_absence_libelle = (String)current["motif_absence_libelle"],
                                                              type_absence_id = (String)current["type_absence_id"],
                                                              type_absence_libelle = (String)current["type_absence_libelle"],
                                                              type_d_enseignement = (String)current["type_d_enseignement"],
                                                              notification_id = (String)current["notification_id"],
                                                              coursename = (String)module["module_nom"] });
                    }
                    // Parsing with the invariant culture reads a dot as the decimal point on any
                    // device. For example, durations "1.5" and "2" sum to 3.5, stored as "3.5"; a
                    // subject with no absences gives "0".
                    double heures = lesabsences.Sum(x => double.Parse(x.duree, CultureInfo.InvariantCulture));
                    Absences.Add(new AbsenceModel { module_nom = (String)module["module_nom"], nombre_heures = heures.ToString(CultureInfo.InvariantCulture), nombre_absences = lesabsences.Count, lesabsences = lesabsences });
                    all.AddRange(lesabsences);
                }
            }
            // Distinct keeps the first occurrence of each value, in order, so types A, B, A are
            // stored as ["A","B"].
            app.Properties["typeabs"] = JsonConvert.SerializeObject(all.Select(x => x.type_d_enseignement).Distinct().ToArray());
            app.Properties["nature"] = JsonConvert.SerializeObject(all.Select(x => x.type_absence_libelle).Distinct().ToArray());

            // Sent once the page has taken this model as its BindingContext.
            Device.BeginInvokeOnMainThread(() => MessagingCenter.Send(this, "DataLoaded", true));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
