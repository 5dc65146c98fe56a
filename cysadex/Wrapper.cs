/*
 * Side-menu detail page that swaps its Title and Content per section. The dashboard and the
 * notification state are built once and reused. The agenda, absence, marks and links sections
 * arrive ready-made inside their goTo* messages. The events view is rebuilt on each goToEvents.
 * After subscribing, the constructor asks for a recount of every notification category.
 */
using talvavio;
using I18NPortable;
using Xamarin.Forms;

namespace cysadex
{
    /// <summary>
    /// Detail page of the side menu: shows the section that each goTo* message carries or names,
    /// the dashboard first.
    /// </summary>
    public class Wrapper : ContentPage
    {
        Dashboard dashboard;
        LocalNotif localNotif;

        public Wrapper()
        {
            dashboard = new Dashboard();
            localNotif = new LocalNotif();
            show("dashboard".Translate(), dashboard);

            // The subscriptions match only messages sent with an Application as sender and the
            // exact argument type given here.
            MessagingCenter.Subscribe<Application, bool>(this, "goToAccueil", (s, b) => show("dashboard".Translate(), dashboard));
            MessagingCenter.Subscribe<Application, TelerikCalendar>(this, "goToQr", (s, v) => show("agenda".Translate(), v));
            MessagingCenter.Subscribe<Application, WeekViewPage>(this, "goToAgenda", (s, v) => show("agenda".Translate(), v));
            MessagingCenter.Subscribe<Application, AbsencePage>(this, "goToAbsence", (s, v) => show("absences".Translate(), v));
            MessagingCenter.Subscribe<Application, EvaluationPage>(this, "goToEvaluation", (s, v) => show("evaluations".Translate(), v));
            MessagingCenter.Subscribe<Application, UsefulLinksPage>(this, "goToLiens", (s, v) => show("liens".Translate(), v));
            // A new tabs view is built each time, so the events section always opens on the agenda
            // category.
            MessagingCenter.Subscribe<Application, bool>(this, "goToEvents", (s, b) => show("events".Translate(), notifications()));

            // The tab badges start from the server's unread counts.
            foreach (var category in new[] { "MARKS", "ABSENCES", "EVENTS", "OTHERS" })
                MessagingCenter.Send(Application.Current, "NotificationRead", category);
        }

        void show(string title, View section)
        {
            Title = title;
            Content = section;
        }

        /// <summary>
        /// One tab a category, with its unread count; the list shows the chosen tab's items.
        /// </summary>
        View notifications()
        {
            // Every tab rebinds this one list to its own category object; the agenda is shown
            // first.
            var list = new Notifications { BindingContext = localNotif.agenda };
            var tabs = new StackLayout { Orientation = StackOrientation.Horizontal };
            foreach (object category in new object[] { localNotif.agenda, localNotif.absence, localNotif.evaluation, localNotif.evenement })
            {
                var tab = new Button { BindingContext = category };
                // Tab text, badge count and badge visibility come from Name, CountNotif and
                // IsNotifVisible on each category object.
                tab.SetBinding(Button.TextProperty, "Name");
                // The foreach variable is fresh on each pass, so each handler keeps its own
                // category.
                tab.Clicked += (s, e) => list.BindingContext = category;
                var badge = new Label { BindingContext = category, TextColor = Color.Red, VerticalOptions = LayoutOptions.Center };
                badge.SetBinding(Label.TextProperty, "CountNotif");
                badge.SetBinding(IsVisibleProperty, "IsNotifVisible");
                tabs.Children.Add(tab);
                tabs.Children.Add(badge);
            }
            return new StackLayout { Children = { tabs, list } };
        }
    }
}
