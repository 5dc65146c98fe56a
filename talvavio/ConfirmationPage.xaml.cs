/*
 * Lets the user draw a signature and send it to a remote endpoint. The constructor shows the
 * titles and stores the user IP and GPS text in application properties, and the save handler reads
 * them back later. The save handler encodes the signature as Base64 and builds a complement
 * string, then runs APIEmargement on a worker thread to send both. Endpoint, year, event, user ID
 * and Digest credentials all come from properties set elsewhere, such as by LocalDB.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using Acr.UserDialogs;
using Newtonsoft.Json;

using RestSharp;
using SignaturePad.Forms;
using Xamarin.Forms;
using Msg = System.Xml;
using Newtonsoft.Json.Linq;
namespace talvavio
{
	public partial class ConfirmationPage : ContentPage
	{
		public ConfirmationPage(string titles, string modules,String userip, String gpsinfo)
		{
			InitializeComponent();
			var tapGestureRecognizer = new TapGestureRecognizer();

			// Tapping the close area dismisses this page, which is shown as a modal.
			tapGestureRecognizer.Tapped += (s, e) =>
			{
				close_clicked();
			};
			closeLayout.GestureRecognizers.Add(tapGestureRecognizer);
			title.Text = titles;
			module.Text = modules;
			var app = Application.Current as cysadex.App;
			app.Properties["userip"] = userip;
			app.Properties["gpsinfo"] = gpsinfo;


		}


		private void close_clicked()
		{
			this.Navigation.PopModalAsync();
		}

		async void SaveBtn_Clicked(System.Object sender, System.EventArgs e)
		{
			// Without a connection the tap does nothing and no message is shown.
			if (DoIHaveInternet())
			{
                JObject dyn = null; 
                var app = Application.Current as cysadex.App;
				var Dialogs = Acr.UserDialogs.UserDialogs.Instance;
				Acr.UserDialogs.UserDialogs.Instance.ShowLoading("Validation");
				// The loading dialog stays up for at least three seconds before the signature is
				// read.
				await Task.Delay(3000);

				try
				{
					var stream = await MainSignaturePad.GetImageStreamAsync(SignatureImageFormat.Png);
					// The cast expects the pad to return a MemoryStream; any other stream type
					// throws and lands in the catch below.
					var streamw = (MemoryStream)stream;
					var resultbyte = streamw.ToArray();

					var signaturebase64 = Convert.ToBase64String(resultbyte);
					Console.WriteLine(" userip --> " + app.Properties["userip"]?.ToString());
					Console.WriteLine(" gpsinfo --> " + app.Properties["gpsinfo"]?.ToString());
					if (app.Properties["userip"] == null)
					{
						// A missing IP becomes "4G" so the complement still has three parts.
						app.Properties["userip"] = "4G";

					}
					// The complement is "IP|GPS|length", e.g. "4G|<gps>|1200" when the Base64
					// signature has 1200 characters.
					var complement = app.Properties["userip"].ToString() + "|" + app.Properties["gpsinfo"].ToString() + "|" + signaturebase64.Length.ToString();
					var response = await Task.Run(() => APIEmargement(app.Properties["user_id"].ToString(), signaturebase64, complement));
					Console.WriteLine("response after caal " + response.Content);

					dynamic result = JsonConvert.DeserializeObject(response.Content);
					dyn = JObject.Parse((string)JsonConvert.SerializeObject(result));

					Console.WriteLine("reponse Api emargement 2 " + dyn["data"]?.ToString());

					// Success requires data.result to equal "y" in the JSON reply; a missing data
					// or result throws and shows the retry message instead.
					if (dyn["data"]["result"].ToString() == "y")
					{
						Dialogs.HideLoading();
						await DisplayAlert("Validation", "Votre signature a été envoye", "OK");
						await this.Navigation.PopModalAsync();
					}
					else
					{
						Dialogs.HideLoading();
						await DisplayAlert("Emargement", "Veuillez resigner et renvoyer votre signature", "OK");
					}
				}
				catch (Exception exv)
				{
					Console.WriteLine("Confirmationpage " + exv?.ToString());
					Dialogs.HideLoading();
					await DisplayAlert("Emargement", "Veuillez réessayer ultérieurement", "OK");
				}
				Dialogs.HideLoading();
			}
		}

		private IRestResponse APIEmargement(String login_ldap_key_value, String image, String complement)
		{
			var app = Application.Current as cysadex.App;
			var client = new RestClient(app.Properties["endPoint"].ToString());

			// The stored year becomes the last path segment under the endpoint base URL.
			var request = new RestRequest("isa_skedule/emargement/" + app.Properties["theyear"].ToString());

			Console.WriteLine("request parametre theyear" + app.Properties["theyear"]?.ToString());
			Console.WriteLine("request parametre event" + app.Properties["eventid"]?.ToString());
			Console.WriteLine("request parametre id_user" + login_ldap_key_value);
			Console.WriteLine("request parametre  signature" + image);
			Console.WriteLine("request parametre  signature" + image);
			Console.WriteLine("request parametre  complement" + complement);

			request.AddParameter("event", app.Properties["eventid"].ToString());
			request.AddParameter("id_user", login_ldap_key_value);
			request.AddParameter("signature", image);
			request.AddParameter("complement", complement);


			Console.WriteLine("request parametre " + request?.ToString());
			// The four values are sent as parameters of a PUT request.
			request.Method = Method.PUT;
			var credentialCache = new System.Net.CredentialCache();

			// Digest credentials are registered only for the endpoint base URI, using the stored
			// endPoint_user and endPoint_pwd values.
			credentialCache.Add(
			new System.Uri(app.Properties["endPoint"].ToString()),
			"Digest",
				new System.Net.NetworkCredential(app.Properties["endPoint_user"].ToString(), app.Properties["endPoint_pwd"].ToString())
				);
			request.Credentials = credentialCache;
			return client.Execute(request);
		}

		void ClearBtn_Clicked(System.Object sender, System.EventArgs e)
		{
			MainSignaturePad.Clear();
		}

		public bool DoIHaveInternet()
		{
			// Platforms where the connectivity plugin is unsupported are treated as online.
			if (!Plugin.Connectivity.CrossConnectivity.IsSupported) return true;

			return Plugin.Connectivity.CrossConnectivity.Current.IsConnected;
		}


	}
}
