/*
 * Shows the terms text stored under "cgu" in the app's Properties as HTML in a web view. It also
 * exposes three tap commands that open the links stored under "facebook", "twitter" and
 * "linkedin".
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace cysadex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LicencePage : ContentPage
    {
        /// <summary>
        /// These read-only properties return the writable command properties below each time they
        /// are read, so they give null until the constructor assigns the commands.
        /// </summary>
        public ICommand TapCommandFacebook => tapCommandFacebook;

        public ICommand TapCommandTwitter => tapCommandTwitter;
        public ICommand TapCommandLinkedin => tapCommandLinkedin;
        /// <summary>
        /// Does nothing when the key is absent; a stored value that is not an absolute URI makes
        /// the Uri constructor throw UriFormatException.
        /// </summary>
        protected async void OnTappedFacebook(object s)
        {
            
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("facebook")){
                Device.OpenUri(new Uri(Xamarin.Forms.Application.Current.Properties["facebook"].ToString()));
            }
            
        }
        
        
        protected async void OnTappedTwitter(object s)
        {
            
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("twitter")){
                Device.OpenUri(new Uri(Xamarin.Forms.Application.Current.Properties["twitter"].ToString()));
            }
            
        }
        
        protected async void OnTappedLinkedin(object s)
        {
            
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("linkedin")){
                Device.OpenUri(new Uri(Xamarin.Forms.Application.Current.Properties["linkedin"].ToString()));
            }
            
        }

        public ICommand tapCommandFacebook { get; set; }
        public ICommand tapCommandTwitter { get; set; }
        public ICommand tapCommandLinkedin { get; set; }

        public LicencePage()
        {
            InitializeComponent();

            tapCommandFacebook = new Command(OnTappedFacebook);
            tapCommandTwitter = new Command(OnTappedTwitter);
            tapCommandLinkedin = new Command(OnTappedLinkedin);
            
            App currentApp = Xamarin.Forms.Application.Current as App; 
            
            Console.WriteLine("CONDITION GENERAL ");
            try{
                
                var htmlSource = new HtmlWebViewSource();
                
                // When "cgu" is absent the indexer throws KeyNotFoundException; the catch only
                // logs it, and Browser keeps no source.
                Console.WriteLine("CONDITION GENERAL "+currentApp.Properties["cgu"].ToString());
                
                htmlSource.Html =  currentApp.Properties["cgu"].ToString();
                
                if (currentApp.Properties.ContainsKey("cgu")){
                    Browser.Source = htmlSource;
                }
                
            }catch(Exception ex){
                Console.WriteLine("Catrching  CGU "+ex);
            }
        }
    }
}
