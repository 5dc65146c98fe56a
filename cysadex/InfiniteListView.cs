/*
 * A ListView that runs its bindable LoadMoreCommand when the last item in its ItemsSource scrolls
 * into view, so the bound model can append more items.
 */
using System.Collections;
using System.Windows.Input;
using Xamarin.Forms;

namespace cysadex
{
    public class InfiniteListView : ListView
    {
        public static readonly BindableProperty LoadMoreCommandProperty = BindableProperty.Create("LoadMoreCommandProperty", typeof(ICommand), typeof(InfiniteListView));

        public ICommand LoadMoreCommand
        {
            get { return (ICommand)GetValue(LoadMoreCommandProperty); }
            set { SetValue(LoadMoreCommandProperty, value); }
        }

        public InfiniteListView()
        {
            ItemAppearing += InfiniteListView_ItemAppearing;
        }

        private void InfiniteListView_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            var items = ItemsSource as IList;
            // Works only when ItemsSource is an IList. The appearing item is compared by reference
            // to the last entry, and the command must allow execution.
            if (items != null && e.Item == items[items.Count - 1] && LoadMoreCommand != null && LoadMoreCommand.CanExecute(null))
                LoadMoreCommand.Execute(null);
        }
    }
}
