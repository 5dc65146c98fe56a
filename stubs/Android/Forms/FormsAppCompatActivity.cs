// Stand-in for FormsAppCompatActivity of Xamarin.Forms.Platform.Android: the activity that hosts a Forms application.
using Android.Support.V7.App;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// LoadApplication makes the app current; only the first OnStart sends start; Back asks the top
    /// modal, popping it if unhandled, else the main page.
    /// </summary>
    public class FormsAppCompatActivity : AppCompatActivity
    {
        Application application;
        bool started;

        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        protected void LoadApplication(Application application)
        {
            this.application = application;
            Application.SetCurrentApplication(application);
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (started || application == null) return;
            started = true;
            application.SendStart();
        }

        public override void OnBackPressed()
        {
            if (SendBackButtonPressed()) return;
            base.OnBackPressed();
        }

        // The modal on top closes first; otherwise the main page decides (a navigation page pops).
        bool SendBackButtonPressed()
        {
            var main = application?.MainPage;
            if (main == null) return false;
            var modals = main.Navigation.ModalStack;
            if (modals.Count == 0) return main.SendBackButtonPressed();
            if (!modals[modals.Count - 1].SendBackButtonPressed()) main.Navigation.PopModalAsync();
            return true;
        }
    }
}
