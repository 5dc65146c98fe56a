/*
 * Reacts to a tap on a notification row by branching on the selected item's runtime type. The
 * agenda, absence and evaluation branches copy the notification's fields into a separate model
 * object (Appointment, SingleAbsence or NoteModel) and push the matching detail page modally,
 * passing both that model and the original notification. Any other item is cast to an event
 * notification and opens the event detail page. Once navigation has been awaited, the list
 * selection is reset so the next tap raises the event again.
 */
using System;
using System.Collections.ObjectModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cysadex
{
    public partial class Notifications : ContentView
    {

        ObservableCollection<notificationModel> list;

        public Notifications()
        {
            InitializeComponent();
        }

        async void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {

            if (e.SelectedItem is SingleAgendaNotif)
            {
               

                SingleAgendaNotif scourdsel = e.SelectedItem as SingleAgendaNotif;

                DateTime start = DateTime.Today;
                DateTime end = DateTime.Today;
                var language = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

         
                // The Appointment gets its dates, title, room, teacher, module, class group, type
                // and remark from the notification, with white background and text colours and
                // fixed blank or zero values for the remaining slots. The event and notification
                // ids are passed last.
                Appointment coursdsel = new Appointment(
                    scourdsel.date_start,
                    scourdsel.date_end,
                    scourdsel.title,
                    Color.White, //bgcolor
                    Color.White, //textcolor
                    false,
                    scourdsel.salle,
                    scourdsel.professeur,
                    scourdsel.module,
                    scourdsel.groupe_de_classe,
                    scourdsel.type,
                    scourdsel.remarque,
                    "",
                    "",
                    "",   //nom examen section à ne pas mettre a jour par les notifications car cela ecrase l'info localement (nom examen mis a jour localement)
                    0,
                    false,//Onlycontainssectionpresence
                    scourdsel.event_id,
                    scourdsel.notification_id
                   );
                 

                if (scourdsel != null)
                {

                    await Navigation.PushModalAsync(new DetailPage(coursdsel, scourdsel));
                }


            }
            else if (e.SelectedItem is SingleAbsenceNotif)
            {
                
                SingleAbsenceNotif absencesel = e.SelectedItem as SingleAbsenceNotif;

                // The absence notification is flattened field by field into a SingleAbsence. Its
                // `type` field lands in type_d_enseignement, and the notification id is carried
                // over as well.
                SingleAbsence abs = new SingleAbsence
                {
                    heure_debut = absencesel.heure_debut,
                    heure_fin = absencesel.heure_fin,
                    duree = absencesel.duree,
                    date = absencesel.date,
                    type_d_enseignement = absencesel.type,
                    motif_absence_id = absencesel.motif_absence_id,
                    motif_absence_libelle = absencesel.motif_absence_libelle,
                    type_absence_id = absencesel.type_absence_id,
                    type_absence_libelle = absencesel.type_absence_libelle,
                    absence_id = absencesel.absence_id,
                    duree_h_m = absencesel.duree_h_m,
                    notification_id= absencesel.notification_id
                    

                };



                if (absencesel != null)
                {

                    await Navigation.PushModalAsync(new DetailDetailAbsence(abs, absencesel));
                }
             

            }
            else if (e.SelectedItem is SingleEvaluationNotif)
            {
                SingleEvaluationNotif evalsel_notif = e.SelectedItem as SingleEvaluationNotif;

                // The evaluation notification's marks, with each statistic in two variants (the
                // plain and the "1" fields), are copied into a NoteModel. Here `module` becomes
                // module_nom.
                NoteModel noteModel = new NoteModel
                {
                    id = evalsel_notif.id,
                    evaluation_effective_date = evalsel_notif.evaluation_effective_date,
                    evaluation_type_de_note_libelle = evalsel_notif.evaluation_type_de_note_libelle,
                    mark_note = evalsel_notif.mark_note,
                    mark_max = evalsel_notif.mark_max,
                    mark_max1 = evalsel_notif.mark_max1,
                    mark_min = evalsel_notif.mark_min,
                    mark_min1 = evalsel_notif.mark_min1,
                    mark_avg = evalsel_notif.mark_avg,
                    mark_avg1 = evalsel_notif.mark_avg1,
                    mark_note1 = evalsel_notif.mark_note1,
                    effectif = evalsel_notif.effectif,
                    coef = evalsel_notif.coef,
                    module_nom= evalsel_notif.module,
                    notification_id=evalsel_notif.notification_id

                };
    
       
                // Unlike the other branches, this push has no null check around it. The await
                // returns once the modal page has been pushed, not when it is closed.
                await Navigation.PushModalAsync(new DetailEvaluation(noteModel, evalsel_notif));
             
            }
            else
            {
              
                // Clearing the selection below raises ItemSelected again with a null item. Null
                // fails every `is` test and arrives here, where the cast yields null. The check
                // that follows then skips navigation, so the second call only clears an already
                // empty selection.
                SingleEvenementNotif evensel = (SingleEvenementNotif)e.SelectedItem;
                if (evensel != null)
                {
                    await Navigation.PushModalAsync(new DetailEvent(evensel));
                }
              
            }

            // ItemSelected fires only when the selection changes. Resetting it to null is what
            // lets the user tap the same notification again after returning from the detail page.
            listView.SelectedItem = null;
        }
    }
}
