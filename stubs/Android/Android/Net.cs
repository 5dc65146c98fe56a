// Stand-in for Android.Net.Uri, Android.Net.Wifi.WifiManager, Android.Bluetooth.BluetoothAdapter and Android.Media.RingtoneManager (Mono.Android).
namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        internal readonly string Text;
        internal Uri(string text) => Text = text;
        internal string Path => Text.StartsWith("file://") ? Text.Substring(7) : Text;
    }
}

namespace Android.Net.Wifi
{
    public class WifiManager : Java.Lang.Object
    {
        internal WifiManager() { }

        public bool IsWifiEnabled { get; private set; }

        public bool SetWifiEnabled(bool enabled)
        {
            IsWifiEnabled = enabled;
            return true;
        }
    }
}

namespace Android.Bluetooth
{
    public class BluetoothAdapter : Java.Lang.Object
    {
        BluetoothAdapter() { }

        public static BluetoothAdapter DefaultAdapter { get; } = new BluetoothAdapter();

        internal bool Enabled;

        public bool Enable()
        {
            Enabled = true;
            return true;
        }
    }
}

namespace Android.Media
{
    [System.Flags]
    public enum RingtoneType { Notification = 2 }

    public class RingtoneManager : Java.Lang.Object
    {
        /// <summary>
        /// The type is ignored: every type gives the notification sound URI.
        /// </summary>
        public static Android.Net.Uri GetDefaultUri(RingtoneType type) => new Android.Net.Uri("content://settings/system/notification_sound");
    }
}
