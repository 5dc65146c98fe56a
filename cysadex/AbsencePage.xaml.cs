/*
 * Shows the absence list in a data grid with a drop-down that sorts it by module name. The
 * constructor builds the drop-down and places it in a row of absencestack, subscribes to the
 * "DataLoaded" and "UpdateData" messages, and then sets a new AbsencePageModel as the binding
 * context. When "DataLoaded" arrives, the model and its loaded Absences are captured and the
 * drop-down row is rebuilt. Each drop-down choice then works from that captured list and writes
 * the result back to the model, so sorting only has an effect after "DataLoaded" has been handled.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms.DataGrid;
using Xamarin.Forms;
using I18NPortable;
using static I18NPortable.Extensions;
using System.Linq;

namespace cysadex
{
    public partial class AbsencePage : ContentView
    {
        /// <summary>
        /// Shared by the constructor layout, the rebuild in IDataLoaded and the sort handler.
        /// </summary>
        DropDownPicker _Drop1;
        /// <summary>
        /// Set only in IDataLoaded; DropSelected writes its sorted list into this model.
        /// </summary>
        AbsencePageModel absData;
        /// <summary>
        /// The list as loaded, kept in its original order so each choice starts from it; sorting
        /// builds new collections and never reorders this one.
        /// </summary>
        public ObservableCollection<AbsenceModel> originalAbsList;
        public I18NPortable.II18N Strings => I18NPortable.I18N.Current;

        public AbsencePage()
        {
            InitializeComponent();

            // Drop down List initialize
            _Drop1 = new DropDownPicker()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 25,
                DropDownHeight = 150,
                Title = Strings.Translate("matter"),
                SelectedText = "",
                FontSize = Device.OnPlatform<int>(10, 10, 10),
                CellHeight = (float)20.0,
                SelectedBackgroundColor = Color.FromRgb(0, 70, 172),
                SelectedTextColor = Color.White,
                BorderColor = Color.Purple,
                ArrowColor = Color.Blue
            };

            // The first entry repeats the title and acts as the no-sort choice, which DropSelected
            // compares against.
            List<string> matterList = new List<string>();
            matterList.Add(Strings.Translate("matter"));
            matterList.Add(Strings.Translate("atoz"));
            matterList.Add(Strings.Translate("ztoa"));

            _Drop1.Source = matterList;
            _Drop1.OnSelected += DropSelected;
            
            
            // On iOS, taps are routed through the static DropDownPicker tap events to OnTapFrom so
            // the open list can be hidden.
            if (Device.OS == TargetPlatform.iOS)
            {
                DropDownPicker.AddTapEvents();
                DropDownPicker.OnTapFrom += OnTapFrom;
            }

            // Three equal star columns with the drop-down only in the first, so it takes a third
            // of the width in a row 28 units high.
            Grid newDropLayout = new Grid();
            newDropLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
            newDropLayout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            newDropLayout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            newDropLayout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            newDropLayout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(28) });
            newDropLayout.Children.Add(_Drop1, 0,0);

            absencestack.Children.Add(newDropLayout);

            // "DataLoaded" is accepted only from AbsencePageModel senders and "UpdateData" only
            // from the Application.
            MessagingCenter.Subscribe<AbsencePageModel, bool>(this, "DataLoaded", IDataLoaded);
            MessagingCenter.Subscribe<Xamarin.Forms.Application, bool>(this, "UpdateData", IUpdateData);
            BindingContext = new AbsencePageModel();

            // Affichage des items
            tableabs.Columns[0].Title = Strings.Translate("matter");
            tableabs.Columns[1].Title = Strings.Translate("hournumber");
            tableabs.Columns[2].Title = Strings.Translate("absnumber");
        }

        void IUpdateData(Application source, bool value)
        {
            try
            {
                // originalAbsList and absData keep pointing at the previous model until this new
                // model's "DataLoaded" is handled.
                BindingContext = new AbsencePageModel();
            }
            catch (Exception ex) { Console.WriteLine(" Catch Erreur 404 " + ex); }
        }

        void IDataLoaded(AbsencePageModel source, bool value)
        {
            try
            {
                Console.WriteLine("IDataLoaded " + source);
                Console.WriteLine("IDataLoaded " + value);

                // Reads the current binding context rather than the message sender; both casts
                // assume it holds an AbsencePageModel.
                originalAbsList = ((AbsencePageModel)BindingContext).Absences;
                Console.WriteLine("originalAbsList " + originalAbsList);
                absData = (AbsencePageModel)BindingContext;
                Console.WriteLine("absData " + absData);

                Console.WriteLine("absencestack " + absencestack);
                // Clearing first keeps the stack from getting a second drop-down row and takes
                // _Drop1 out of its earlier grid before it is added to the new one.
                absencestack.Children.Clear();

                Grid newDropLayout = new Grid();
                newDropLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
                newDropLayout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                newDropLayout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                newDropLayout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                newDropLayout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(28) });
                newDropLayout.Children.Add(_Drop1, 0, 0);

                absencestack.Children.Add(newDropLayout);
            }
            catch (Exception ex) { Console.WriteLine("IDataLoaded Exception" + ex); }
        }


        async void Handle_ItemSelected(object sender, Xamarin.Forms.SelectedItemChangedEventArgs e)
        {
            try
            {
                Console.WriteLine("Zaabaa");
                // A deselection or any item that is not an AbsenceModel opens nothing.
                var detailmodal = e.SelectedItem as AbsenceModel;
                if (detailmodal != null)
                {
                    await Navigation.PushModalAsync(new DetailAbsence(detailmodal));
                }
            }
            catch (Exception ex) { Console.WriteLine(" Catch Erreur 404 " + ex); }
        }

         void OnTapFrom(object sender, DropDownTapArgs e)
        {
            _Drop1.DoHideDropDownOnTap(e);
        }

        void DropSelected(object sender, string e)
        {
            ObservableCollection<AbsenceModel> sortedlist = new ObservableCollection<AbsenceModel>();
            // sortedlist starts as originalAbsList itself; the empty collection created above is
            // dropped.
            sortedlist = originalAbsList;

            if (sortedlist != null)
            {
                if ( (e != "") )
                {
                    if (_Drop1.Source != null)
                    {
                        // Picking the no-sort entry skips sorting, so the assignment below
                        // restores the loaded order.
                        if ((_Drop1.SelectedText != Strings.Translate("matter")) && (_Drop1.SelectedText != ""))
                        {

                            // Any choice other than atoz sorts descending, for example names B, A,
                            // C become C, B, A.
                            if (e == Strings.Translate("atoz"))
                            {
                                // OrderBy is stable, so entries with the same module_nom keep
                                // their loaded order.
                                sortedlist = new ObservableCollection<AbsenceModel>(sortedlist.OrderBy(x => x.module_nom));
                            }
                            else
                            {
                                sortedlist = new ObservableCollection<AbsenceModel>(sortedlist.OrderByDescending(x => x.module_nom));
                            }
                        }
                    }
                }

                // The model's Absences is replaced with a new collection or, in the no-sort case,
                // with the original one.
                absData.Absences = sortedlist;
            }

            
        }
    }
}
