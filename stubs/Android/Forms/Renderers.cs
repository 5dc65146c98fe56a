// Stand-in for the Label and Frame renderers of Xamarin.Forms.Platform.Android, the bases of the app's own renderers.
using System;
using Android.Widget;

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        /// <summary>
        /// NewElement has no setter and no constructor here, so it is always null. In Xamarin.Forms
        /// the constructor sets it.
        /// </summary>
        public TElement NewElement { get; }
    }

    public class LabelRenderer
    {
        public TextView Control { get; private set; }

        protected virtual void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            if (e.NewElement == null) return;
            Control = Control ?? new TextView(Forms.Context);
            Control.Text = e.NewElement.Text;
        }

        protected virtual void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Label.TextProperty.PropertyName) Control.Text = ((Label)sender).Text;
        }
    }

    public class FrameRenderer : global::Android.Views.ViewGroup
    {
        public FrameRenderer() : base(Forms.Context) { }

        public global::Android.Views.ViewGroup ViewGroup => this;

        protected virtual void OnElementChanged(ElementChangedEventArgs<Frame> e) { }
    }
}
