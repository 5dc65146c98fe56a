// Stands in for Microcharts and Microcharts.Forms: chart entries, a bar chart, and a view that holds its chart.
using System.Collections.Generic;
using SkiaSharp;
using Xamarin.Forms;

namespace Microcharts
{
    /// <summary>
    /// Only Vertical is defined here; Microcharts' Orientation also has Horizontal.
    /// </summary>
    public enum Orientation { Vertical }

    public class Entry
    {
        public Entry(float value) { Value = value; }

        public float Value { get; }
        public string Label { get; set; }
        public string ValueLabel { get; set; }
        public SKColor TextColor { get; set; }
        public SKColor Color { get; set; }
    }

    public abstract class Chart
    {
        public IEnumerable<Entry> Entries { get; set; }
        public float LabelTextSize { get; set; }
        public float MaxValue { get; set; }
        public float MinValue { get; set; }
    }

    public class BarChart : Chart
    {
        public Orientation LabelOrientation { get; set; }
        public Orientation ValueLabelOrientation { get; set; }
    }
}

namespace Microcharts.Forms
{
    public class ChartView : View
    {
        public static readonly BindableProperty ChartProperty =
            BindableProperty.Create(nameof(Chart), typeof(Chart), typeof(ChartView));

        public Chart Chart
        {
            get => (Chart)GetValue(ChartProperty);
            set => SetValue(ChartProperty, value);
        }
    }
}
