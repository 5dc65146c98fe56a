/*
 * Shows a list of evaluation notes with a filter bar of three drop-down pickers above it: subject,
 * note type and date order. The bound EvaluationsPageModel sends "FiltersLoaded", and then the
 * subject and type choices are read from JSON arrays kept in the app's Properties. At the same
 * time the model's current Notes collection is kept as the unfiltered baseline. Each picker
 * selection rebuilds a filtered and sorted copy of that baseline and assigns it back to the
 * model's Notes. "UpdateData" from the Application swaps in a new model, and tapping a note opens
 * its detail page modally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Essentials;
using Xamarin.Forms.Xaml;
using System.Globalization;
using I18NPortable;
using Acr.UserDialogs;
using Newtonsoft.Json;
using System.Collections.ObjectModel;

namespace cysadex
{
    public class Emargeruser{
        public String userId { get; set; }
    }


    public class Emargerevent{
        public String eventId { get; set; }
    }



    public partial class EvaluationPage : ContentView
    {
        /// <summary>
        /// Filter pickers for subject, type and date order; the first entry of each list is a
        /// placeholder that means no filter on that picker.
        /// </summary>
        private DropDownPicker _Drop1;
        private DropDownPicker _Drop2;
        private DropDownPicker _Drop3;
        /// <summary>
        /// Notes collection captured when the filters load; every filter pass starts again from it,
        /// so an earlier narrowing never hides items from a later selection.
        /// </summary>
        public ObservableCollection<NoteModel> originalEvalList;

        /// <summary>
        /// The same model as originalEvalList came from; DropSelected writes its result to this
        /// model's Notes.
        /// </summary>
        private EvaluationsPageModel evalData;
        
        public EvaluationPage()
        {
            InitializeComponent();

            _Drop1 = new DropDownPicker { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 25,DropDownHeight = 150, Title = "matter".Translate() , SelectedText = "" , FontSize = Device.OnPlatform(10,10,10), CellHeight = 20, SelectedBackgroundColor=Color.FromRgb(0,70,172), SelectedTextColor=Color.White};
            _Drop2 = new DropDownPicker { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 25, DropDownHeight = 150, Title = "Type" , FontSize = Device.OnPlatform(10,10,10), CellHeight = 20, SelectedBackgroundColor=Color.FromRgb(0,70,172), SelectedTextColor=Color.White};
            _Drop3 = new DropDownPicker { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 25,DropDownHeight = 150, Title = "Date" , FontSize = Device.OnPlatform(10,10,10), CellHeight = 20, SelectedBackgroundColor=Color.FromRgb(0,70,172), SelectedTextColor=Color.White};
            // Until IFiltersLoaded runs, each picker holds only its placeholder, so no selection
            // can filter anything yet.
            _Drop1.Source = new List<string> { "matter".Translate() };
            _Drop2.Source = new List<string> { "Type" };
            _Drop3.Source = new List<string> {"Date"};
            
            // All three pickers share one handler, which reapplies every filter together rather
            // than only the one that changed.
            _Drop1.OnSelected += DropSelected;
            _Drop2.OnSelected += DropSelected;
            _Drop3.OnSelected += DropSelected;
            
            // If this is an iOS device, override the behaviour of tapping
            if (Device.OS == TargetPlatform.iOS)
            {
                // AddTapEvents and OnTapFrom are static, so the tap handling is attached to
                // DropDownPicker as a type rather than to one picker.
                DropDownPicker.AddTapEvents();
                DropDownPicker.OnTapFrom += OnTapFrom;
            }
            
            
            // Three equal star columns in one 28-unit row put the pickers side by side at the same
            // width.
            Grid grid = new Grid()  {HorizontalOptions =LayoutOptions.FillAndExpand,ColumnDefinitions ={
                          new ColumnDefinition { Width = new GridLength(1,GridUnitType.Star)},
                          new ColumnDefinition { Width = new GridLength(1,GridUnitType.Star)},
                          new ColumnDefinition { Width = new GridLength(1,GridUnitType.Star)}
                      },RowDefinitions = {
                          new RowDefinition () { Height = new GridLength(28, GridUnitType.Absolute) }
                      }};

            
            grid.Children.Add(_Drop1,0,0);
            grid.Children.Add(_Drop2,1,0);
            grid.Children.Add(_Drop3,2,0);
            evaluationStack.Children.Add(grid);

            
            MessagingCenter.Subscribe<EvaluationsPageModel,bool>(this, "FiltersLoaded", IFiltersLoaded);
            MessagingCenter.Subscribe<Application, bool>(this, "UpdateData", IUpdateData);
            BindingContext = new EvaluationsPageModel();

            // Only the first and fourth columns get translated titles here; the other columns keep
            // whatever titles they already have.
            tableeval.Columns[0].Title = "matter".Translate();
            tableeval.Columns[3].Title = "note".Translate();
        }

        

        /// <summary>
        /// Replaces the bound model; originalEvalList and evalData still refer to the previous
        /// model until IFiltersLoaded runs again.
        /// </summary>
        void IUpdateData(Application source, bool value)
        {
            BindingContext = new EvaluationsPageModel();
        }

        /// <summary>
        /// Each stored value is parsed as a JSON array of strings, and the placeholder is put first
        /// so the picker keeps a no-filter choice. A missing key leaves that picker's current list
        /// as it is.
        /// </summary>
        void IFiltersLoaded(EvaluationsPageModel source, bool value)
        {
            App currentApp = Xamarin.Forms.Application.Current as App; 
            
            List<string> matieres = null;
            List<string> types = null;
            
            if(currentApp.Properties.ContainsKey("matieres")){
                matieres =  (JsonConvert.DeserializeObject(currentApp.Properties["matieres"].ToString()) as Newtonsoft.Json.Linq.JArray).ToObject<List<String>>();
            }
            
            if(currentApp.Properties.ContainsKey("types")){
                types =  (JsonConvert.DeserializeObject(currentApp.Properties["types"].ToString()) as Newtonsoft.Json.Linq.JArray).ToObject<List<String>>();
            }

            
            if(matieres != null){
                List<string> newlist = new List<string>();
                newlist.Add("matter".Translate());
                foreach(string val in matieres){
                    newlist.Add(val);
                }
                
                _Drop1.Source = newlist;
            }
            
            if(types != null){
                List<string> newlist = new List<string>();
                newlist.Add("Type");
                foreach(string val in types){
                    newlist.Add(val);
                }

                _Drop2.Source = newlist;
            }
            
            // The date picker always offers its placeholder plus the translated ascending and
            // descending choices.
            List<string> cyparis = new List<string>() {"Date","asc".Translate(),"desc".Translate()};
            
            _Drop3.Source = cyparis;
            
            
            // Captured only after the model reports its filters loaded, so the baseline is the
            // notes that the filter lists were built for.
            originalEvalList = (BindingContext as EvaluationsPageModel).Notes;
            evalData = BindingContext as EvaluationsPageModel;
            
            evaluationStack.Children.Add(_Drop1);
            evaluationStack.Children.Add(_Drop2);
            evaluationStack.Children.Add(_Drop3);
            // The stack is emptied, dropping the grid built in the constructor, and a new grid
            // holding the same three pickers takes its place.
            evaluationStack.Children.Clear();
            
            Grid maingrid = new Grid()  {HorizontalOptions =LayoutOptions.FillAndExpand,ColumnDefinitions ={
                              new ColumnDefinition { Width = new GridLength(1,GridUnitType.Star)},
                              new ColumnDefinition { Width = new GridLength(1,GridUnitType.Star)},
                              new ColumnDefinition { Width = new GridLength(1,GridUnitType.Star)}
                          },RowDefinitions = {
                              new RowDefinition () { Height = new GridLength(28, GridUnitType.Absolute) }
                          }};

            
            maingrid.Children.Add(_Drop1,0,0);
            maingrid.Children.Add(_Drop2,1,0);
            maingrid.Children.Add(_Drop3,2,0);
            
            evaluationStack.Children.Add(maingrid);
        }


        /// <summary>
        /// On iOS every tap is passed to all three pickers; each one uses the tap arguments to
        /// decide whether to close its own open list.
        /// </summary>
        void OnTapFrom(object sender, DropDownTapArgs e)
        {
            _Drop1.DoHideDropDownOnTap(e);
            _Drop2.DoHideDropDownOnTap(e);
            _Drop3.DoHideDropDownOnTap(e);
        }
        
        /// <summary>
        /// Keeps notes whose module_nom equals the chosen subject, then those whose
        /// evaluation_type_de_note_libelle equals the chosen type, then sorts them by date. For
        /// example, subject "Maths" with the type placeholder and "asc" leaves only Maths notes,
        /// oldest first. With all three pickers on placeholders, the original collection itself is
        /// assigned back, which restores the full list. Before the filters load originalEvalList is
        /// null and nothing happens.
        /// </summary>
        void DropSelected(object sender, string e)
        {
            ObservableCollection<NoteModel> newList = new ObservableCollection<NoteModel>();
            newList = originalEvalList;
           
            if(newList != null){
                
                if(_Drop1.SelectedText != "" && _Drop1.SelectedText != "matter".Translate()){
                    
                    if(_Drop1.Source != null){
                        newList = new ObservableCollection<NoteModel>(newList.Where(x => x.module_nom == _Drop1.SelectedText).ToList()); 
                    }
                    
                }
                
                if(_Drop2.SelectedText != "" && _Drop2.SelectedText != "Type" && _Drop2.SelectedText != ""){
                    
                    if(_Drop2.Source != null){
                        newList = new ObservableCollection<NoteModel>(newList.Where(x => x.evaluation_type_de_note_libelle == _Drop2.SelectedText).ToList()); 
                    }
                    
                }

                if(_Drop3.SelectedText != "" && _Drop3.SelectedText != "Date")
                {
                    
                    if(_Drop3.Source != null){
                        
                        // Any chosen value other than the translated "asc" sorts descending. Each
                        // date must match dd/MM/yyyy exactly, or ParseExact throws
                        // FormatException.
                        if(_Drop3.SelectedText == "asc".Translate()){
                            newList = new ObservableCollection<NoteModel>(newList.OrderBy(x => DateTime.ParseExact(x.evaluation_effective_date,"dd/MM/yyyy", CultureInfo.InvariantCulture)).ToList());
                        }else{
                            newList = new ObservableCollection<NoteModel>(newList.OrderByDescending(x => DateTime.ParseExact(x.evaluation_effective_date,"dd/MM/yyyy", CultureInfo.InvariantCulture)).ToList());
                        }
                        
                    }

                }
                
                evalData.Notes = newList;
            }
            
            
        }


        /// <summary>
        /// A null selection, or one that is not a NoteModel, is ignored; otherwise the note opens
        /// in a modal DetailEvaluation page.
        /// </summary>
        private async void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            
            Console.WriteLine("Click click");

            
            NoteModel item = e.SelectedItem as NoteModel;
            
            if (item != null)
            {
                
                await Navigation.PushModalAsync(new DetailEvaluation(item, null));
            }
        }
    }
}
