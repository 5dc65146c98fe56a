/*
 * Turns the marks JSON in Properties["evalData"] into NoteModel rows. It walks
 * data.notes_visibles.list_notes, drops corrected module averages, parses each mark and sorts the
 * rows by evaluation date, newest first. It then stores the distinct subject names and mark types
 * as JSON arrays in Properties and posts "FiltersLoaded" on the main thread. Notes raises
 * PropertyChanged only when the whole collection is replaced.
 */
using System;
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
    /// The marks page's model, built from the list_marks answer the dashboard stores in
    /// Properties["evalData"], newest first. It stores the subject and type filter lists
    /// ("matieres", "types") and then sends "FiltersLoaded".
    /// </summary>
    public class EvaluationsPageModel : INotifyPropertyChanged
    {
        private ObservableCollection<NoteModel> notes;
        public ObservableCollection<NoteModel> Notes
        {
            get { return notes; }
            set
            {
                notes = value;
                OnPropertyChanged("Notes");
            }
        }

        public EvaluationsPageModel()
        {
            App app = Application.Current as App;
            var list = new ObservableCollection<NoteModel>();
            // Without evalData the loop is skipped: Notes is empty, and the filter lists are still
            // stored as empty arrays.
            if (app.Properties.ContainsKey("evalData") && app.Properties["evalData"] != null)
            {
                // Throws if data, notes_visibles or list_notes is missing.
                JToken marks = JObject.Parse(app.Properties["evalData"].ToString())["data"]["notes_visibles"]["list_notes"];
                foreach (JToken current in marks.Children())
                {
                    string mark = (String)current["mark_note"];
                    // Rows whose type is the corrected module average are left out entirely.
                    if ((String)current["evaluation_type_de_note_libelle"] == "MOYENNE UV CORRIGEE")
                        continue;
                    // A mark equal to that label is shown as an underscore; it then fails to
                    // parse, counts as 0 and gets no coefficient.
                    if (mark == "MOYENNE UV CORRIGEE")
                        mark = "_";
                    // Status words (EXCUSEE, INEXCUSEE...) count as 0 and carry no coefficient.
                    float valeur;
                    // Invariant culture: "12.5" parses to 12.5, but "12,5" fails, so such a mark
                    // shows without its coefficient and counts as 0.
                    bool chiffre = float.TryParse(mark, NumberStyles.Float, CultureInfo.InvariantCulture, out valeur);
                    // A numeric mark is joined to its coefficient, so mark "14" with coefficient
                    // "2" gives "14(2)"; mark_avg, mark_max and mark_min must convert to float or
                    // the constructor throws.
                    list.Add(new NoteModel()
                    {
                        id = (String)current["mark_id"],
                        module_nom = (String)current["module_nom"],
                        evaluation_effective_date = (String)current["evaluation_effective_date"],
                        evaluation_type_de_note_libelle = (String)current["evaluation_type_de_note_libelle"],
                        mark_note = mark,
                        coef_note = chiffre ? mark + "(" + (String)current["evaluation_coef"] + ")" : mark,
                        mark_min = (String)current["mark_min"],
                        mark_max = (String)current["mark_max"],
                        mark_avg = (String)current["mark_avg"],
                        mark_note1 = valeur,
                        mark_avg1 = (float)current["mark_avg"],
                        mark_max1 = (float)current["mark_max"],
                        mark_min1 = (float)current["mark_min"],
                        effectif = (String)current["effectif"],
                        coef = (String)current["evaluation_coef"],
                        notification_id = (String)current["notification_id"]
                    });
                }
            }
            // Dates must be dd/MM/yyyy or ParseExact throws; rows with the same date keep their
            // list order because OrderByDescending is stable.
            Notes = new ObservableCollection<NoteModel>(list.OrderByDescending(x => DateTime.ParseExact(x.evaluation_effective_date, "dd/MM/yyyy", CultureInfo.InvariantCulture)));
            // Distinct keeps the first-seen order, so both filter lists follow the newest-first
            // order of Notes.
            app.Properties["matieres"] = JsonConvert.SerializeObject(Notes.Select(x => x.module_nom).Distinct().ToArray());
            app.Properties["types"] = JsonConvert.SerializeObject(Notes.Select(x => x.evaluation_type_de_note_libelle).Distinct().ToArray());

            // Sent once the page has taken this model as its BindingContext.
            Device.BeginInvokeOnMainThread(() => MessagingCenter.Send(this, "FiltersLoaded", true));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
