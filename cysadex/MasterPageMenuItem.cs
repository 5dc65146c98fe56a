using System;

namespace cysadex
{
    /// <summary>
    /// One section entry of the side menu; the list binds icon and ItemName.
    /// </summary>
    public class MasterPageMenuItem
    {
        public string ItemName { get; set; }
        public string ImageName { get; set; }
        public Type TargetType { get; set; }
        public string icon { get; set; }
    }
}
