/*
 * Constructing it stores the device name and version in application properties under "Device" and
 * "Version".
 */
using System;
using Xamarin.Forms;


namespace talvavio.Data
{
    public class DeviceInfo
    { 
        public DeviceInfo(string Devicename, String Version)
        {
            var app = Application.Current as cysadex.App;
            app.Properties["Device"] =Devicename;
            app.Properties["Version"] =  Version;
        }
    }
}
