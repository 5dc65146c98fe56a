using System.IO;
using System.Threading.Tasks;
using Android.Content;

[assembly: Xamarin.Forms.Dependency(typeof(cysadex.Droid.PicturePickerImplementation))]



namespace cysadex.Droid
{
    public class PicturePickerImplementation : IPicturePicker
    {
        /// <summary>
        /// Opens a chooser for any image type. MainActivity.OnActivityResult completes the returned
        /// task, with null on cancel.
        /// </summary>
        public Task<Stream> GetImageStreamAsync()
        {
            // Définition du context sur l'instance de maintactivity et démarrage d'un picker
            Intent imageIntent = new Intent();
            imageIntent.SetType("image/*");
            imageIntent.SetAction(Intent.ActionGetContent);
            MainActivity activity = Xamarin.Forms.Forms.Context as MainActivity;
            activity.StartActivityForResult(Intent.CreateChooser(imageIntent, "Choisir une Photo"), MainActivity.PickImageId);

            // Sauvegarde de source d'une tâche qui sera remplie quand l'image l'aura été 
            activity.PickImageTaskCompletionSource = new TaskCompletionSource<Stream>();

            return activity.PickImageTaskCompletionSource.Task;
        }
    }
}
