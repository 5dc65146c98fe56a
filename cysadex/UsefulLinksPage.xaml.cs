/*
 * Loads a set of named links from the configured endpoint and shows them in a list view, and
 * picking one opens its URL. The constructor binds the collection to the list view before it
 * starts the fire-and-forget download, so each link added later shows up in the view. Any failure,
 * or a reply with no entries, makes the aucunel element visible instead.
 */
namespace cysadex
{
    using System;
    using System.Net;
    using System.Net.Http;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using System.Collections.ObjectModel;
    using Newtonsoft.Json;
    using Xamarin.Essentials;
    using Newtonsoft.Json.Linq;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UsefulLinksPage : ContentView
    {

        public ObservableCollection<UsefulLink> list;
        public UsefulLinksPage()
        {
            InitializeComponent();
            this.BindingContext = this;
            list = new ObservableCollection<UsefulLink>();
            listview.ItemsSource = list;
            get_usefulLinks();
        }
        void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // A Url that is not an absolute URI opens nothing.
            UsefulLink item = ((UsefulLink)e.SelectedItem);
            if (Uri.TryCreate(item.Url, UriKind.Absolute, out Uri uri))
                Device.OpenUri(uri);
        }

        /// <summary>
        /// Sends the request with Digest credentials keyed to the endpoint URI and reads
        /// data.LIST_FAVORIS from the JSON reply. Each property becomes one link, with the property
        /// name as its label and the property value as its URL.
        /// </summary>
        async void get_usefulLinks()
        {
            try
            {
                App app = Application.Current as App;

                CredentialCache mycache = new CredentialCache();
                mycache.Add(
                  new Uri(app.Properties["endPoint"].ToString()), "Digest",
                  new
                  NetworkCredential(app.Properties["endPoint_user"].ToString(), app.Properties["endPoint_pwd"].ToString()));
                HttpClientHandler handler =
               new HttpClientHandler();
                handler.Credentials = mycache;
                using HttpClient newClient = new
               HttpClient(handler);
                using HttpResponseMessage response = await newClient.GetAsync(new Uri(app.Properties["endPoint"].ToString() + "isa_student/list_parameters/param"));
                // A non-success status throws here and goes to the catch below, which shows
                // aucunel just as an empty result does.
                response.EnsureSuccessStatusCode();

                var content = await response.Content.ReadAsStringAsync();

                var jobject = JObject.Parse(content);

                var ListParam = jobject["data"]["LIST_FAVORIS"];

                int count = 0;

                foreach (JProperty property in ListParam)
                {

                    var key = property.Name;
                    var url = property.Value.ToString();
                    // This is the default glyph. The checks below replace it only when the key
                    // matches one of five exact, case-sensitive names.
                    var icon = "\uf0c1";

                    if (key =="FaceBook")
                        icon = "\uf09a";
                    if (key == "Twitter")
                        icon = "\uf099";
                    if (key == "YouTube")
                        icon = "\uf16a";
                    if (key == "LinkedIn")
                        icon = "\uf0e1";
                    if (key == "Instagram")
                        icon = "\uf16d";

                    list.Add(new UsefulLink(key, url, icon));
                    count = count + 1;

                }
                // count stays 0 when LIST_FAVORIS has no properties, for example when it is an
                // empty object.
                if (count == 0)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    aucunel.IsVisible = true
);

                }
            }
            catch (Exception)
            {

                Device.BeginInvokeOnMainThread(() =>
                aucunel.IsVisible = true
);

            }
        }
    }

}
