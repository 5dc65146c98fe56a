/*
 * Drives the week planning carousel. The planningView part maps week keys to carousel positions,
 * moves the carousel to the current ISO week, and refreshes the header labels from the header list
 * when a page is selected. DayTemplateLoader builds each carousel page as a grid whose cells bind,
 * by day letter and hour, to properties of the bound CarouselData. TodayButtonClicked needs the
 * dictionary set, and the position handler ignores a null header list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using CarouselView.FormsPlugin.Abstractions;
using Xamarin.Forms;

namespace cysadex
{
    public partial class planningView
    {
        private Grid myGrid2;
        private Label semainenumber;
        private Label dateSla;
        private Label dateEla;
        private Label firstday;
        private Label secondday;
        private Label thirdday;
        private Label fourthday;
        private Label fifthday;
        private Label sixthday;
        private Label seventhday;
        private CarouselViewControl myCarouselView;

        private Dictionary<string, int> dictionary;
        private List<weekviewheader> weekviewheaderList;
        public List<CarouselData> MyDataSource { get; set; }

        /// <summary>
        /// Monday of the given ISO week.
        /// </summary>
        public static DateTime FirstDateOfWeekISO8601(int year, int weekOfYear)
        {
            // ISO weeks start on Monday, and week 1 holds the year's first Thursday, so this
            // Monday can fall in the previous calendar year.
            return ISOWeek.ToDateTime(year, weekOfYear, DayOfWeek.Monday);
        }

        public static int GetIso8601WeekOfYear(DateTime time)
        {
            return ISOWeek.GetWeekOfYear(time);
        }

        /// <summary>
        /// Moves the carousel to the page of today's week, when there is one.
        /// </summary>
        void TodayButtonClicked(WeekViewPage source, string value)
        {
            // The key is the ISO week-based year plus a two-digit week, so week 3 of ISO year Y
            // gives "Y-03"; near New Year that year can differ from the calendar year.
            string weekKey = ISOWeek.GetYear(DateTime.Today) + "-" + GetIso8601WeekOfYear(DateTime.Today).ToString("D2");
            // When today's week has no page, the carousel stays where it is.
            if (dictionary.ContainsKey(weekKey))
            {
                myCarouselView.Position = dictionary[weekKey];
                semainenumber.Text = weekKey;
            }
        }

        /// <summary>
        /// Shows the header (week, its first and last dates, the day numbers) of the page shown.
        /// </summary>
        void MyCarouselView_PositionSelected(object sender, PositionSelectedEventArgs e)
        {
            // Skips positions outside the list, such as -1 from an empty carousel.
            if (weekviewheaderList == null || e.NewValue < 0 || e.NewValue >= weekviewheaderList.Count)
                return;
            weekviewheader header = weekviewheaderList[e.NewValue];
            semainenumber.Text = header.weekname;
            dateSla.Text = header.dateS;
            dateEla.Text = header.dateE;
            firstday.Text = header.firstday;
            secondday.Text = header.secondday;
            thirdday.Text = header.thirdday;
            fourthday.Text = header.fourthday;
            fifthday.Text = header.fifthday;
            sixthday.Text = header.sixthday;
            seventhday.Text = header.seventhday;
        }
    }

    /// <summary>
    /// Builds the view of one carousel page (a week bound to a CarouselData): hour rows from 7 to
    /// 20, two rows an hour, and one column per day laid out as the header's columns; each slot
    /// holds the lesson block that starts in that hour.
    /// </summary>
    public class DayTemplateLoader
    {
        public object[] parentValues;
        public planningView root;

        static readonly string[] days = { "L", "M", "Me", "J", "V", "S", "D" };

        public object LoadDataTemplate()
        {
            var grid = new Grid { RowSpacing = 0, ColumnSpacing = 0 };
            // Fifteen columns: a wide hour column, then for each of the seven days a 1-unit
            // divider and a star column. Day d goes to column 2 + 2d, so "Me" (d = 2) lands in
            // column 6.
            foreach (string width in new[] { "2*", "1", "*", "1", "*", "1", "*", "1", "*", "1", "*", "1", "*", "1", "*" })
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString(width) });
            // Two rows of 15.71 units per hour from 7 to 20 give 28 rows, about 440 units in all.
            for (int row = 0; row < 28; row++)
                grid.RowDefinitions.Add(new RowDefinition { Height = 15.71 });

            for (int hour = 7; hour <= 20; hour++)
            {
                // Hour labels sit on even rows: 07:00 on row 0 and 20:00 on row 26.
                grid.Children.Add(new Label { Text = hour.ToString("D2") + ":00", FontSize = 8, TextColor = Color.Black }, 0, (hour - 7) * 2);
                for (int d = 0; d < days.Length; d++)
                {
                    // The slot suffix joins day letter and hour, so "Me" at 14 binds
                    // nameheightMe14, colorheightMe14, heightMe14, xheightMe14 and apheightMe14 on
                    // the page's data.
                    string slot = days[d] + hour;
                    var block = new Label { FontSize = 8, TextColor = Color.White };
                    block.SetBinding(Label.TextProperty, "nameheight" + slot);
                    block.SetBinding(VisualElement.BackgroundColorProperty, "colorheight" + slot);
                    block.SetBinding(VisualElement.HeightRequestProperty, "height" + slot);
                    block.SetBinding(AbsoluteLayout.LayoutBoundsProperty, "xheight" + slot);
                    var tap = new TapGestureRecognizer();
                    // All blocks share one TapCommand and are told apart by their apheight
                    // parameter.
                    tap.SetBinding(TapGestureRecognizer.CommandProperty, "TapCommand");
                    tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, "apheight" + slot);
                    block.GestureRecognizers.Add(tap);

                    var cell = new AbsoluteLayout { Children = { block } };
                    // The data sets how many half-hour rows a cell covers, so a lesson block can
                    // run past its starting hour.
                    cell.SetBinding(Grid.RowSpanProperty, "spanheight" + slot);
                    Grid.SetColumn(cell, 2 + d * 2);
                    Grid.SetRow(cell, (hour - 7) * 2);
                    grid.Children.Add(cell);
                }
            }
            return grid;
        }
    }
}
