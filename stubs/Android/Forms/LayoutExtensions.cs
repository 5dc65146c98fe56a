// Stand-in for LayoutExtensions.ToView and NativeViewWrapper of Xamarin.Forms.Platform.Android: an Android view inside a Forms layout.
namespace Xamarin.Forms.Platform.Android
{
    public static class LayoutExtensions
    {
        public static View ToView(this global::Android.Views.View view) => new NativeViewWrapper(view);
    }

    public class NativeViewWrapper : View
    {
        public NativeViewWrapper(global::Android.Views.View nativeView) => NativeView = nativeView;

        public global::Android.Views.View NativeView { get; }
    }
}
