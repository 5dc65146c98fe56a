using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using JavaNet = Java.Net;
using AndroidNet = Android.Net;
using Android.App;
using cysadex.Droid;



namespace cysadex.Droid
{
    [Activity(Label = "AwesomeRenderer")]
    public class AwesomeRenderer : LabelRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {

            base.OnElementChanged(e);

            var label = Control as Android.Widget.TextView;

            string text = label.Text;

            // Text of zero or one character is treated as an icon glyph and gets fontawesome.ttf
            // from the assets. Longer text keeps the default font.
            if (text.Length <= 1)
            {
                var font = Android.Graphics.Typeface.CreateFromAsset(Forms.Context.ApplicationContext.Assets, "fontawesome.ttf");
                label.Typeface = font;
            }


        }
    }


}
