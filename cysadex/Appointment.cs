/*
 * Holds one agenda item: its start and end, title, lead and background colours and all-day flag,
 * plus the lesson's room, teacher, module, class group, type, remark, live value, iCal flag and
 * ids. The constructor sets every one of these properties, and public setters can change them
 * later. Three read-only strings format the times and the all-day flag for display.
 */
using System;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace cysadex
{
    /// <summary>
    /// One lesson (or iCal event) of the agenda, as the calendars, lists and DetailPage show it.
    /// </summary>
    public class Appointment : IAppointment
    {
        public Appointment(DateTime start, DateTime end, string title, Color leadColor, Color itemColor, bool isEventAllDay,
                           string salle, string professeur, string lemodule, string groupe_de_classe, string letype,
                           string remarque, string live, string grouping, string groupingTitle, int iD, bool isIcal,
                           string event_id, string notification_id)
        {
            this.StartDate = start;
            this.EndDate = end;
            this.Title = title;
            this.LeadBorderColor = leadColor;
            this.ItemBackgroundColor = itemColor;
            this.IsEventAllDay = isEventAllDay;
            this.Salle = salle;
            this.Professeur = professeur;
            this.LeModule = lemodule;
            this.Groupe_de_classe = groupe_de_classe;
            this.LeType = letype;
            this.Remarque = remarque;
            this.Live = live;
            this.isIcal = isIcal;
            this.event_id = event_id;
            this.notification_id = notification_id;
        }

        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Title { get; set; }
        public Color LeadBorderColor { get; set; }
        public Color ItemBackgroundColor { get; set; }
        public bool IsEventAllDay { get; set; }
        public string Salle { get; set; }
        public string Professeur { get; set; }
        public string LeModule { get; set; }
        public string Groupe_de_classe { get; set; }
        public string LeType { get; set; }
        public string Remarque { get; set; }
        public string Live { get; set; }
        public bool isIcal { get; set; }
        public string event_id { get; set; }
        public string notification_id { get; set; }

        /// <summary>
        /// Gives "Journée" for an all-day item and an empty string otherwise.
        /// </summary>
        public string AllDayString => IsEventAllDay ? "Journée" : "";
        /// <summary>
        /// HH gives a 24-hour clock with leading zeros, so 9:05 in the evening shows as "21:05";
        /// the ':' is the current culture's time separator.
        /// </summary>
        public string StartTimeString => StartDate.ToString("HH:mm");
        public string EndTimeString => EndDate.ToString("HH:mm");
    }
}
