/*
 * A calendar Event that also carries a free-text Content string alongside its title, start and
 * end.
 */
using Com.Telerik.Widget.Calendar.Events;

namespace cysadex.Droid
{
    public class ExtendedEvent : Event
    {
        public ExtendedEvent(string title, string content, long start, long end) : base(title, start, end)
        {
            Content = content;
        }

        public string Content { get; set; }
    }


}
