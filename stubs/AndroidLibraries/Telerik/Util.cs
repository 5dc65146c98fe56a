// Stands in for Telerik UI for Android (Com.Telerik.Android.Common.Util): density-independent sizes in pixels.
namespace Com.Telerik.Android.Common
{
    public static class Util
    {
        public static int GetDP(float value) => (int)(value * Density + 0.5f);

        public static int GetSP(float value) => (int)(value * Density + 0.5f);

        static float Density => global::Android.App.Application.Context.Resources.DisplayMetrics.Density;
    }
}
