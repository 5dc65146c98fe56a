using Xamarin.Forms;

namespace cysadex
{
	/// <summary>
	/// Broadcasts a month change to any subscriber of the updateDate message.
	/// </summary>
	public class WeekChannel
	{
		public WeekChannel()
		{
		}

        public static void update(int year, int month)
        {
            // Month is not zero-padded, so month 3 of a year gives "3/" followed by the year.
            MessagingCenter.Send(Application.Current, "updateDate", month.ToString() + "/" + year.ToString());
        }
	}
}
