/*
 * Sets up the application's shared Properties (API endpoint and credentials), initializes
 * localization, and chooses the first page from a stored "logged" flag. Properties are persisted
 * whenever the app goes to sleep, so values set elsewhere, such as "logged", carry over to the
 * next launch.
 */
using System;
using System.Reflection;
using talvavio.Data;
using I18NPortable;
using Xamarin.Forms;


namespace cysadex
{
    public partial class App : Application
    {
        private const int defaultTimespan = 1;
        public App()
        {
            InitializeComponent();


            // When the CYSADEX_ENDPOINT environment variable is unset (null), the default URL is
            // used.
            Properties["endPoint"] = Environment.GetEnvironmentVariable("CYSADEX_ENDPOINT") ?? "https://mydata-api.example/";


            Properties["endPoint_user"] = "YOUR_API_USER";
            Properties["endPoint_pwd"] = "YOUR_API_PASSWORD";


            // A missing translation key throws rather than showing the "$" symbol. Log output is
            // discarded, and resources are loaded from the "Locals" folder of this assembly.
            I18N.Current
                .SetNotFoundSymbol("$")
                .SetFallbackLocale("fr")
                .SetThrowWhenKeyNotFound(true)
                .SetLogger(text => { })
                .SetResourcesFolder("Locals")
                .Init(GetType().GetTypeInfo().Assembly);


            talvavio.Data.LocalDB localDB = new talvavio.Data.LocalDB();
            SettingItems setting = new SettingItems { SettingItem = "TD", DefaultCircleColor = "#64f1df" };
            setting = new SettingItems { SettingItem = "CM", DefaultCircleColor = "#5078ec" };
            setting = new SettingItems { SettingItem = "TP", DefaultCircleColor = "#f87a35" };
            setting = new SettingItems { SettingItem = "EXAM", DefaultCircleColor = "#ff1313" };
            setting = new SettingItems { SettingItem = "Autre", DefaultCircleColor = "#6ef164" };


            Console.WriteLine("BEFOR LOGGED TEST CONTENT "+ Properties.ContainsKey("logged").ToString());
            // Only a stored value whose text is exactly "true" counts as logged in. Anything else,
            // including a missing key, leads to the authentication page.
            if (Properties.ContainsKey("logged") && Properties["logged"].ToString() == "true")
            {
                MainPage = new NavigationPage(new MasterMenuPage());
            }
            else
            {
                MainPage = new NavigationPage(new AuthentificationPage());
            }
        }

        protected override void OnStart()
        {
            // Handle when your app starts
        }

        /// <summary>
        /// SavePropertiesAsync writes the Properties dictionary to storage. Its task is not
        /// awaited.
        /// </summary>
        protected override void OnSleep()
        {
            // Handle when your app sleeps
            Application.Current.SavePropertiesAsync();
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }

        private void lienutile_clicked()
        {
        }


        private static System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
    }
}
