/*
 * A Frame subclass that adds nothing of its own yet.
 */
using Xamarin.Forms;

namespace cysadex
{
    public class CustomFrame : Frame
    {
        /// <summary>
        /// Empty constructor; only Frame's base constructor runs.
        /// </summary>
        public CustomFrame()
        {
            
        }
        
    }

    
}
