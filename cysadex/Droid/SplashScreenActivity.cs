/*
 * A launcher activity that shows the splash theme and starts MainActivity right away. The start is
 * queued on a thread-pool thread and then posted back to the UI thread. NoHistory removes the
 * splash from the back stack once MainActivity covers it.
 */
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;

namespace cysadex.Droid
{
    [Activity(Label = "CYSADEX", MainLauncher = true, Theme = "@style/Theme.Splash", NoHistory = true)]
    public class SplashScreenActivity : Activity
    {
        protected async override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            gsavedInstanceState = savedInstanceState;

            ThreadPool.QueueUserWorkItem(o => LoadActivity());
        }

        void LoadActivity()
        {
            var intent = new Intent(this, typeof(MainActivity));
            RunOnUiThread(() => StartActivity(intent));
        }

        private Android.OS.Bundle gsavedInstanceState;

        protected override void OnRestoreInstanceState(Android.OS.Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);

            // If the bundle holds no saved position, tab 0 is used.
            var selectedTab = savedInstanceState.GetInt("selectedTabPosition", 0);

            // Only an action bar in tab navigation has an item to select; the splash theme has no
            // action bar at all.
            if (ActionBar != null && ActionBar.NavigationMode == ActionBarNavigationMode.Tabs)
                ActionBar.SetSelectedNavigationItem(selectedTab);
        }
    }
}
