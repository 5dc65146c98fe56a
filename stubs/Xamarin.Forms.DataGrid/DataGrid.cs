// Stands in for Xamarin.Forms.DataGrid: a grid of rows, one per item, in the given columns; a picked row is raised as ItemSelected.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Xamarin.Forms.DataGrid
{
    public class DataGridColumn
    {
        public string Title { get; set; }
        public string PropertyName { get; set; }
    }

    public class DataGrid : View
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(DataGrid));

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(DataGrid), null, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var grid = (DataGrid)bindable;
                    int index = grid.ItemsSource?.Cast<object>().ToList().IndexOf(newValue) ?? -1;
                    grid.ItemSelected?.Invoke(grid, new SelectedItemChangedEventArgs(newValue, index));
                });

        public List<DataGridColumn> Columns { get; } = new List<DataGridColumn>();

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;
    }

    public static class DataGridComponent
    {
        public static void Init() { }
    }
}
