/*
 * Renders Xamarin.Forms frames on Android and gives the native view group the FrameBackground
 * drawable once an element is attached.
 */
using Android.Content.Res;

using Android.Graphics.Drawables;
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using cysadex.Droid;

namespace cysadex.Droid
{
    public class CustomFrameRenderer : FrameRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Frame> e)
        {

            base.OnElementChanged(e);

            // This is skipped on detach, when NewElement is null.
            if (e.NewElement != null)
            {                
                this.ViewGroup.SetBackgroundResource(Resource.Drawable.FrameBackground);
            } 

            
        }

        
    }


}
