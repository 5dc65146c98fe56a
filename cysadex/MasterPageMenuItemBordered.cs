using System;

namespace cysadex
{
    /// <summary>
    /// One entry of the lower side-menu list; name tells logout apart, TargetType is the page
    /// the other entries push.
    /// </summary>
    public class MasterPageMenuItemBordered
    {
        public string Text { get; set; }
        public string Icon { get; set; }
        public Type TargetType { get; set; }
        public string name { get; set; }
    }
}
