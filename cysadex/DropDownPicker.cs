/*
 * A small drop-down made of a Label header stacked over a hidden ListView. A tap on the header
 * toggles the list. Choosing a row hides the list, stores its text in SelectedText and raises
 * OnSelected. The header shows SelectedText when it is non-empty and Title otherwise. A static
 * flag set by AddTapEvents makes every picker also report its header taps through the static
 * OnTapFrom event, which a page can pass to DoHideDropDownOnTap of the other pickers.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace cysadex
{
    /// <summary>
    /// A header showing the title or the chosen text; tapping it opens the list of Source, and
    /// tapping an entry chooses it, closes the list and raises OnSelected.
    /// </summary>
    public class DropDownPicker : ContentView
    {
        /// <summary>
        /// Shared by all instances; nothing here sets it back to false.
        /// </summary>
        private static bool tapEvents;
        private readonly Label header;
        private readonly ListView list;
        private List<string> source;
        private string title;
        private string selectedText = "";

        public static event EventHandler<DropDownTapArgs> OnTapFrom;
        public event EventHandler<string> OnSelected;

        public double DropDownHeight { get; set; }
        public float CellHeight { get; set; }
        public Color SelectedBackgroundColor { get; set; }
        public Color SelectedTextColor { get; set; }
        public Color BorderColor { get; set; }
        public Color ArrowColor { get; set; }

        public double FontSize
        {
            get { return header.FontSize; }
            set { header.FontSize = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; ShowHeader(); }
        }

        public string SelectedText
        {
            get { return selectedText; }
            set { selectedText = value; ShowHeader(); }
        }

        public List<string> Source
        {
            get { return source; }
            set { source = value; list.ItemsSource = value; }
        }

        public DropDownPicker()
        {
            header = new Label();
            list = new ListView { IsVisible = false };
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) =>
            {
                // Sends this picker's X and Y within its parent, not the touch point.
                if (tapEvents)
                    OnTapFrom?.Invoke(this, new DropDownTapArgs((float)X, (float)Y));
                // Sizes are read on each tap, so values set after construction still apply; a
                // CellHeight of 14.7 gives a row height of 14.
                list.HeightRequest = DropDownHeight;
                list.RowHeight = (int)CellHeight;
                list.IsVisible = !list.IsVisible;
            };
            header.GestureRecognizers.Add(tap);
            list.ItemSelected += (s, e) =>
            {
                // A null selection, as when the selection is cleared, changes nothing.
                if (e.SelectedItem == null)
                    return;
                list.IsVisible = false;
                // Set through the property so the header text is refreshed.
                SelectedText = (string)e.SelectedItem;
                header.BackgroundColor = SelectedBackgroundColor;
                header.TextColor = SelectedTextColor;
                OnSelected?.Invoke(this, selectedText);
            };
            Content = new StackLayout { Spacing = 0, Children = { header, list } };
        }

        /// <summary>
        /// Routes every later tap on a picker's header to OnTapFrom.
        /// </summary>
        public static void AddTapEvents()
        {
            tapEvents = true;
        }

        /// <summary>
        /// Closes the open list when the tap fell outside this picker.
        /// </summary>
        public void DoHideDropDownOnTap(DropDownTapArgs e)
        {
            // Bounds are in the parent's coordinates, so the test is meaningful only when the tap
            // point is measured in the same parent.
            if (!Bounds.Contains(e.X, e.Y))
                list.IsVisible = false;
        }

        private void ShowHeader()
        {
            header.Text = string.IsNullOrEmpty(selectedText) ? title : selectedText;
        }
    }
}
