/*
 * Hosts the Xamarin.Forms application on Android and passes platform events to it. OnCreate sets
 * the bar layouts, initialises Forms and each plugin, and loads App. It then starts the beacon
 * monitoring service directly below API 23, or otherwise goes through the runtime location
 * permission flow, whose answer arrives in OnRequestPermissionsResult. Activity results are used
 * by both the authentication continuation and the image picker, which waits on
 * PickImageTaskCompletionSource. Rotations go to the orientation plugin, the calendar helper and
 * MessagingCenter, and notification intents become navigation messages.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Bluetooth;
using Xamarin.Forms.Platform.Android;
using talvavio;
using Xamarin.Forms;
using Acr.UserDialogs;
using DeviceOrientation.Forms.Plugin.Droid;
using ImageCircle.Forms.Plugin.Droid;
using RoundedBoxView.Forms.Plugin.Droid;
using Microsoft.IdentityModel.Clients.ActiveDirectory;
using Xamarin.Forms.DataGrid;
using CarouselView.FormsPlugin.Android;

namespace cysadex.Droid
{
    /// <summary>
    /// Because ScreenSize and Orientation are declared as handled, a rotation calls
    /// OnConfigurationChanged instead of recreating the activity. SingleTop sends a relaunch to
    /// OnNewIntent while this activity is on top, and the launcher entry is SplashScreenActivity.
    /// </summary>
    [Activity(Label = "CYSADEX", Icon = "@drawable/ic_launcher", Theme="@style/MyTheme", ConfigurationChanges = global::Android.Content.PM.ConfigChanges.ScreenSize | global::Android.Content.PM.ConfigChanges.Orientation, LaunchMode = Android.Content.PM.LaunchMode.SingleTop, MainLauncher = false)]
    public class MainActivity : FormsAppCompatActivity
    {
        public const string TAG = "MainActivity"; // Nom pour les logs
        private static MainActivity instance = null;
        /// <summary>
        /// Passed to RequestPermissions and matched in OnRequestPermissionsResult to recognise the
        /// location answer.
        /// </summary>
        private const int RequestLocationId = 0; //Numéro unique pour la demande des permissions
        /// <summary>
        /// Keeps the saved state, so Forms.Init below receives the same bundle as base.OnCreate.
        /// </summary>
        Bundle bbundle;
        protected override void OnCreate(Bundle bundle)
        {
            //Layouts du TabBar et du ToolBar
            FormsAppCompatActivity.TabLayoutResource = cysadex.Droid.Resource.Layout.Tabbar;
            // These layouts are set together with the tab bar layout above, before base.OnCreate,
            // so the activity has them when it builds its bars.
            FormsAppCompatActivity.ToolbarResource = cysadex.Droid.Resource.Layout.Toolbar;
            bbundle = bundle;

            base.OnCreate(bundle);
            //Récupération du Bundle de l'Intent
            if (this.Intent.Extras != null)
            {
                // Each extra is read as a string only for debug logging, and extras of other types
                // log as null.
                foreach (var key in this.Intent.Extras.KeySet())
                {
                    if (key != null)
                    {
                        var value = this.Intent.Extras.GetString(key);
                        Log.Debug(TAG, "Key: {0} Value: {1}", key, value);
                    }
                }
            }



            
            // Forms and every plugin are initialised before LoadApplication, so they are ready
            // when App builds its pages.
            Forms.Init(this, bbundle)  ;    
            UserDialogs.Init(this);
            global::Xamarin.Essentials.Platform.Init(this, bundle);
            ImageCircleRenderer.Init();
            RoundedBoxViewRenderer.Init();
            DeviceOrientationImplementation.Init();
            CarouselViewRenderer.Init();
            //DIFFERENTS ROWS
            DataGridComponent.Init();

            //FOR IMAGES
            Zumero.DataGridComponent.Init();


            LoadApplication(new App());
            //Andoids 6+ nécessite des permissions spécifiques 
            if ((int)Build.VERSION.SdkInt < 23)
            {
                // Below API 23, location is granted at install, so the status is granted and the
                // service starts at once. From API 23 on, GetPermission handles the runtime request instead.
                var mBeaconDefinition = new BeaconUuid("StatutGranted");
                StartService(new Intent(this, typeof(EstimoteMonitoringService)));
            }
            else
            {
                GetPermission();
            }

            // The handler is empty. It observes unhandled exceptions without logging them, and the
            // process still ends.
            AppDomain.CurrentDomain.UnhandledException +=  (sender, args) =>
            {

            };
        }


        /// <summary>
        /// If fine location is already granted, this records the granted status, turns on Wi-Fi and
        /// Bluetooth, starts the beacon service and returns. Otherwise it shows a rationale or asks for both location
        /// permissions under RequestLocationId.
        /// </summary>
        private void GetPermission()
        {
            // Only fine location is checked below, and coarse location is requested alongside it.
            string[] permissionsLocation = { Android.Manifest.Permission.AccessCoarseLocation, Android.Manifest.Permission.AccessFineLocation  };
            if (CheckSelfPermission(Android.Manifest.Permission.AccessFineLocation) == Permission.Granted)
            {
                Console.WriteLine("Granted Location");
                var status = "StatutGranted";
                // The BeaconUuid object is not stored; it is only constructed with the status
                // string, as in the grant and deny paths of OnRequestPermissionsResult.
                var mBeaconDefinition = new BeaconUuid(status);


                // Wi-Fi and Bluetooth are switched on without asking the user, and the Wi-Fi state
                // is logged before and after the change.
                var wifi = (Android.Net.Wifi.WifiManager)GetSystemService(Context.WifiService);
                Console.WriteLine("Wifi STATUS +"+ (wifi.IsWifiEnabled).ToString());
                wifi.SetWifiEnabled(true);
                Console.WriteLine("Wifi STATUS +" + (wifi.IsWifiEnabled).ToString());
                BluetoothAdapter blueTest = BluetoothAdapter.DefaultAdapter;
                blueTest.Enable();
                StartService(new Intent(this, typeof(EstimoteMonitoringService)));
                // Returning here skips both the rationale dialog and the permission request.
                return;
            }

            // This is true after an earlier denial that was not marked "don't ask again". Yes then
            // asks again; No closes the dialog, and no status is recorded and no service is
            // started.
            if (ShouldShowRequestPermissionRationale(Android.Manifest.Permission.AccessFineLocation))
            {
                //Montre une boîte de dialogue à l'utilisateur
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                Console.WriteLine("Access to location");
                alert.SetTitle("Access to location");
                alert.SetMessage("Location access is required to start monitoring the beacon");

                alert.SetPositiveButton("Yes", (senderAlert, args) =>
                {
                    RequestPermissions(permissionsLocation, RequestLocationId);
                });

                alert.SetNegativeButton("No", (senderAlert, args) =>
                {
                });
                alert.Show();
            }
            else
            {
                //Sinon on lance la demande des permissions
                RequestPermissions(permissionsLocation, RequestLocationId);
            }
        }


        /// <summary>
        /// Logs only whether Wi-Fi is on and changes nothing.
        /// </summary>
        public void WifiTest()
        {
            var wifi = (Android.Net.Wifi.WifiManager)GetSystemService(Context.WifiService);
            Console.WriteLine("Wifi STATUS +" + (wifi.IsWifiEnabled).ToString());

        }

        //Cette fonction s'execute lorsque l'utilisateur fait une demande de permission
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // Any other request code falls through with nothing done.
            if (requestCode == RequestLocationId)
            {

                // Fine location is the second entry of permissionsLocation. An interrupted request
                // returns an empty array and is treated as a denial.
                if (grantResults.Length > 1 && grantResults[1] == Permission.Granted)
                {
                    // This matches the already-granted branch of GetPermission: it records the
                    // granted status, turns on Wi-Fi and Bluetooth, and starts monitoring.
                    Console.WriteLine("Location permission is available");
                    var status = "StatutGranted";
                    var mBeaconDefinition = new BeaconUuid(status);
                    var wifi = (Android.Net.Wifi.WifiManager)GetSystemService(Context.WifiService);
                    Console.WriteLine("Wifi STATUS +" + (wifi.IsWifiEnabled).ToString());
                    wifi.SetWifiEnabled(true);
                    Console.WriteLine("Wifi STATUS +" + (wifi.IsWifiEnabled).ToString());
                    BluetoothAdapter blueTest = BluetoothAdapter.DefaultAdapter;
                    blueTest.Enable();
                    StartService(new Intent(this, typeof(EstimoteMonitoringService)));
                }
                else
                {
                    // On denial the status "StatutDenied" is recorded and Wi-Fi and Bluetooth are
                    // still turned on, but the monitoring service is not started.
                    Console.WriteLine("Location permission is denied");
                    Android.Widget.Toast.MakeText(this, "Location permission is denied.", Android.Widget.ToastLength.Short).Show();
                    var status = "StatutDenied";

                    //On notifie dans le Singleton que le monitoring est HS
                    var mBeaconDefinition = new BeaconUuid(status);
                    var wifi = (Android.Net.Wifi.WifiManager)GetSystemService(Context.WifiService);
                    Console.WriteLine("Wifi STATUS +" + (wifi.IsWifiEnabled).ToString());
                    wifi.SetWifiEnabled(true);
                    Console.WriteLine("Wifi STATUS +" + (wifi.IsWifiEnabled).ToString());
                    BluetoothAdapter blueTest = BluetoothAdapter.DefaultAdapter;
                    blueTest.Enable();
                }



            }
        }

        // pour l'arret du service

        void OnStopServiceMessage(object obj)
        {
            // Stops the beacon monitoring service and tells the user with a short toast.
            Console.WriteLine("Stopping Service");
            Android.Widget.Toast.MakeText(this, "Stopping Service.", Android.Widget.ToastLength.Short).Show();
            StopService(new Intent(this, typeof(EstimoteMonitoringService)));
        }

        //Démarrage du service
        public void OnStartServiceMessage(object obj)
        {
            // Starting a service that is already running does not create a second one; Android
            // sends another start command to the running instance.
            Console.WriteLine("Starting Service");
            StartService(new Intent(this, typeof(EstimoteMonitoringService)));
        }



        //Pour la sélection d'image
        public TaskCompletionSource<System.IO.Stream> PickImageTaskCompletionSource { set; get; }

        /// <summary>
        /// Request code for the image chooser started by PicturePickerImplementation, which
        /// OnActivityResult checks for.
        /// </summary>
        public static readonly int PickImageId = 1000;

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent intent)
        {
            base.OnActivityResult(requestCode, resultCode, intent);
            try
            {
                // Every activity result goes to the authentication library first, whatever its
                // request code, so its sign-in flow can resume.
                AuthenticationAgentContinuationHelper.SetAuthenticationAgentContinuationEventArgs(requestCode, resultCode, intent);
                if (requestCode == PickImageId)
                {
                    // A cancelled pick or missing data completes the task with null, so the
                    // awaiting caller gets no image instead of waiting without end.
                    if ((resultCode == Result.Ok) && (intent != null))
                    {
                        Android.Net.Uri uri = intent.Data;
                        System.IO.Stream stream = ContentResolver.OpenInputStream(uri);

                        // Réglage du résultat du Task à stream
                        PickImageTaskCompletionSource.SetResult(stream);
                    }
                    else
                    {
                        PickImageTaskCompletionSource.SetResult(null);
                    }
                }
            }
            catch(Exception)
            {
                // Any exception while the result is handled, such as the stream failing to open,
                // also completes the task with null.
                PickImageTaskCompletionSource.SetResult(null);
            }

        }


        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {

            base.OnConfigurationChanged(newConfig);

            
            // These three calls run in order: the orientation plugin is updated first, then the
            // calendar helper, then Forms subscribers.
            DeviceOrientationImplementation.NotifyOrientationChange(newConfig);

            DayViewClassHelper.changeState();
           
            Console.WriteLine("orientation : " + newConfig.Orientation.ToString());
          
            // The orientation is sent as its enum name, for example "Landscape" or "Portrait",
            // under the message "IRotationChange".
            MessagingCenter.Send(Xamarin.Forms.Application.Current, "IRotationChange", newConfig.Orientation.ToString());

        }

        public override void OnBackPressed()
        {
            var app = Xamarin.Forms.Application.Current as App;
            // While the Forms property "logged" reads "true", Back does nothing. If the key is
            // missing or holds any other value, the default handling runs.
            if (app.Properties.ContainsKey("logged") && app.Properties["logged"].ToString() == "true")
            {
                return;
            }
            else
            {
                base.OnBackPressed();
            }
        }

        protected override void OnNewIntent(Intent intent)
        {
            // Each known type creates a new page and sends it, or sends true for EVENTS, under its
            // own message name. An empty, missing or unknown type sends nothing.
            String type = intent.GetStringExtra("type");
            String source = intent.GetStringExtra("Source");
            if (!String.IsNullOrEmpty(type))
            {
                if (type == "AGENDA")
                {
                    MessagingCenter.Send(Xamarin.Forms.Application.Current, "goToAgenda", new WeekViewPage());

                }
                else if(type == "ABSENCES")
                {
                    MessagingCenter.Send(Xamarin.Forms.Application.Current, "goToAbsence", new AbsencePage());
                }
                else if (type == "EVENTS")
                {
                    MessagingCenter.Send(Xamarin.Forms.Application.Current, "goToEvents", true);
                }
                else if (type == "EVALUATIONS")
                {
                    MessagingCenter.Send(Xamarin.Forms.Application.Current, "goToEvaluation", new EvaluationPage()); ;
                }
            }
        }
    }




}
