// Stands in for the DeviceOrientation plugin (Xam.Plugin.DeviceOrientation): the orientation of the last configuration change.
using Android.Content.Res;

namespace DeviceOrientation.Forms.Plugin.Abstractions
{
    public enum DeviceOrientations { Portrait, Landscape }
}

namespace DeviceOrientation.Forms.Plugin.Droid
{
    using DeviceOrientation.Forms.Plugin.Abstractions;

    public class DeviceOrientationImplementation
    {
        static DeviceOrientations current = DeviceOrientations.Portrait;

        public static void Init() { }

        public static void NotifyOrientationChange(Configuration newConfig) =>
            current = newConfig.Orientation == Orientation.Landscape ? DeviceOrientations.Landscape : DeviceOrientations.Portrait;

        public DeviceOrientations GetOrientation() => current;
    }
}
