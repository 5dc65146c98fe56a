/*
 * SQLite row model for an event entry: an auto-incremented key plus date and comment text.
 */
using SQLite;
using Newtonsoft.Json;

namespace talvavio.Data
{
	public class SaveEvent
	{

		public SaveEvent()
		{
		}

		[PrimaryKey, AutoIncrement, JsonProperty]

		public int id { get; set; }
		public string eventdate { get; set; }
		public string comments { get; set; }

	
	}
}
