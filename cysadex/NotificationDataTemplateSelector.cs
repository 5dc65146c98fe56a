/*
 * Picks the row template for a notification list by the item's runtime type. Agenda items get the
 * course template, absence items get the absence template, and evaluation items get the note
 * template. Anything else, including a null item, falls through to the event template. The choice
 * is also stored in a public property before it is returned.
 */
using Xamarin.Forms;

namespace cysadex
{
    public class NotificationDataTemplateSelector : DataTemplateSelector
    {

        public DataTemplate NotificationNote { get; set; }
        public DataTemplate NotificationCours { get; set; }
        public DataTemplate NotificationAbsence { get; set; }
        public DataTemplate NotificationEvent { get; set; }

        /// <summary>
        /// This is overwritten on every call, so it only ever reflects the item most recently
        /// templated, not any particular row.
        /// </summary>
        public DataTemplate notificationTemplateToReturn { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is SingleAgendaNotif)
            {
                notificationTemplateToReturn = NotificationCours;
            }
            else if (item is SingleAbsenceNotif)
            {
                notificationTemplateToReturn = NotificationAbsence;
            }
            else if (item is SingleEvaluationNotif)
            {
                notificationTemplateToReturn = NotificationNote;
            }
            else
            {
                // Because the `is` tests are false for null, a null item also ends up with the
                // event template.
                notificationTemplateToReturn = NotificationEvent;
            }

            return notificationTemplateToReturn;
        }
    }
}
