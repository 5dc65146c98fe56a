/*
 * Talks to the student web service about notifications. The base URL, academic year and both login
 * keys come from Application.Current.Properties. Each call builds a new HttpClient with Digest
 * credentials. UpdateNotifAsync PUTs a form and, on a "y" result, sends "NotificationRead" for the
 * category on the main thread; IsNotification GETs the unread count. Both catch every exception,
 * log it and fall back to false or 0.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace cysadex
{
    /// <summary>
    /// Notification state kept by the server: marking one notification read, and the unread count
    /// of a category (MARKS, ABSENCES, EVENTS or OTHERS).
    /// </summary>
    public static class globalsclass
    {
        /// <summary>
        /// Throws when endPoint, endPoint_user or endPoint_pwd is missing; the callers' catch
        /// blocks turn that into their fallback value.
        /// </summary>
        static HttpClient client(App app)
        {
            var credCache = new CredentialCache();
            credCache.Add(new Uri(app.Properties["endPoint"].ToString()), "Digest", new NetworkCredential(app.Properties["endPoint_user"].ToString(), app.Properties["endPoint_pwd"].ToString()));
            return new HttpClient(new HttpClientHandler { Credentials = credCache });
        }

        /// <summary>
        /// Marks the notification read on the server; once it is kept, "NotificationRead" tells
        /// the notification lists to count that category again.
        /// </summary>
        public static async Task<bool> UpdateNotifAsync(string notification_id, string type)
        {
            try
            {
                var app = Application.Current as App;
                var body = new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    { "notification_id", notification_id },
                    { "type", type },
                    { "login_ldap_key_name", app.Properties["ETUD__LOGIN"].ToString() },
                    { "login_ldap_key_value", app.Properties["identifiant"].ToString() },
                });
                var response = await client(app).PutAsync(new Uri(app.Properties["endPoint"].ToString() + "isa_student/update_notification/" + app.Properties["theyear"].ToString()), body);
                response.EnsureSuccessStatusCode();
                var root = JObject.Parse(await response.Content.ReadAsStringAsync());
                // Any other result returns false without the message; a missing data object throws
                // and is caught.
                if ((string)root["data"]["result"] != "y")
                    return false;

                // Posted to the main thread because subscribers update bound UI.
                Device.BeginInvokeOnMainThread(() =>
                {
                    MessagingCenter.Send(Application.Current, "NotificationRead", type);
                });
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("UpdateNotifAsync " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Unread notifications of the category; 0 when the server cannot be reached.
        /// </summary>
        public static async Task<int> IsNotification(string type)
        {
            try
            {
                var app = Application.Current as App;
                // The two login values are escaped; type and year are appended as given.
                var response = await client(app).GetAsync(new Uri(app.Properties["endPoint"].ToString() + "isa_student/is_notification/" + app.Properties["theyear"].ToString() + "?login_ldap_key_name=" + Uri.EscapeDataString(app.Properties["ETUD__LOGIN"].ToString()) + "&login_ldap_key_value=" + Uri.EscapeDataString(app.Properties["identifiant"].ToString()) + "&type=" + type));
                response.EnsureSuccessStatusCode();
                var root = JObject.Parse(await response.Content.ReadAsStringAsync());
                // A missing or non-numeric count throws, and the catch returns 0.
                return (int)root["data"]["count"];
            }
            catch (Exception ex)
            {
                Console.WriteLine("IsNotification " + ex.Message);
                return 0;
            }
        }
    }
}
