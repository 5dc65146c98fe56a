// The phone's screen as text: what a user sees of the current page, and what can be touched on it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using DataGrid = Xamarin.Forms.DataGrid.DataGrid;

namespace TextPhone
{
    /// <summary>One thing on the screen: its printed line, the names it answers to, and what touching it does.</summary>
    public class Spot
    {
        public string Line, Name, Text, Kind;
        public Action Tap;
        public Action<string> Type, Pick;
    }

    public class Screen
    {
        public readonly List<Spot> Spots = new List<Spot>();
        readonly string indent;

        Screen(string indent) => this.indent = indent;

        /// <summary>The page the user looks at: the modal on top, else the open side menu, else the navigation stack's top.</summary>
        public static Page Current(Application app)
        {
            var modals = app.MainPage.Navigation.ModalStack;
            var page = modals.Count > 0 ? modals[modals.Count - 1] : app.MainPage;
            while (true)
            {
                if (page is NavigationPage nav) page = nav.CurrentPage;
                else if (page is FlyoutPage flyout) page = flyout.IsPresented ? flyout.Flyout : flyout.Detail;
                else if (page is IPageContainer<Page> multi && multi.CurrentPage != null) page = multi.CurrentPage;
                else return page;
            }
        }

        /// <summary>The pages drawn now, containers first: a side-menu page draws both its menu and its detail.</summary>
        public static List<Page> Drawn(Application app)
        {
            var pages = new List<Page>();
            var modals = app.MainPage.Navigation.ModalStack;
            Add(modals.Count > 0 ? modals[modals.Count - 1] : app.MainPage, pages);
            return pages;
        }

        static void Add(Page page, List<Page> pages)
        {
            if (page == null) return;
            pages.Add(page);
            if (page is NavigationPage nav) Add(nav.CurrentPage, pages);
            else if (page is FlyoutPage flyout) { Add(flyout.Flyout, pages); Add(flyout.Detail, pages); }
            else if (page is IPageContainer<Page> multi) Add(multi.CurrentPage, pages);
        }

        public static Screen Of(Application app)
        {
            var screen = new Screen("");
            var page = Current(app);
            // A page with no title is headed here by its class name, where a device's navigation
            // bar would show an empty title.
            screen.Spots.Add(new Spot { Line = "== " + (string.IsNullOrEmpty(page.Title) ? page.GetType().Name : page.Title) + " ==" });
            // A pushed page's bar shows the back arrow; tapping it pops the page, as the navigation page renderer does.
            if (page.Parent is NavigationPage nav && nav.RootPage != page && NavigationPage.GetHasNavigationBar(page) && NavigationPage.GetHasBackButton(page))
                screen.Spots.Add(new Spot { Line = "[<-]", Name = "arrow", Text = "arrow", Kind = "arrow", Tap = () => nav.PopAsync() });
            foreach (var item in ToolbarItems(page))
            {
                var menuItem = item;
                screen.Spots.Add(new Spot { Line = "[Toolbar: " + item.Text + "]", Name = item.StyleId, Text = item.Text, Kind = "toolbar",
                    Tap = () => ((IMenuItemController)menuItem).Activate() });
            }
            screen.Walk(page);
            return screen;
        }

        // The toolbar shows the items of the page and of the pages that hold it.
        static IEnumerable<ToolbarItem> ToolbarItems(Page page)
        {
            var items = new List<ToolbarItem>();
            for (Element e = page; e is Page p; e = e.Parent) items.InsertRange(0, p.ToolbarItems);
            return items;
        }

        public override string ToString() => string.Join("", Spots.Where(s => s.Line != null).Select(s => s.Line + "\n"));

        void Line(string line, Element e, string text, string kind, Action tap = null, Action<string> type = null, Action<string> pick = null) =>
            Spots.Add(new Spot { Line = line == null ? null : indent + line, Name = e?.StyleId, Text = text, Kind = kind, Tap = tap, Type = type, Pick = pick });

        void Walk(Element e, bool ownTap = true)
        {
            if (e == null || e is VisualElement ve && !ve.IsVisible) return;
            var tap = ownTap ? (e as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() : null;
            if (tap != null)
            {
                var view = (View)e;
                Line(null, e, Texts(e), "tap", () => tap.SendTapped(view));
            }
            switch (e)
            {
                case Page page when page is ContentPage content:
                    Walk(content.Content);
                    return;
                case Image image when image.Source is StreamImageSource picture:
                    // Only pictures from a stream (a picked or saved photo) are printed, by size.
                    Line("[Image " + image.StyleId + ": " + picture.Stream(System.Threading.CancellationToken.None).Result?.Length + " bytes]", e, null, "image");
                    return;
                case Label label:
                    var text = label.FormattedText?.ToString() ?? label.Text;
                    // Text made only of private-use-area characters and whitespace gets no line
                    // and no spot here, so it can be neither seen nor named, though a device draws
                    // those characters with the label's font.
                    if (!string.IsNullOrEmpty(text) && !IsGlyph(text)) Line(text, e, text, "label");
                    return;
                case Button button:
                    Line("[Button: " + button.Text + "]", e, button.Text, "button", () => { if (button.IsEnabled) button.SendClicked(); });
                    return;
                case ImageButton imageButton:
                    Line("[Button: " + imageButton.StyleId + "]", e, null, "button", () => { if (imageButton.IsEnabled) ((IButtonController)imageButton).SendClicked(); });
                    return;
                case Entry entry:
                    // Typing sets Text in one assignment, so TextChanged is raised once with the
                    // whole text rather than once per key as from a device keyboard, and Completed
                    // is not raised.
                    Line("[Entry " + entry.StyleId + ": " + (string.IsNullOrEmpty(entry.Text) ? entry.Placeholder : entry.IsPassword ? new string('*', entry.Text.Length) : entry.Text) + "]", e, entry.Placeholder, "entry",
                        type: t => entry.Text = t);
                    return;
                case Editor editor:
                    Line("[Editor " + editor.StyleId + ": " + editor.Text + "]", e, editor.Placeholder, "editor", type: t => editor.Text = t);
                    return;
                case Switch toggle:
                    Line("[Switch " + toggle.StyleId + ": " + (toggle.IsToggled ? "on" : "off") + "]", e, null, "switch", () => toggle.IsToggled = !toggle.IsToggled);
                    return;
                case Picker picker:
                    Line("[Picker " + picker.StyleId + ": " + (picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : picker.Title) + "]", e, picker.Title, "picker",
                        pick: arg => picker.SelectedIndex = IndexOf(picker.Items, arg));
                    return;
                case WebView web:
                    if (web.Source is HtmlWebViewSource html) Line(Regex.Replace(Regex.Replace(html.Html ?? "", "<[^>]*>", " "), @"\s+", " ").Trim(), e, null, "web");
                    else if (web.Source is UrlWebViewSource url) Line("[Web: " + url.Url + "]", e, null, "web");
                    return;
                case ListView list:
                    Rows(list);
                    return;
                case NativeViewWrapper native:
                    Spots.AddRange(NativeViews.Spots(native.NativeView, indent));
                    return;
                case SignaturePad.Forms.SignaturePadView pad:
                    // Not printed; `type NAME TEXT` draws one stroke through the text's letters.
                    Line(null, e, null, "signature", type: t => pad.AddStroke(t.Select((c, i) => new Point(4 * i, c % 32))));
                    return;
                case RadCalendar calendar:
                    var day = calendar.SelectedDate ?? DateTime.Today;
                    // Picking parses the argument with DateTime.Parse under the current culture
                    // and keeps only the date, so an unparsable argument throws, where a device
                    // only lets the user touch a day.
                    Line("[Calendar " + calendar.StyleId + ": " + day.ToString("yyyy-MM-dd") + ", " + calendar.ViewMode + "]", e, null, "calendar", pick: arg => calendar.SelectedDate = DateTime.Parse(arg).Date);
                    foreach (var a in calendar.GetAppointmentsForDate(day)) Line("  " + a.StartDate.ToString("HH:mm") + "-" + a.EndDate.ToString("HH:mm") + " " + a.Title, null, a.Title, "appointment");
                    return;
                case RadSegmentedControl segments:
                    var names = (segments.ItemsSource ?? new object[0]).Cast<object>().Select(o => o?.ToString()).ToList();
                    Line("[Segments " + segments.StyleId + ": " + string.Join(" / ", names.Select((n, i) => i == segments.SelectedIndex ? "*" + n + "*" : n)) + "]", e, null, "segment",
                        pick: arg => segments.SelectedIndex = IndexOf(names, arg));
                    return;
                case Microcharts.Forms.ChartView chart:
                    if (chart.Chart != null) Line("[Chart: " + string.Join(" / ", chart.Chart.Entries.Select(x => x.Label + " " + x.ValueLabel)) + "]", e, null, "chart");
                    return;
                case DataGrid table:
                    Table(table);
                    return;
                case Grid grid:
                    foreach (var child in grid.Children.OrderBy(Grid.GetRow).ThenBy(Grid.GetColumn)) Walk(child);
                    return;
            }
            if (e is View && ItemsOf(e) is IEnumerable items && Property(e, "ItemTemplate") is PropertyInfo template)
            {
                Items(e, items, template.GetValue(e) as DataTemplate);
                return;
            }
            foreach (var child in ((IElementController)e).LogicalChildren) Walk(child);
        }

        static bool IsGlyph(string text) => text.All(c => c >= '\uE000' && c <= '\uF8FF' || char.IsWhiteSpace(c));

        static int IndexOf(IList<string> texts, string arg)
        {
            if (int.TryParse(arg, out var index)) return index;
            return texts.ToList().FindIndex(t => t != null && t.IndexOf(arg, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        // A list's rows, each through the list's own cells.
        void Rows(ListView list)
        {
            var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            var texts = new List<string>();
            var taps = new List<Action>();
            if (list.IsGroupingEnabled)
                for (int g = 0; g < cells.Count; g++)
                {
                    var group = cells.GetGroup(g);
                    if (group.HeaderContent != null) Row(group.HeaderContent, null);
                    for (int i = 0; i < group.Count; i++)
                    {
                        int gi = g, ii = i;
                        texts.Add(Row(group[i], () => list.NotifyRowTapped(gi, ii, null)));
                        taps.Add(() => list.NotifyRowTapped(gi, ii, null));
                    }
                }
            else
                for (int i = 0; i < cells.Count; i++)
                {
                    int index = i;
                    texts.Add(Row(cells[i], () => list.NotifyRowTapped(index, null)));
                    taps.Add(() => list.NotifyRowTapped(index, null));
                }
            Line(null, list, null, "list", pick: arg => { int i = IndexOf(texts, arg); if (i >= 0 && i < taps.Count) taps[i](); });
        }

        string Row(Cell cell, Action tap)
        {
            string text;
            if (cell is TextCell textCell) text = string.Join(" | ", new[] { textCell.Text, textCell.Detail }.Where(t => !string.IsNullOrEmpty(t)));
            else
            {
                var inner = new Screen(indent + "  ");
                if (cell is ViewCell viewCell && viewCell.View != null) inner.Walk(viewCell.View);
                text = string.Join(" | ", inner.Spots.Where(s => s.Line != null).Select(s => s.Line.Trim()));
                Spots.AddRange(inner.Spots.Where(s => s.Line == null));
            }
            Spots.Add(new Spot { Line = indent + "- " + text, Text = text, Kind = "row", Tap = tap });
            return text;
        }

        // Other lists (Telerik, carousels, CollectionView): each item through the item template.
        void Items(Element view, IEnumerable items, DataTemplate template)
        {
            var list = items.Cast<object>().ToList();
            var texts = new List<string>();
            foreach (var item in list)
            {
                var chosen = template is DataTemplateSelector selector ? selector.SelectTemplate(item, view) : template;
                var content = chosen?.CreateContent();
                var element = (content as ViewCell)?.View ?? content as View;
                string text;
                if (element == null) text = item?.ToString();
                else
                {
                    element.BindingContext = item;
                    var inner = new Screen(indent + "  ");
                    inner.Walk(element);
                    text = string.Join(" | ", inner.Spots.Where(s => s.Line != null).Select(s => s.Line.Trim()));
                }
                texts.Add(text);
                var selected = item;
                Spots.Add(new Spot { Line = indent + "- " + text, Text = text, Kind = "row", Tap = () => Select(view, selected) });
            }
            Line(null, view, null, "list", pick: arg => { int i = IndexOf(texts, arg); if (i >= 0 && i < list.Count) Select(view, list[i]); });
        }

        // A data grid: its column titles, then one row per item through the columns' properties.
        void Table(DataGrid table)
        {
            var titles = table.Columns.Select(c => c.Title).Where(t => !string.IsNullOrEmpty(t)).ToList();
            if (titles.Count > 0) Line(string.Join(" | ", titles), table, null, "grid");
            var items = (table.ItemsSource ?? new object[0]).Cast<object>().ToList();
            var texts = items.Select(item => string.Join(" | ", table.Columns.Select(c => item?.GetType().GetProperty(c.PropertyName)?.GetValue(item)?.ToString()))).ToList();
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];
                Spots.Add(new Spot { Line = indent + "- " + texts[i], Text = texts[i], Kind = "row", Tap = () => table.SelectedItem = item });
            }
            Line(null, table, null, "grid", pick: arg => { int i = IndexOf(texts, arg); if (i >= 0 && i < items.Count) table.SelectedItem = items[i]; });
        }

        static IEnumerable ItemsOf(Element e) => Property(e, "ItemsSource")?.GetValue(e) as IEnumerable;

        static PropertyInfo Property(object o, string name) => o.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);

        // A carousel moves to the item; other lists select it.
        static void Select(Element view, object item)
        {
            var position = Property(view, "Position");
            if (position != null && position.PropertyType == typeof(int))
                position.SetValue(view, ItemsOf(view).Cast<object>().ToList().IndexOf(item));
            else if (view is RadListView list) list.TapItem(item);
            else Property(view, "SelectedItem")?.SetValue(view, item);
        }

        static string Texts(Element e)
        {
            var inner = new Screen("");
            inner.Walk(e, false);
            return string.Join(" ", inner.Spots.Where(s => s.Line != null).Select(s => s.Line));
        }
    }
}
