/*
 * Groups appointments under one day, keeping the raw yyyyMMdd key and a display string for that
 * day.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;

namespace cysadex
{
    public class PlanningClass : ObservableCollection<Appointment>
    {
        //#region CONSTRUCTORS
        public PlanningClass(string heading) : base()
        {
            Heading = heading;
            // Throws FormatException unless the heading is exactly eight digits in year, month,
            // day order.
            DateTime dt = DateTime.ParseExact(heading, "yyyyMMdd",CultureInfo.InvariantCulture);
            // The slash in this format is the current culture's date separator, so some cultures
            // show another character.
            HeadingDate = dt.ToString("dd/MM/yyyy", CultureInfo.CurrentCulture);
        }
        //#endregion CONSTRUCTORS    
        //#region PROPERTIES
        public String Heading { get; set; }
        public String HeadingDate { get; set; }
        //#endregion PROPERTIES
    }
}
