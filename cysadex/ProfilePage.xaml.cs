/*
 * Shows a profile page whose name, photo and social links come from
 * Application.Current.Properties. Tapping the photo or the modifier element asks a platform
 * picture picker, through DependencyService, for an image, saves it as images/profile.png in
 * PCLStorage local storage, shows it, and sets "profileOpened" to "y". OnAppearing loads the saved
 * file only when "profileOpened" is "n". It uses ImageSource.FromFile("profile.png") when that key
 * is missing or the saved file is absent, and leaves the photo as it is for any other value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using PCLStorage;
using I18NPortable;

namespace cysadex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfilePage : ContentPage
    {
        /// <summary>
        /// Holds the open file stream that the image source lambda reads from, and is replaced on
        /// each reload in OnAppearing.
        /// </summary>
        Stream photoStream;
        /// <summary>
        /// These return the lowercase properties, which stay null until the constructor assigns
        /// them.
        /// </summary>
        public ICommand TapCommandFacebook => tapCommandFacebook;
        public ICommand TapCommandTwitter => tapCommandTwitter;
        public ICommand TapCommandLinkedin => tapCommandLinkedin;


        /// <summary>
        /// Opens the link stored under "facebook" and does nothing when the key is absent; a value
        /// that is not an absolute URI makes the Uri constructor throw.
        /// </summary>
        protected async void OnTappedFacebook(object s)
        {
            if (Application.Current.Properties.ContainsKey("facebook"))
                Device.OpenUri(new Uri(Application.Current.Properties["facebook"].ToString()));
        }
        protected async void OnTappedTwitter(object s)
        {
            if (Application.Current.Properties.ContainsKey("twitter"))
                Device.OpenUri(new Uri(Application.Current.Properties["twitter"].ToString()));
        }
        protected async void OnTappedLinkedin(object s)
        {
            if (Application.Current.Properties.ContainsKey("linkedin"))
                Device.OpenUri(new Uri(Application.Current.Properties["linkedin"].ToString()));
        }

        public ICommand tapCommandFacebook { get; set; }
        public ICommand tapCommandTwitter { get; set; }
        public ICommand tapCommandLinkedin { get; set; }

        public ProfilePage()
        {
            InitializeComponent();
            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();

            // A single recognizer is shared by modifier and photo, so a tap on either runs the
            // same picker flow.
            tapGestureRecognizer.Tapped += (s, e) =>
            {
                modifier_clicked();
            };

            modifier.GestureRecognizers.Add(tapGestureRecognizer);
            photo.GestureRecognizers.Add(tapGestureRecognizer);

            App app = Application.Current as App;
            if (app.Properties.ContainsKey("profile"))
            {
                // Without a stored "profile" value, the name keeps the text set in XAML.
                name.Text = app.Properties["profile"].ToString();
            }

            tapCommandFacebook = new Command(OnTappedFacebook);
            tapCommandTwitter = new Command(OnTappedTwitter);
            tapCommandLinkedin = new Command(OnTappedLinkedin);
            
            // The commands are assigned before this line because they raise no change
            // notification, so bindings must first read them after they exist.
            BindingContext = this;

        }
        public II18N Strings => I18N.Current;

        async void modifier_clicked()
        {

            var stream = await DependencyService.Get<IPicturePicker>().GetImageStreamAsync();

            App app = Application.Current as App;

            // This is set before the null check, so a cancelled pick also marks the page and stops
            // the next OnAppearing from reloading the file.
            app.Properties["profileOpened"] = "y";

            if (stream != null)
            {
                IFolder rootFolder = FileSystem.Current.LocalStorage;
                IFolder folder = await rootFolder.CreateFolderAsync("images", CreationCollisionOption.OpenIfExists);

                // ReplaceExisting overwrites any earlier profile.png.
                IFile file = await folder.CreateFileAsync("profile.png", CreationCollisionOption.ReplaceExisting);

                // The picker's bytes are copied into memory so the same data can be written to the
                // file and then displayed.
                MemoryStream dataCopy = new MemoryStream();
                using (Stream sourceStream = stream)
                {
                    sourceStream.CopyTo(dataCopy);
                    sourceStream.Dispose();
                }

                using (Stream stream2 = await file.OpenAsync(PCLStorage.FileAccess.ReadAndWrite))
                {
                    dataCopy.Seek(0, SeekOrigin.Begin);
                    await dataCopy.CopyToAsync(stream2);
                    stream2.Dispose();
                }
                // CopyToAsync leaves the position at the end, so the stream is rewound again
                // before the image reads it.
                dataCopy.Seek(0, SeekOrigin.Begin);
                photo.Source = ImageSource.FromStream(() => dataCopy);
            }
        }
        protected override async void OnAppearing()
        {
            App app = Application.Current as App;
            if (app.Properties.ContainsKey("profileOpened"))
            {
                if (app.Properties["profileOpened"].ToString() == "n")
                {
                    IFolder rootFolder = FileSystem.Current.LocalStorage;
                    IFolder folder = await rootFolder.CreateFolderAsync("images", CreationCollisionOption.OpenIfExists);
                    ExistenceCheckResult folderexist = await folder.CheckExistsAsync("profile.png");
                    if (folderexist == ExistenceCheckResult.FileExists)
                    {
                        IFile file = await folder.GetFileAsync("profile.png");
                        photoStream = await file.OpenAsync(PCLStorage.FileAccess.Read);
                        photo.Source = ImageSource.FromStream(() => photoStream);
                    }
                    else
                    {
                        photo.Source = ImageSource.FromFile("profile.png");
                    }

                }
            }
            else
            {
                photo.Source = ImageSource.FromFile("profile.png");
            }
            // The base call runs after the awaited file work, so it runs after the photo source is
            // set.
            base.OnAppearing();
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

        }
    }
}
