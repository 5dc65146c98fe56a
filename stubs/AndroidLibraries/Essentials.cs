// Stands in for Xamarin.Essentials (its netstandard build has no Platform.Init and no working location): the platform Init and the device's position.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static void Init(Android.App.Activity activity, Android.OS.Bundle bundle) { }
    }

    public enum GeolocationAccuracy { Best }

    public class GeolocationRequest
    {
        public GeolocationRequest(GeolocationAccuracy accuracy) { }
    }

    public class Location
    {
        public Location(double latitude, double longitude, double? altitude)
        {
            Latitude = latitude;
            Longitude = longitude;
            Altitude = altitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
        public double? Altitude { get; }
    }

    public static class Geolocation
    {
        // The device's position; null when it has no fix.
        public static Location DeviceLocation { get; set; } = new Location(48.8566, 2.3522, 35);

        public static Task<Location> GetLocationAsync(GeolocationRequest request) => Task.FromResult(DeviceLocation);
    }

    public class PermissionException : UnauthorizedAccessException
    {
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
    }

    public class FeatureNotEnabledException : InvalidOperationException
    {
    }
}
