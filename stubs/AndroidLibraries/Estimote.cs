// Stands in for the Estimote SDK (EstimoteSdk): beacon monitoring; the device says which beacons are in range.
using System;
using System.Collections.Generic;
using System.Linq;

namespace EstimoteSdk
{
    public class Region : Java.Lang.Object
    {
        public Region(string identifier, string proximityUUID) { ProximityUUID = proximityUUID; }

        public string ProximityUUID { get; }
    }

    public class Beacon : Java.Lang.Object
    {
        internal Beacon(string proximityUUID) { ProximityUUID = proximityUUID; }

        public string ProximityUUID { get; }
        /// <summary>
        /// Major, Minor and Rssi are always 0 in this stub, where a real beacon reports its own.
        /// </summary>
        public int Major { get; }
        public int Minor { get; }
        public int Rssi { get; }
    }

    public class BeaconManager : Java.Lang.Object
    {
        static readonly List<Beacon> inRange = new List<Beacon>();
        static readonly List<(BeaconManager manager, Region region)> monitored = new List<(BeaconManager, Region)>();

        public BeaconManager(Android.Content.Context context) { }

        public event EventHandler<EnteredRegionEventArgs> EnteredRegion;
        /// <summary>
        /// Never raised in this stub, unlike the Estimote SDK, which raises it when monitored
        /// beacons leave range.
        /// </summary>
        public event EventHandler<ExitedRegionEventArgs> ExitedRegion;

        /// <summary>
        /// Ignored in this stub; the SDK uses these periods to time its background scans.
        /// </summary>
        public void SetBackgroundScanPeriod(long scanPeriodMillis, long waitTimeMillis) { }

        public void Connect(IServiceReadyCallback callback) => AndroidHost.MainLoop.Post(callback.OnServiceReady);

        public void StartMonitoring(Region region)
        {
            lock (monitored)
                monitored.Add((this, region));
            Enter(this, region);
        }

        public void StopMonitoring(Region region)
        {
            lock (monitored)
                monitored.RemoveAll(m => m.manager == this && m.region == region);
        }

        public void Disconnect()
        {
            lock (monitored)
                monitored.RemoveAll(m => m.manager == this);
        }

        // The device: a beacon with this UUID comes in range.
        public static void BeaconInRange(string proximityUUID)
        {
            lock (inRange)
                inRange.Add(new Beacon(proximityUUID));
            List<(BeaconManager manager, Region region)> all;
            lock (monitored)
                all = monitored.ToList();
            foreach (var m in all)
                Enter(m.manager, m.region);
        }

        static void Enter(BeaconManager manager, Region region)
        {
            List<Beacon> beacons;
            lock (inRange)
                beacons = inRange.Where(b => string.Equals(b.ProximityUUID, region.ProximityUUID, StringComparison.OrdinalIgnoreCase)).ToList();
            if (beacons.Count > 0)
                AndroidHost.MainLoop.Post(() => manager.EnteredRegion?.Invoke(manager, new EnteredRegionEventArgs(region, beacons)));
        }

        public interface IServiceReadyCallback : Android.Runtime.IJavaObject
        {
            void OnServiceReady();
        }

        public class EnteredRegionEventArgs : EventArgs
        {
            internal EnteredRegionEventArgs(Region region, IList<Beacon> beacons)
            {
                Region = region;
                Beacons = beacons;
            }

            public Region Region { get; }
            public IList<Beacon> Beacons { get; }
        }

        public class ExitedRegionEventArgs : EventArgs
        {
        }
    }
}
