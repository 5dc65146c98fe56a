// Stands in for Telerik UI for Xamarin's RadListView: items shown through a template, a tapped item raised as ItemTapped.
using System;
using System.Collections;
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls
{
    public class RadListView : View
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadListView));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate { get; set; }

        public ListViewLinearLayout LayoutDefinition { get; set; }

        public ListViewItemStyle ItemStyle { get; set; }
        public ListViewItemStyle SelectedItemStyle { get; set; }
        public ListViewItemStyle PressedItemStyle { get; set; }

        public event EventHandler<ItemTapEventArgs> ItemTapped;

        /// <summary>
        /// TapItem raises ItemTapped directly. The library's list view has no such method and
        /// raises ItemTapped only when a user taps a rendered item.
        /// </summary>
        public void TapItem(object item) => ItemTapped?.Invoke(this, new ItemTapEventArgs(item));
    }
}

namespace Telerik.XamarinForms.DataControls.ListView
{
    public class ItemTapEventArgs : EventArgs
    {
        public ItemTapEventArgs(object item) { Item = item; }

        public object Item { get; }
    }

    public class ListViewLinearLayout
    {
        public double ItemLength { get; set; }
    }

    public class ListViewItemStyle
    {
        public Color BackgroundColor { get; set; }
        public double BorderWidth { get; set; }
        public Common.Location BorderLocation { get; set; }
        public Color BorderColor { get; set; }
    }

    public class ListViewTemplateCell : ViewCell
    {
    }
}
