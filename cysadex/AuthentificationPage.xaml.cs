/*
 * Signs a student in. After checking both fields, it runs
 * CalendarEventsHelper.ConextionwebserviceAsync off the UI thread with the trimmed login, and a
 * zero result stops with an alert. On success it copies the connection values held in
 * Application.Current.Properties into a single fresh User row of epfe.db3. It then saves the login
 * and the logged flag to Properties and replaces MainPage with the side menu. The button stays
 * disabled, and the spinner visible, only while the call runs.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using I18NPortable;
using Newtonsoft.Json.Linq;
using SQLite;
using talvavio.Data;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cysadex
{
    /// <summary>
    /// Sign-in page: checks the login through the school API, keeps the session in the SQLite User
    /// row that LocalDB restores, then opens the side menu.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AuthentificationPage : ContentPage
    {
        public II18N Strings => I18N.Current;

        public AuthentificationPage()
        {
            InitializeComponent();
            // Prefills the login field from the last successful sign-in, which connexion_clicked
            // saves before leaving the page.
            if (Application.Current.Properties.ContainsKey("identifiant"))
                identifiant.Text = Application.Current.Properties["identifiant"]?.ToString();
            BindingContext = this;
        }

        async void connexion_clicked(object sender, EventArgs e)
        {
            // The login needs a non-blank character, but the password only needs to be non-empty,
            // so a password of spaces passes this check.
            if (string.IsNullOrWhiteSpace(identifiant.Text) || string.IsNullOrEmpty(password.Text))
            {
                await DisplayAlert("authtitle".Translate(), "emptyfields".Translate(), "ok".Translate());
                return;
            }

            App app = Application.Current as App;
            connexion.IsEnabled = false;
            loginactivity.IsVisible = true;
            // The student is looked up by this LDAP key.
            app.Properties["ETUD__LOGIN"] = "ETUD__LOGIN";
            string login = identifiant.Text.Trim();
            // Runs on a pool thread so the UI keeps drawing the activity indicator; only the login
            // is trimmed, and the password is passed as typed.
            int result = await Task.Run(() => CalendarEventsHelper.ConextionwebserviceAsync(login, password.Text));
            loginactivity.IsVisible = false;
            connexion.IsEnabled = true;

            if (result == 0)
            {
                await DisplayAlert("authtitle".Translate(), "authfailed".Translate(), "ok".Translate());
                return;
            }

            // The student's answer, kept under "data", carries the id that attendance signing sends.
            if (app.Properties.ContainsKey("data"))
                app.Properties["user_id"] = (string)JObject.Parse(app.Properties["data"].ToString())["user_id"];

            var dbPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "epfe.db3");
            SQLiteConnection conn = new SQLiteConnection(dbPath);
            conn.CreateTable<User>();
            // Clearing the table first leaves this login as the only User row.
            conn.DeleteAll<User>();
            conn.Insert(new User
            {
                mail = login,
                loged = "true",
                endpoint = property("endPoint"),
                endPoint_user = property("endPoint_user"),
                endPoint_pwd = property("endPoint_pwd"),
                etudelogin = property("ETUD__LOGIN"),
                profil = property("profile"),
                current = property("currentConfig"),
                client_short_name = property("client_short_name"),
                userid = property("user_id"),
                theyear = property("theyear"),
            });
            conn.Close();

            app.Properties["identifiant"] = login;
            app.Properties["logged"] = "true";
            // Persisted before the page swap so that a later start can prefill the login.
            await app.SavePropertiesAsync();
            Application.Current.MainPage = new NavigationPage(new MasterMenuPage());
        }

        /// <summary>
        /// Gives the stored value as text, or null when the key is absent or holds null; such keys
        /// become null columns of the User row.
        /// </summary>
        static string property(string key)
        {
            return Application.Current.Properties.ContainsKey(key) ? Application.Current.Properties[key]?.ToString() : null;
        }
    }
}
