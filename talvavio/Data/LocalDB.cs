/*
 * Restores a saved login at startup. The constructor opens the epfe.db3 SQLite file in the
 * personal folder and creates the User table if it is absent. When exactly one User row exists, it
 * copies that row's columns into application properties that pages such as ConfirmationPage read
 * later. It sets "logged" to "true" in that case and to "false" otherwise, then closes the
 * connection.
 */
using Xamarin.Forms;
using System;
using SQLite;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace talvavio.Data
{
	public class LocalDB
	{
		public LocalDB()
		{
			String dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "epfe.db3");
			SQLiteConnection conn = new SQLiteConnection(dbPath);
			// CreateTable keeps an existing table and its rows, so a login saved in an earlier
			// session survives.
			conn.CreateTable<talvavio.Data.User>();
			var table = conn.Table<talvavio.Data.User>().Where(s => s.mail.StartsWith(""));

			Console.WriteLine("Database Auth Value --> " + conn.Table<User>().Count().ToString());
			// Only a single row counts as logged in; zero rows and two or more rows both take the
			// else branch.
			if (conn.Table<User>().Count() == 1)
			{
				// Each FirstOrDefault runs a fresh query on the same table. Property keys differ
				// from column names, e.g. endpoint becomes "endPoint" and userid becomes
				// "user_id".
				Application.Current.Properties["endPoint_user"] = table.FirstOrDefault().endPoint_user;
				Application.Current.Properties["endPoint_pwd"] = table.FirstOrDefault().endPoint_pwd;
				Application.Current.Properties["endPoint"] = table.FirstOrDefault().endpoint;
				Application.Current.Properties["identifiant"] = table.FirstOrDefault().mail;
				Application.Current.Properties["ETUD__LOGIN"] = table.FirstOrDefault().etudelogin;
				Application.Current.Properties["mail"] = table.FirstOrDefault().mail;
				// Both logo keys receive the same logo_ecole column.
				Application.Current.Properties["client_logo_url"] = table.FirstOrDefault().logo_ecole;
				Application.Current.Properties["client_logo_appli_url"] = table.FirstOrDefault().logo_ecole;
				Application.Current.Properties["client_short_name"] = table.FirstOrDefault().client_short_name;
				Application.Current.Properties["profile"] = table.FirstOrDefault().profil;
				Application.Current.Properties["currentConfig"] = table.FirstOrDefault().current;
				Application.Current.Properties["emarger_rc_id_etudiant"] = table.FirstOrDefault().emarger_rc_id_etudiant;
				Application.Current.Properties["emarger_rc_id_events"] = table.FirstOrDefault().emarger_rc_id_events;
				Application.Current.Properties["emarger_Authorization"] = table.FirstOrDefault().emarger_Authorization;
				Application.Current.Properties["emarger_url"] = table.FirstOrDefault().emarger_url;
				Application.Current.Properties["user_id"] = table.FirstOrDefault().userid;
				Application.Current.Properties["theyear"] = table.FirstOrDefault().theyear;


				System.Console.WriteLine("ID LOCAL -->" + table.FirstOrDefault().Idd);
				Application.Current.Properties["logged"] = "true";
			}
			else
			{

				System.Console.WriteLine(" Database Auth Empty --> " + conn.Table<User>().Count().ToString());

				Application.Current.Properties["logged"] = "false";
			}
			conn.Close();
		}
	}
}
