using Xamarin.Forms;
using Newtonsoft.Json;

namespace cysadex
{
    /// <summary>
    /// Plain data holder with a parameterless constructor so JSON deserialization can create it
    /// before setting the properties.
    /// </summary>
    public class UsefulLink
    {
        public string Name { get; set; }
        public string Url { get; set; }
        public string Icon { get; set; }

        public UsefulLink() { }

        /// <summary>
        /// Stores the values as given; no argument is checked for null or empty.
        /// </summary>
        public UsefulLink(string name, string url, string icon)
        {
            this.Name = name;
            this.Url = url;
            this.Icon = icon; 
        }
    }
}
