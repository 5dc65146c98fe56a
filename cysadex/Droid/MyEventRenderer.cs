/*
 * Draws a calendar cell's events as a vertical column of coloured squares, each with up to three
 * letters of its title beside it. The loop stops with a grey "+N" count once the column nears the
 * cell's bottom edge. Square sizes and gaps in the fields are raw pixels, while the title text
 * size is converted from density-independent units.
 */
using System;
using Android.Content;
using Com.Telerik.Widget.Calendar;
using Com.Telerik.Widget.Calendar.Events;

namespace cysadex.Droid
{
    public class MyEventRenderer : EventRenderer
    {

        Android.Graphics.Paint paint;

        int shapeSpacing = 22;
        int width = 16;
        int height = 16;
        int spacing = 5;

        public MyEventRenderer(Context context) : base(context)
        {
            paint = new Android.Graphics.Paint();
            paint.AntiAlias = true;
        }

        public override void RenderEvents(Android.Graphics.Canvas canvas, CalendarDayCell cell)
        {

            int x = cell.Left + spacing;
            int y = cell.Top + spacing;

            int stX = x;
            int stY = y;

            for (int i = 0; i < cell.Events.Count; i++)
            {
                Event e = cell.Events[i];
                paint.Color = new Android.Graphics.Color(e.EventColor);
                canvas.DrawRect(stX, stY, stX + width, stY + height, paint);

                stX = x;
                // Each square moves the next down by height plus spacing: with the defaults,
                // squares start at top+5, top+26 and top+47.
                stY = stY + height + spacing;

                Android.Graphics.Rect bounds = new Android.Graphics.Rect();

                // Titles are drawn only for cells that have text; squares are drawn either way.
                if (cell.Text != null)
                {
                    String monthString = cell.Text;
                    paint.Color = Android.Graphics.Color.Black;
                    paint.TextSize = ConvertToPixels(6);
                    // The baseline is the advanced stY minus spacing, which is the bottom edge of
                    // the square just drawn, so the letters sit to its right.
                    canvas.DrawText(e.Title, 0, Math.Min(3, e.Title.Length), stX + width + spacing, stY - spacing, paint);
                }

                // Once the next square would start within 30 pixels of the bottom, the loop ends.
                // With 5 events and i = 2, "+2" is shown; when the last event is reached, no count
                // is drawn.
                if (stY > cell.Bottom - 30)
                {
                    stY += height / 2;
                    int moreEventsCount = cell.Events.Count - (i + 1);
                    paint.Color = Android.Graphics.Color.Gray;

                    if (moreEventsCount > 0)
                    {
                        // This size is 12 raw pixels and is not converted like the title size.
                        paint.TextSize = 12;
                        canvas.DrawText("+" + moreEventsCount.ToString(), x, stY, paint);
                    }
                    break;
                }

            }
           
        }      

        public static int ConvertToPixels(int dpi)
        {
            float scale = Android.App.Application.Context.Resources.DisplayMetrics.Density;
            // Rounds to the nearest pixel: 6 dp at density 2.0 gives 12.5, which truncates to 12.
            return (int)(dpi * scale + 0.5f);
        }
    }
}
