/*
 * Builds the app's side menu page. On construction it turns a stored default calendar view into a
 * numeric view mode in the shared application properties, wires a tap on the settings element, and
 * fills two lists: the main menu and a bordered list of secondary entries. Picking a bordered
 * entry other than logout creates its target page by reflection and pushes it on the navigation
 * stack.
 */
using System;
using System.Collections.Generic;
using Plugin.Connectivity;
using RestSharp;
using ImageCircle.Forms;
using Newtonsoft.Json;
using I18NPortable;

using Acr.UserDialogs;
using cysadex.Droid;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using PCLStorage;
using Application = Xamarin.Forms.Application;

namespace cysadex
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    public partial class Menu : ContentPage
    {
        public Menu()
        {
            InitializeComponent();


            App app = Application.Current as App;

            //init des valeurs par défaut
            if (app.Properties.ContainsKey("defaultcalview"))
            {
                // "Jour" gives 0 and "Semaine" gives 1; any other stored text falls through to 2.
                if (app.Properties["defaultcalview"].ToString() == "Jour")
                    app.Properties["viewmode"] = 0;
                else if (app.Properties["defaultcalview"].ToString() == "Semaine")
                    app.Properties["viewmode"] = 1;
                else
                    app.Properties["viewmode"] = 2;
            }

            var itemTapped = new TapGestureRecognizer();
            itemTapped.Tapped += (s, e) =>
            {
                parameter_clicked();
            };
            settings.GestureRecognizers.Add(itemTapped);


            // Every main entry targets WeekViewPage; entries differ only by label, image and icon
            // glyph.
            listview.ItemsSource = new List<MasterPageMenuItem>()
            {
                new MasterPageMenuItem() {ItemName = "dashboard".Translate() , ImageName = "planning.png", TargetType = typeof(cysadex.WeekViewPage),icon="\uF015" },
                new MasterPageMenuItem() {ItemName = "Agenda" , ImageName = "semaine.png", TargetType = typeof(cysadex.WeekViewPage),icon="\uF073"  },
                new MasterPageMenuItem() {ItemName = "Absences" , ImageName = "mois.png", TargetType = typeof(cysadex.WeekViewPage),icon="\uF235"  },
                new MasterPageMenuItem() {ItemName = "Evaluations" , ImageName = "planning.png", TargetType = typeof(cysadex.WeekViewPage),icon="\uF0F6"  },
                new MasterPageMenuItem() {ItemName = "Events" , ImageName = "semaine.png", TargetType = typeof(cysadex.WeekViewPage),icon="\uF0A1"  },
                new MasterPageMenuItem() {ItemName = "Liens" , ImageName = "mois.png", TargetType = typeof(cysadex.WeekViewPage),icon="\uF0C1"  },

            };

            listview_border.ItemsSource = new List<MasterPageMenuItemBordered>()
            {
                new MasterPageMenuItemBordered() {Text = "CGU" , Icon = "\uF054"  , TargetType = typeof(cysadex.LicencePage)},
                new MasterPageMenuItemBordered() {Text = "Déconnexion" ,  name = "logout"   },
                

            };
        }
        private async void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var item = e.SelectedItem as MasterPageMenuItem;
            if (item != null)
            {

                App app = Application.Current as App;

            }
        }

        private async void Handle_ItemSelectedBordered(object sender, SelectedItemChangedEventArgs e)
        {
            App app = Application.Current as App;

            var item = e.SelectedItem as MasterPageMenuItemBordered;
            if (!(item == null))
            {
                // Without this check, CreateInstance would receive a null type for the logout
                // entry.
                if (item.name != "logout")
                {
                    // CreateInstance needs the target page to have a public parameterless
                    // constructor.
                    await Navigation.PushAsync((Page)Activator.CreateInstance(item.TargetType));
                    // Clearing the selection lets the same entry be chosen again. It also raises
                    // ItemSelected with a null item, which the null check above ignores.
                    listview_border.SelectedItem = null;
                }
            }

        }

        private async void parameter_clicked()
        {
        }

        protected override void OnAppearing()
        {

            base.OnAppearing();

        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
        }



        
    }

}
