/*
 * Builds the app's side-menu page and routes its menu choices. The constructor turns the stored
 * default calendar view into a numeric view mode, shows a Wrapper page as the detail and fills two
 * menu lists. Choosing a main-menu item closes the drawer, waits, then posts a MessagingCenter
 * message on the main thread for a subscriber to act on. The bordered list either pushes a page
 * built from the item's type or runs logout. Logout keeps only the endpoint settings and the
 * user's mail in the properties, empties the User table, deletes the profile image and replaces
 * the main page with the login page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using talvavio;
using talvavio.Data;
using I18NPortable;
using PCLStorage;
using Plugin.Connectivity;
using SQLite;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cysadex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MasterMenuPage : MasterDetailPage
    {
        /// <summary>
        /// Exposes the current I18NPortable instance as a property of the page so that bindings can
        /// reach the translated strings.
        /// </summary>
        public I18NPortable.II18N Strings => I18NPortable.I18N.Current;
        public MasterMenuPage()
        {
            InitializeComponent();

            var app = Application.Current as App;
           
            // The stored view is matched against translated labels, so the result follows the
            // current language. For example, a stored value equal to "week".Translate() gives
            // viewmode 1, and any value that matches neither day nor week, such as a label saved
            // in another language, gives 2.
            if (app.Properties.ContainsKey("defaultcalview") && app.Properties["defaultcalview"] != null) {
                if (app.Properties["defaultcalview"].ToString() == "day".Translate())
                {
                    app.Properties["viewmode"] = 0;
                }
                else if (app.Properties["defaultcalview"].ToString() == "week".Translate())
                {
                    app.Properties["viewmode"] = 1;
                }
                else
                {
                    app.Properties["viewmode"] = 2;
                }
            }
            else
            {
                // On first run the translated month label and mode 2 are stored together, keeping
                // both keys consistent.
                app.Properties["defaultcalview"] = "month".Translate();
                app.Properties["viewmode"] = 2;
            }
         
            // The detail is hosted inside a NavigationPage, giving it a navigation stack of its
            // own.
            Detail = new NavigationPage(new Wrapper()) ;
         
            var tapGestureRecognizer = new TapGestureRecognizer();

            // Tapping the settings element opens the parameters page through parameter_clicked.
            tapGestureRecognizer.Tapped += (s, e) => {
                parameter_clicked();
            
            };
            settings.GestureRecognizers.Add(tapGestureRecognizer);
            // Handle_ItemSelected picks the destination by comparing ItemName with these same
            // translated keys and never reads TargetType, so the names here and the comparisons
            // there must stay in step.
            listview.ItemsSource = new List<MasterPageMenuItem>
            {

                 new MasterPageMenuItem{ ItemName="dashboard".Translate(), ImageName="planning.png", TargetType=typeof(WeekViewPage), icon="\uf015"},
                 new MasterPageMenuItem{ ItemName="agenda".Translate(), ImageName="semaine.png", TargetType=typeof(WeekViewPage), icon="\uf073"},
                 new MasterPageMenuItem{ ItemName="absences".Translate(), ImageName="mois.png", TargetType=typeof(WeekViewPage), icon="\uf235"},
                 new MasterPageMenuItem{ ItemName="evaluations".Translate(), ImageName="planning.png", TargetType=typeof(WeekViewPage), icon="\uf0f6"},
                 new MasterPageMenuItem{ ItemName="events".Translate(), ImageName="semaine.png", TargetType=typeof(WeekViewPage), icon="\uf0a1"},
                 new MasterPageMenuItem{ ItemName="liens".Translate(), ImageName="mois.png", TargetType=typeof(WeekViewPage), icon="\uF0C1"},
            };
            // The logout entry has no TargetType. It is recognised by its name field before the
            // Activator branch in Handle_ItemSelectedBordered runs.
            listview_border.ItemsSource = new List<MasterPageMenuItemBordered>
            {
                  new MasterPageMenuItemBordered{  Text="CGU", Icon="\uf054", TargetType=typeof(LicencePage) },
                  new MasterPageMenuItemBordered{  Text="logout".Translate(),name="logout"  },
            }; 



            // Saves the properties set above. The call is not awaited, so the constructor finishes
            // without waiting for the write.
            app.SavePropertiesAsync();
        }
        async void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // The drawer is closed first and given 300 ms before any message is sent, so it has
            // closed by the time navigation starts.
            IsPresented = false;
            await Task.Delay(300);
            var item = e.SelectedItem as MasterPageMenuItem;
            App app = Xamarin.Forms.Application.Current as App;
            if (item!=null)
            { 
                            // An item that matches none of these names sends no message, but the
                            // selection is still cleared.
                            if (item.ItemName == "evaluations".Translate())
                            {
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    // Each message carries a newly built page for the subscriber
                                    // to show. The events and dashboard messages carry true
                                    // instead of a page.
                                    MessagingCenter.Send<Application, EvaluationPage>(Xamarin.Forms.Application.Current, "goToEvaluation", new EvaluationPage());
                                });
                    
                            }
                            else if (item.ItemName == "absences".Translate())
                            {
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    MessagingCenter.Send<Application, AbsencePage>(Xamarin.Forms.Application.Current, "goToAbsence", new AbsencePage());
                                }); 
                        
                            }
                            else if (item.ItemName == "agenda".Translate())
                            {
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    MessagingCenter.Send<Application, TelerikCalendar>(Xamarin.Forms.Application.Current, "goToQr", new TelerikCalendar());
                                });
                    
                            }
                            else if (item.ItemName == "liens".Translate())
                            {
                                 Device.BeginInvokeOnMainThread(() =>
                                {
                                    MessagingCenter.Send<Application, UsefulLinksPage>(Xamarin.Forms.Application.Current, "goToLiens", new UsefulLinksPage());
                                });
                            }
                          else if (item.ItemName == "events".Translate())
                            {
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    MessagingCenter.Send<Application, Boolean>(Xamarin.Forms.Application.Current, "goToEvents", true);
                                });
                            }
                            else if (item.ItemName == "dashboard".Translate())
                            {
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    MessagingCenter.Send<Application, Boolean>(Xamarin.Forms.Application.Current, "goToAccueil", true);
            
                                });
                            }
                        // Clearing the selection lets the same item be chosen again. It also
                        // raises ItemSelected once more with a null item, which the null check
                        // above ignores apart from the save.
                        listview.SelectedItem = null;
                    

            }

            // Properties are saved after every selection event, including the one caused by
            // clearing the selection.
            await Xamarin.Forms.Application.Current.SavePropertiesAsync();

        }
        /// <summary>
        /// Handles the CGU and logout entries, using the same close-and-wait step as the main menu.
        /// </summary>
        async void Handle_ItemSelectedBordered(object sender, SelectedItemChangedEventArgs e)
        {
            IsPresented = false;
            await Task.Delay(300);
            var item = e.SelectedItem as MasterPageMenuItemBordered;
            App app = Xamarin.Forms.Application.Current as App;

            if (item != null)
            {
                if (item.name == "logout")
                {  var answer = await DisplayAlert("logouttitle".Translate(), "logoutmsg".Translate(), "yes".Translate(), "no".Translate());
                    if(answer) {

                    SQLiteConnection conn;
                    // Opens the local SQLite database file in the personal folder.
                    var dbPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "epfe.db3");
                    conn = new SQLiteConnection(dbPath);
                    // The query is deferred and runs only when FirstOrDefault reads the mail
                    // below.
                    var calendareventssfi = conn.Table<User>().Where(s => s.mail.StartsWith(""));
                    Console.WriteLine(" COUNT NUMBER befor " + conn.Table<User>().Count());
                    // The reset happens only when exactly one user row exists. With zero or
                    // several rows, the properties and the table are left alone, but the image is
                    // still deleted and the login page is still shown.
                    if (conn.Table<User>().Count() == 1)
                    {
                        // Properties are cleared before the user's mail is stored, so identifiant
                        // and the endpoint settings are the only properties left after logout.
                        object endPoint = app.Properties["endPoint"], endPoint_user = app.Properties["endPoint_user"], endPoint_pwd = app.Properties["endPoint_pwd"];
                        App.Current.Properties.Clear();
                        app.Properties["identifiant"] = calendareventssfi.FirstOrDefault().mail;
                        app.Properties["endPoint"] = endPoint;
                        app.Properties["endPoint_user"] = endPoint_user;
                        app.Properties["endPoint_pwd"] = endPoint_pwd;
                        Console.WriteLine(" LOGED  --> " + app.Properties.ContainsKey("logged"));
                        // DeleteAll empties the table, so the following delete by primary key 1
                        // finds no row to remove.
                        conn.DeleteAll<User>();
                        var deletedTask = conn.Delete<User>(1);
                        Console.WriteLine(" AFTER CLEARING  --> " + conn.Table<User>().Count());

                    }
                    // The connection is closed whether or not the table was reset.
                    conn.Close();
                     
                     // Any failure while removing the profile image is written to the console, and
                     // logout still continues.
                     try
                    {
                        IFolder folder = PCLStorage.FileSystem.Current.LocalStorage;
                        // OpenIfExists creates the images folder if it is missing, so the
                        // existence check always has a folder to look in.
                        folder = await folder.CreateFolderAsync("images", CreationCollisionOption.OpenIfExists);


                        ExistenceCheckResult result = await folder.CheckExistsAsync("profile.png");
                        if (result == ExistenceCheckResult.FileExists)
                        {
                            // Delete
                            IFile file = await folder.GetFileAsync("profile.png");
                            await file.DeleteAsync();
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);

                    }
                   // Replacing MainPage discards this menu page and its navigation stack.
                   Application.Current.MainPage = new NavigationPage(new AuthentificationPage());
                    }
                    else
                    {

                    }
                    // Also reached when the user declines, so the logout entry can be chosen
                    // again.
                    listview_border.SelectedItem = null;
                } else { 
                    // Requires TargetType to name a Page type with a parameterless constructor.
                    // Activator.CreateInstance throws if it is null.
                    await Navigation.PushAsync((Xamarin.Forms.Page)Activator.CreateInstance(item.TargetType), true);
                    listview_border.SelectedItem = null;
                }
                listview_border.SelectedItem = null;
            }

        }


        /// <summary>
        /// Uses async void because it is called from the tap handler, so exceptions from the push
        /// are not returned to any caller.
        /// </summary>
        async void parameter_clicked()
        {
            IsPresented = false;
            await Task.Delay(300);
            await Navigation.PushAsync(new ParametresPage(), true);


        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        protected override void OnSizeAllocated(double width, double height)
        {


            base.OnSizeAllocated(width, height);
        }
        /// <summary>
        /// Returning false keeps the default back behaviour. The save is started but not awaited.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            Xamarin.Forms.Application.Current.SavePropertiesAsync();
            return false;
        }



        /// <summary>
        /// Reports a connection whenever the connectivity plugin is unsupported on the platform, so
        /// callers treat an unknown state as online.
        /// </summary>
        public bool DoIHaveInternet() // donne le statut de la connexion instanc?e
        {

            if (!CrossConnectivity.IsSupported)
            {
                return true;
            }
            return CrossConnectivity.Current.IsConnected;

        }
    }
}
