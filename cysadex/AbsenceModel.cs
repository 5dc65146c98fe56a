using System.Collections.ObjectModel;

namespace cysadex
{
    /// <summary>
    /// One subject of the absences grid: its name, total hours, absence count and absences.
    /// </summary>
    public class AbsenceModel
    {
        public string module_nom { get; set; }
        public string nombre_heures { get; set; }
        public int nombre_absences { get; set; }
        public ObservableCollection<SingleAbsence> lesabsences { get; set; }
    }
}
