// Stands in for the RoundedBoxView plugin: a box with rounded corners (Forms' BoxView already has CornerRadius).
using Xamarin.Forms;

namespace RoundedBoxView.Forms.Plugin.Abstractions
{
    public class RoundedBoxView : BoxView
    {
    }
}

namespace RoundedBoxView.Forms.Plugin.Droid
{
    public static class RoundedBoxViewRenderer
    {
        public static void Init() { }
    }
}
