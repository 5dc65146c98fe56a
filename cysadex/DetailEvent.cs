using System.Threading.Tasks;
using I18NPortable;
using Xamarin.Forms;

namespace cysadex
{
    /// <summary>
    /// Detail of an "OTHERS" notification, opened modally from the notification list; opening it
    /// marks it read.
    /// </summary>
    public class DetailEvent : ContentPage
    {
        public DetailEvent(SingleEvenementNotif notif)
        {
            Title = notif.objet;
            var close = new Button { Text = "close".Translate() };
            close.Clicked += (s, e) => Navigation.PopModalAsync();
            Content = new StackLayout
            {
                Padding = 20,
                Children =
                {
                    close,
                    new Label { Text = notif.objet, FontAttributes = FontAttributes.Bold },
                    new Label { Text = notif.eventdate.ToString("dd/MM/yyyy HH:mm") },
                    new Label { Text = notif.message },
                }
            };

            // The OTHERS list reloads on the next "NotificationRead".
            Application.Current.Properties["OthersUpdateFlag"] = "1";
            Task.Run(async () =>
            {
                if (await globalsclass.UpdateNotifAsync(notif.notification_id, "OTHERS"))
                    notif.Naturecolor = "#a4a4a4";
            });
        }
    }
}
