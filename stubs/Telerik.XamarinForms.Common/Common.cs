// Stands in for Telerik UI for Xamarin (Telerik.XamarinForms.Common): the shared enums and event args.
using System;

namespace Telerik.XamarinForms.Common
{
    public enum Orientation { Horizontal, Vertical }

    public enum Location { Left, Top }

    public class ValueChangedEventArgs<T> : EventArgs
    {
        public ValueChangedEventArgs(T newValue) { NewValue = newValue; }

        public T NewValue { get; }
    }
}
