/*
 * Runs an Android background service that watches for one beacon region through the Estimote SDK.
 * Each start command calls ScanForBeacon with a fixed UUID. ScanForBeacon builds a Region and a
 * BeaconManager, hooks the enter and exit handlers, and connects. Monitoring begins only when the
 * manager calls back OnServiceReady, so _region must be set before Connect runs. On entry, each
 * reported beacon's proximity UUID is written into the shared Xamarin.Forms application
 * properties, and OnDestroy disconnects whichever manager is current.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support;
using Android.Support.V4.Content;
using Android.Support.V4.Graphics;
using Android.Net;
using EstimoteSdk;
using Xamarin.Essentials;


namespace cysadex.Droid
{
    [Service]
    public class EstimoteMonitoringService : IntentService, BeaconManager.IServiceReadyCallback
    {

        /// <summary>
        /// Replaced on each non-stop scan and read by OnServiceReady, the stop branch and
        /// OnDestroy.
        /// </summary>
        BeaconManager _beaconManager;
        Region _region;



        /// <summary>
        /// BeaconManager calls this once Connect(this) has bound the service, and it monitors
        /// whatever region the latest ScanForBeacon stored.
        /// </summary>
        public void OnServiceReady()
        {
            System.Console.WriteLine("Service is Ready ");

                _beaconManager.StartMonitoring(_region);

           

        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Null-conditional because the service can be destroyed before any scan has created a
            // manager.
            _beaconManager?.Disconnect();
          

        }

        /// <summary>
        /// The worker step only logs; beacon work is started from OnStartCommand instead.
        /// </summary>
        protected override void OnHandleIntent(Intent intent)
        {
            System.Console.WriteLine(" zoukoukou koukou");

        }

        /// <summary>
        /// Sticky asks Android to recreate the service after it is killed. The intent may then be
        /// null, and it is not read here. The base hands the intent on to OnHandleIntent.
        /// </summary>
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            base.OnStartCommand(intent, flags, startId);

            ScanForBeacon("fda50694-a4e3-4fb1-afcf-c6ac07647824");

            return StartCommandResult.Sticky;
        }

        /// <summary>
        /// The stop UUID ends monitoring of the current region. Any other UUID gets a new region
        /// and BeaconManager, in place of the previous one.
        /// </summary>
        public void ScanForBeacon(string uuidsalle)
        {

            if(!uuidsalle.Equals("fdb50291-a4e3-4fb1-afcf-c6ac07647824"))
            {

            _region = new Region("",  uuidsalle );

            // A manager from an earlier start is disconnected first, which ends its monitoring.
            _beaconManager?.Disconnect();
            _beaconManager = new BeaconManager(Android.App.Application.Context);
            // ToMillis turns 1 and 10 seconds into 1000 and 10000 milliseconds for the background
            // scan timing.
            _beaconManager.SetBackgroundScanPeriod(Java.Util.Concurrent.TimeUnit.Seconds.ToMillis(1),Java.Util.Concurrent.TimeUnit.Seconds.ToMillis(10));


            // The handlers go onto the freshly created manager, so earlier managers' subscriptions
            // are not stacked here.
            _beaconManager.EnteredRegion += OnEnteredRegion;
            _beaconManager.ExitedRegion += OnExitedRegion;
          
            _beaconManager.Connect(this);

            }
            else if(uuidsalle.Equals("fdb50291-a4e3-4fb1-afcf-c6ac07647824"))
            {
                //Stop Scanning
                System.Console.WriteLine("uuidsalle estimote page " + uuidsalle);
                // Stops the region from the last non-stop scan, while the manager itself stays
                // connected.
                _beaconManager.StopMonitoring(_region);


            }

           


        }


        /// <summary>
        /// Only fetches the Wi-Fi system service and logs around it, and any exception is caught
        /// and printed.
        /// </summary>
        public void WifiTest()
        {
            try
            {

                System.Console.WriteLine(" WIFITEST 1 Esti page");
                Android.Net.Wifi.WifiManager wifiManager = (Android.Net.Wifi.WifiManager)this.GetSystemService(Context.WifiService);
                System.Console.WriteLine(" WIFITEST 2");


            }
            catch (Exception ex)
            {
                System.Console.WriteLine(" EXCEPTION " + ex);
            }


        }

        public void OnExitedRegion(object sender, BeaconManager.ExitedRegionEventArgs e)
        {

            System.Console.WriteLine("Beacon not in range ");
        }

        public async void OnEnteredRegion(object sender, BeaconManager.EnteredRegionEventArgs e)
        {
            var app = Xamarin.Forms.Application.Current as App;

            System.Console.WriteLine("Enter region" );

            foreach (var beacon in e.Beacons)
            {

                // Every beacon writes the same key, so after the loop it holds the UUID of the
                // last beacon in e.Beacons; the properties are not saved here.
                app.Properties["beaconuud"] = beacon.ProximityUUID;
              

                System.Console.WriteLine("Beacon ProximityUUID " + beacon.ProximityUUID);

                System.Console.WriteLine("Beacon Major " + beacon.Major.ToString());

                System.Console.WriteLine("Beacon Minor " + beacon.Minor.ToString());

                System.Console.WriteLine("Beacon Rssi " + beacon.Rssi.ToString());

            }

        }
    }
}
