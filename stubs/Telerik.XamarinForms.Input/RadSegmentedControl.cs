// Stands in for Telerik UI for Xamarin's RadSegmentedControl: a row of segments, one selected.
using System;
using System.Collections;
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class RadSegmentedControl : View
    {
        int selectedIndex;

        /// <summary>
        /// ItemsSource is a plain property here, so bindings cannot target it, unlike the library's
        /// bindable ItemsSource.
        /// </summary>
        public IEnumerable ItemsSource { get; set; }

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (selectedIndex == value)
                    return;
                selectedIndex = value;
                SelectionChanged?.Invoke(this, new ValueChangedEventArgs<int>(value));
            }
        }

        public event EventHandler<ValueChangedEventArgs<int>> SelectionChanged;

        public Color DisabledSegmentTextColor { get; set; }
        public Color SegmentBackgroundColor { get; set; }
        public Color SegmentTextColor { get; set; }
        public Color SelectedSegmentBackgroundColor { get; set; }
        public Color SelectedSegmentTextColor { get; set; }
    }
}
