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
        // The label's own font, given back when its text grows past one character later.
        Android.Graphics.Typeface textFont;

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {

            base.OnElementChanged(e);

            var label = Control as Android.Widget.TextView;

            string text = label.Text;
            textFont = label.Typeface;

            // Text of zero or one character is treated as an icon glyph and gets fontawesome.ttf
            // from the assets. Longer text keeps the default font. OnElementPropertyChanged checks
            // again whenever the text changes, for example when a binding sets it later.
            if (text.Length <= 1)
            {
                var font = Android.Graphics.Typeface.CreateFromAsset(Forms.Context.ApplicationContext.Assets, "fontawesome.ttf");
                label.Typeface = font;
            }


        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == Label.TextProperty.PropertyName)
                Control.Typeface = Control.Text.Length <= 1
                    ? Android.Graphics.Typeface.CreateFromAsset(Forms.Context.ApplicationContext.Assets, "fontawesome.ttf")
                    : textFont;
        }
    }


}
