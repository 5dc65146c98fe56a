/*
 * Builds a fixed grid of 48 rows and 14 columns. Even indices are separator tracks 1 unit thick,
 * and odd indices are the cells, 30 high and 20 wide. Red horizontal lines are drawn in the even
 * rows and blue vertical lines in the even columns.
 */
using Xamarin.Forms;

namespace cysadex
{
    public class WeekGridTemplate:StackLayout
    {
        public WeekGridTemplate()
        {
            var grid = new Grid();
            RowDefinitionCollection rows = new RowDefinitionCollection();
            //hours rows
            for (int i = 0; i < 48; i++)
            {
                // Even rows are 1 high, so 24 separators alternate with 24 cell rows of 30, giving
                // a total height of 24 + 720 = 744.
                if (i % 2 == 0)
                {
                    rows.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) });
                }
                else
                {
                    rows.Add(new RowDefinition { Height = new GridLength(30, GridUnitType.Absolute) });
                }
            }
            ColumnDefinitionCollection columns = new ColumnDefinitionCollection();
            //week days columns
            for (int i = 0; i < 14; i++)
            {
                if (i % 2 == 0)
                {
                    columns.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Absolute) });
                }
                else
                {
                    columns.Add(new ColumnDefinition { Width = new GridLength(20, GridUnitType.Absolute)});
                }
            }
            grid.RowDefinitions = rows;
            grid.ColumnDefinitions = columns;

            for (int i = 0; i < 48; i++)
            {
                if (i % 2 == 0)
                {
                    var line = new BoxView { HeightRequest = 1, BackgroundColor = Color.Red, VerticalOptions = LayoutOptions.End,HorizontalOptions=LayoutOptions.FillAndExpand };
                    Grid.SetColumnSpan(line, 14);
                    // Each horizontal line spans all 14 columns and sits at the bottom of its
                    // 1-high row.
                    grid.Children.Add(line, 0, i);    
                }
            }
            for (int i = 0; i < 14; i++)
            {
                if (i % 2 == 0)
                {
                    var line = new BoxView { HeightRequest = 1, BackgroundColor = Color.Blue, VerticalOptions = LayoutOptions.FillAndExpand,HorizontalOptions=LayoutOptions.End };
                    // Spanning all 48 rows lets each vertical line run the full height of the grid
                    // in its 1-wide column at index i.
                    Grid.SetRowSpan(line, 48);
                    grid.Children.Add(line, i, 0);
                    
                }
                
            }
            this.Children.Add(grid);
        }
    }
}
