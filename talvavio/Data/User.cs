/*
 * SQLite row model for a stored login. LocalDB reads this table and copies the columns into
 * application properties when exactly one row exists.
 */
using System;
using SQLite;
using Newtonsoft.Json;

namespace talvavio.Data
{
	public class User
	{

		public User()
		{
		}

		/// <summary>
		/// Idd is the SQLite key, assigned on insert; LocalDB logs it when restoring a login.
		/// </summary>
		[PrimaryKey, AutoIncrement, JsonProperty]
		public int Idd { get; set; }
		public string mail { get; set; }
		public string loged { get; set; }
		public string helisa { get; set; }
		public string mdp { get; set; }
		public string endpoint { get; set; }
		public string etudelogin { get; set; }
		public string logo_ecole { get; set; }
		public string logo_ecole_url { get; set; }
		public string client_short_name { get; set; }
		public string profil { get; set; }
		public string current { get; set; }
		public string notifdata { get; set; }
		public string endPoint_user { get; set; }
		public string endPoint_pwd { get; set; }
		public string userid { get; set; }
		public string emarger_rc_id_etudiant { get; set; }
		public string emarger_rc_id_events { get; set; }
		public string emarger_Authorization { get; set; }
		public string emarger_url { get; set; }
		/// <summary>
		/// theyear feeds the "theyear" property, which ConfirmationPage appends to its request
		/// path.
		/// </summary>
		public String theyear { get; set; }
		public int id { get; set; }
		public string eventdate { get; set; }


	
	}
}
