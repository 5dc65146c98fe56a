namespace Com.Taltetix.Weekview
{
    public partial class WeekView
    { }
}
