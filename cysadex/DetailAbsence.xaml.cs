/*
 * Shows one module's absences in a modal page with three drop-down pickers: date order, teaching
 * type and absence nature. The constructor takes the list from the passed model and fills the type
 * and nature pickers from JSON string arrays held in application properties. Each picker selection
 * runs DropSelected, which rebuilds the shown list from originalAbsList, so the three choices
 * combine instead of narrowing earlier results. Assigning lesabsences raises PropertyChanged, and
 * tapping closeLayout unhooks the static tap handler and pops the modal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.ObjectModel;
using System.Globalization;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using I18NPortable;

namespace cysadex
{
	public partial class DetailAbsence : ContentPage, INotifyPropertyChanged
    {
        public int I { get; set; }
        /// <summary>
        /// Storage behind lesabsences; assigning it directly raises no PropertyChanged.
        /// </summary>
        public ObservableCollection<SingleAbsence> absences { get; set; }
        public ObservableCollection<SingleAbsence> lesabsences
        {
            get { return this.absences; }
            set
            {
                this.absences = value;
                // The name is passed explicitly, so it must stay equal to the property name.
                OnPropertyChanged("lesabsences");
            }
        }

        DropDownPicker _Drop1;
        DropDownPicker _Drop2;
        DropDownPicker _Drop3;
        /// <summary>
        /// Replaced in the constructor by the model's own collection, or by null when no model is
        /// given.
        /// </summary>
        public ObservableCollection<SingleAbsence> originalAbsList = new ObservableCollection<SingleAbsence>();
        EvaluationsPageModel evalData;

        AbsenceModel globalam;

		public DetailAbsence (AbsenceModel am)
		{
			InitializeComponent ();

            // With a null model or list, the page keeps this empty collection, and later
            // selections change nothing because originalAbsList is null.
            lesabsences = new ObservableCollection<SingleAbsence>();
            if (am != null && am.lesabsences != null)
            {
                lesabsences = am.lesabsences;
                module.Text = am.module_nom;
            }

            this.BindingContext = this;
            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += (s, e) => { this.close_clicked(); };
            closeLayout.GestureRecognizers.Add(tapGestureRecognizer);

            // Drop Down
            _Drop1 = new DropDownPicker
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 25,
                DropDownHeight = 150,
                Title = "Date", 
                SelectedText = "",
                FontSize = Device.OnPlatform<int>(iOS: 10, Android: 10, WinPhone: 10),
                CellHeight = 20,
                SelectedBackgroundColor = Color.FromRgb(0, 70, 172),
                SelectedTextColor = Color.White,
                BorderColor = Color.Purple,
                ArrowColor = Color.Blue
            };
            _Drop2 = new DropDownPicker
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 25,
                DropDownHeight = 150,
                Title = "Type",
                FontSize = Device.OnPlatform<int>(iOS: 10, Android: 10, WinPhone: 10),
                CellHeight = 20,
                SelectedBackgroundColor = Color.FromRgb(0, 70, 172),
                SelectedTextColor = Color.White
            };
            _Drop3 = new DropDownPicker
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 25,
                DropDownHeight = 150,
                Title = "Nature",
                FontSize = Device.OnPlatform<int>(iOS: 10, Android: 10, WinPhone: 10),
                CellHeight = 20,
                SelectedBackgroundColor = Color.FromRgb(0, 70, 172),
                SelectedTextColor = Color.White
            };

            var myApp = Application.Current as App;
            // Both keys must exist and hold JSON arrays of strings: a missing key throws
            // KeyNotFoundException, and any other JSON shape fails the JArray cast.
            List<string> stringListType = ((JArray)JsonConvert.DeserializeObject(myApp.Properties["typeabs"].ToString())).ToObject<List<string>>();
            List<string> stringListNature = ((JArray)JsonConvert.DeserializeObject(myApp.Properties["nature"].ToString())).ToObject<List<string>>();

            var sourceDrop1 = new List<string>();
            // Each source starts with an entry equal to its picker's title; DropSelected treats
            // choosing that entry like an empty selection and applies no sort or filter.
            sourceDrop1.Add("Date");
            sourceDrop1.Add("Ascendant");
            sourceDrop1.Add("Descendant");
            _Drop1.Source = sourceDrop1;

            var sourceDrop2 = new List<string>();
            sourceDrop2.Add("Type");
            foreach(var test in stringListType)
            {
                sourceDrop2.Add(test);
            }
            _Drop2.Source = sourceDrop2;

            var sourceDrop3 = new List<string>();
            sourceDrop3.Add("Nature");
            foreach (var test in stringListNature)
            {
                sourceDrop3.Add(test);
            }
            _Drop3.Source = sourceDrop3;

            _Drop1.OnSelected += DropSelected;
            _Drop2.OnSelected += DropSelected;
            _Drop3.OnSelected += DropSelected;

            // Only on iOS are pickers closed by taps elsewhere, through a static event that
            // close_clicked must unsubscribe from.
            if (Device.OS == TargetPlatform.iOS)
            {
                DropDownPicker.AddTapEvents();
                DropDownPicker.OnTapFrom += OnTapFrom;
            }
            var absenceLayout = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };

            absenceLayout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            absenceLayout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            absenceLayout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            absenceLayout.Children.Add(_Drop1, 0, 0);
            absenceLayout.Children.Add(_Drop2, 1, 0);
            absenceLayout.Children.Add(_Drop3, 2, 0);
            this.absenceStack.Children.Add(absenceLayout);

            globalam = am;

            // This is the same collection object as am.lesabsences, not a copy, and null when am
            // is null. It is only ever read, never reordered.
            originalAbsList = globalam?.lesabsences;

            // Column 0 keeps the title set in the XAML.
            tabledetailabs.Columns[1].Title = "hour".Translate();
            tabledetailabs.Columns[2].Title = "typeens".Translate();
            tabledetailabs.Columns[3].Title = "natureabs".Translate();
        }

        public void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var dab = e.SelectedItem as SingleAbsence;
            Console.WriteLine("Click Detail");
            Console.WriteLine($"ITEM {dab}");
            if (dab != null)
            {
                // The push is not awaited, so the table properties below are set while the detail
                // page is still opening.
                this.Navigation.PushModalAsync(new DetailDetailAbsence(dab, null));
                tabledetailabs.IsVisible = true;
                tabledetailabs.IsEnabled = true;
            }
        }

        private void close_clicked()
        {
            // The static event would otherwise keep a reference to this page and keep calling
            // OnTapFrom after it closes; on other platforms nothing was subscribed, and removing
            // the handler does nothing.
            DropDownPicker.OnTapFrom -= OnTapFrom;
            this.Navigation.PopModalAsync();
        }

        private void OnTapFrom(object sender, DropDownTapArgs e)
        {

            _Drop1.DoHideDropDownOnTap(e);
            _Drop2.DoHideDropDownOnTap(e);
            _Drop3.DoHideDropDownOnTap(e);

        }

        /// <summary>
        /// Order of steps is sort, then type filter, then nature filter; Where keeps the sorted
        /// order. Example: with Descendant and type "TD" chosen, the latest absences come first and
        /// only those whose type_d_enseignement is exactly "TD" remain. ParseExact throws
        /// FormatException if any date is not in dd/MM/yyyy form.
        /// </summary>
        void DropSelected(object sender, string e)
        {
            var originalabsences = new ObservableCollection<SingleAbsence>();
            
            // The empty collection made above is discarded at once; all work starts from the
            // unfiltered list, which is never modified, only copied into new collections.
            originalabsences = originalAbsList;

            if (originalabsences != null)
            {
                // Any text other than empty, "Date" or "Ascendant" sorts in descending order.
                if ((!(_Drop1.SelectedText == "")) && (_Drop1.Source != null) && ((_Drop1.SelectedText != "Date")))
                {
                    if (_Drop1.SelectedText == "Ascendant")
                    {
                        originalabsences = new ObservableCollection<SingleAbsence>(originalabsences.OrderBy(x => DateTime.ParseExact(x.date, "dd/MM/yyyy", CultureInfo.InvariantCulture)));
                    }
                    else
                    {
                        originalabsences = new ObservableCollection<SingleAbsence>(originalabsences.OrderByDescending(x => DateTime.ParseExact(x.date, "dd/MM/yyyy", CultureInfo.InvariantCulture)));
                    }
                }
                
                // Matching is exact, case-sensitive string equality with the picker text.
                if (_Drop2.SelectedText != "" && _Drop2.SelectedText != "Type" && _Drop2.SelectedText != "" && _Drop2.Source != null)
                {
                    originalabsences = new ObservableCollection<SingleAbsence>(originalabsences.Where(x => x.type_d_enseignement == _Drop2.SelectedText));
                }

                if (_Drop3.SelectedText != "" && _Drop3.SelectedText != "Nature" && _Drop3.Source != null)
                {
                    originalabsences = new ObservableCollection<SingleAbsence>(originalabsences.Where(x => x.type_absence_libelle == _Drop3.SelectedText));
                    
                }
                // Going through the property raises PropertyChanged, so listeners see the new
                // collection.
                lesabsences = originalabsences;

            }
        }

        /// <summary>
        /// Because the class lists INotifyPropertyChanged in its own base list, interface-based
        /// listeners get this event rather than the one inherited from the page.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the caller's name only when no argument is given; the
        /// lesabsences setter passes its name explicitly.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
    }
