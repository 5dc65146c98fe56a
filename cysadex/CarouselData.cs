/*
 * Holds what one week page of a carousel displays, as flat properties for a page to bind to, and
 * opens a detail page modally when its command runs with an Appointment. A caller creates it with
 * the hosting page's INavigation and then fills the slot properties. Besides storing the
 * navigation, the constructor only creates the command and sets every row span to 1. One slot is
 * described by the six properties that share a suffix, for instance heightJ14, nameheightJ14,
 * colorheightJ14, xheightJ14, apheightJ14 and spanheightJ14. When TapCommand executes, OnTapped
 * receives the command parameter and uses a counter so that only one modal push is awaited at a
 * time.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace cysadex
{
    /// <summary>
    /// View-model for one week page of the carousel, bound field by field with no collections. Each
    /// per-slot set of properties is named by a day letter group (L, M, Me, J, V, S, D) followed by
    /// an hour from 7 to 20. That gives 7 × 14 = 98 properties per set, and six sets: height, name,
    /// colour, position, appointment and span. The class does not implement INotifyPropertyChanged,
    /// so values must be filled in before the page binds to it; later assignments are not pushed to
    /// the view.
    /// </summary>
    public class CarouselData
    {
		/// <summary>
		/// Guards against a second tap starting a second modal push while the first is still
		/// awaited. It is only touched from OnTapped.
		/// </summary>
		int _tapCount;
		/// <summary>
		/// Set once in the constructor and read only in OnTapped. Nothing checks it for null, so a
		/// null value is accepted here and fails with a NullReferenceException only on the first
		/// execution whose parameter is an Appointment.
		/// </summary>
		INavigation _navigation;

		/// <summary>
		/// The navigation is stored for later modal pushes from taps, so it must belong to the page
		/// that hosts this week.
		/// </summary>
		public CarouselData(INavigation navigation)
		{
			// The field has no setter, so every tap on this week uses this one INavigation, and a
			// different host page needs a new instance. The Command built next is given only an
			// execute action, so its CanExecute always returns true, and the guard against
			// repeated taps has to live inside OnTapped.
			_navigation = navigation;
			// Created once here; TapCommand returns whatever tapCommand holds at the moment it is
			// read.
			tapCommand = new Command(OnTapped);

            // Every span starts at 1 because an int property otherwise starts at 0, and
            // Xamarin.Forms rejects a Grid row span below 1 when one is bound. A slot whose entry
            // covers more hours gets a larger span from its caller, e.g. 9 to 11 gives 2.
            spanheightL7 = 1;
            spanheightM7 = 1;
            spanheightMe7 = 1;
            spanheightJ7 = 1;
            spanheightV7 = 1;
            spanheightS7 = 1;
            spanheightD7 = 1;
                                
            // There is no indexer or lookup over slots, so each span is reset by its own
            // assignment. Adding an hour row means adding seven assignments here as well as seven
            // properties in each of the six sets below.
            spanheightL8 = 1;
            spanheightM8 = 1;
            spanheightMe8 = 1;
            spanheightJ8 = 1;
            spanheightV8 = 1;
            spanheightS8 = 1;
            spanheightD8 = 1;

            // Each row lists all seven day groups. A group left out of a row keeps the int default
            // of 0 while its neighbours hold 1, so every row has to name all seven.
            spanheightL9 = 1;
            spanheightM9 = 1;
            spanheightMe9 = 1;
            spanheightJ9 = 1;
            spanheightV9 = 1;
            spanheightS9 = 1;
            spanheightD9 = 1;

            spanheightL10 = 1;
            spanheightM10 = 1;
            spanheightMe10 = 1;
            spanheightJ10 = 1;
            spanheightV10 = 1;
            spanheightS10 = 1;
            spanheightD10 = 1;

            spanheightL11 = 1;
            spanheightM11 = 1;
            spanheightMe11 = 1;
            spanheightJ11 = 1;
            spanheightV11 = 1;
            spanheightS11 = 1;
            spanheightD11 = 1;

            // The day groups appear in the same order in every row, L, M, Me, J, V, S, D. That
            // makes it easy to check each row's seven assignments against the seven property lines
            // for the same hour further down.
            spanheightL12 = 1;
            spanheightM12 = 1;
            spanheightMe12 = 1;
            spanheightJ12 = 1;
            spanheightV12 = 1;
            spanheightS12 = 1;
            spanheightD12 = 1;

            spanheightL13 = 1;
            spanheightM13 = 1;
            spanheightMe13 = 1;
            spanheightJ13 = 1;
            spanheightV13 = 1;
            spanheightS13 = 1;
            spanheightD13 = 1;

            // The order of these assignments carries no meaning. Each one writes a different
            // property and none reads another, so reordering the rows leaves the result unchanged.
            spanheightL14 = 1;
            spanheightM14 = 1;
            spanheightMe14 = 1;
            spanheightJ14 = 1;
            spanheightV14 = 1;
            spanheightS14 = 1;
            spanheightD14 = 1;

            spanheightL15 = 1;
            spanheightM15 = 1;
            spanheightMe15 = 1;
            spanheightJ15 = 1;
            spanheightV15 = 1;
            spanheightS15 = 1;
            spanheightD15 = 1;

            // For a slot at hour h, a span s under the constructor's end-minus-start rule ends at
            // hour h + s. Starting at 16, a span of 3 ends at 19 and covers the rows for hours 16,
            // 17 and 18 of that day.
            spanheightL16 = 1;
            spanheightM16 = 1;
            spanheightMe16 = 1;
            spanheightJ16 = 1;
            spanheightV16 = 1;
            spanheightS16 = 1;
            spanheightD16 = 1;

            spanheightL17 = 1;
            spanheightM17 = 1;
            spanheightMe17 = 1;
            spanheightJ17 = 1;
            spanheightV17 = 1;
            spanheightS17 = 1;
            spanheightD17 = 1;

            // A slot starting at hour 18 can cover at most hours 18, 19 and 20 within the named
            // rows, so 3 is its largest span under the same rule. In general the limit is 21 - h.
            spanheightL18 = 1;
            spanheightM18 = 1;
            spanheightMe18 = 1;
            spanheightJ18 = 1;
            spanheightV18 = 1;
            spanheightS18 = 1;
            spanheightD18 = 1;

            spanheightL19 = 1;
            spanheightM19 = 1;
            spanheightMe19 = 1;
            spanheightJ19 = 1;
            spanheightV19 = 1;
            spanheightS19 = 1;
            spanheightD19 = 1;

            // After this last row all 98 spans hold 1. The other five sets still hold their type
            // defaults, so no slot yet has a label, colour, rectangle, height or appointment.
            spanheightL20 = 1;
            spanheightM20 = 1;
            spanheightMe20 = 1;
            spanheightJ20 = 1;
            spanheightV20 = 1;
            spanheightS20 = 1;
            spanheightD20 = 1;





        }

        /// <summary>
        /// Read-only alias for tapCommand so bindings can use the capitalised name. Because there
        /// is no change notification, replacing tapCommand after binding does not reach the view.
        /// </summary>
        public ICommand TapCommand
        {
            // There is no setter here, so replacing the command goes through tapCommand, and the
            // two names always give the same object. If null is stored in tapCommand, this getter
            // returns null.
            get { return tapCommand; }
        }

        /// <summary>
        /// Command handler for a tapped entry; the command parameter is expected to be the slot's
        /// Appointment. This is async void, so the command cannot await it, and an exception from
        /// the push is not returned to the caller.
        /// </summary>
        protected async void OnTapped(object s)
		{
			// The count goes up before the await, so a tap arriving during the push sees 2.
			_tapCount++;

			// A tap made while an earlier push is pending is dropped here and the count stays at
			// 1, so every later tap in that same window is dropped too.
			if (_tapCount > 1)
			{
				// The count is set to 1, not 0, because the first call is still inside its await
				// and clears the count itself. Trace: the first tap goes 0 to 1 and pushes, a
				// second tap goes 1 to 2 and lands here back at 1, and when the push finishes the
				// first call sets 0.
				_tapCount = 1;
				// The increment and the check run before any await. Two taps handled on the same
				// thread therefore cannot interleave between them. A dropped tap also returns
				// before the cast, so it never builds a DetailPage, whatever its parameter was.
				return;
			}
            // Any parameter other than an Appointment, including null for an empty slot, opens
            // nothing but still reaches the reset below.
            Appointment p = s as Appointment;
            // Each accepted tap builds a new DetailPage from the Appointment, with null as its
            // second argument, and nothing is cached. The count stays raised only until the
            // PushModalAsync task completes. With a null parameter the count goes 0 to 1, skips
            // the push and is back at 0 before the method returns, with no await in between.
            if (p != null)
            {
                // Awaited so the count stays raised until the modal push completes.
                await _navigation.PushModalAsync(new DetailPage(p, null));
            }
            // The count is cleared after a normal tap so the next tap after the page returns is
            // accepted.
            _tapCount = 0;
        }


        /// <summary>
        /// Public and settable; TapCommand forwards to it.
        /// </summary>
        public ICommand tapCommand { get; set; }
        /// <summary>
        /// Name is only stored here and is never read by this class. It stays null until assigned.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// dateS and dateE are plain strings, so any formatting of the week's range happens before
        /// they are assigned.
        /// </summary>
        public string dateS { get; set; }
        /// <summary>
        /// dateE pairs with dateS, and nothing here compares or validates them. An end that reads
        /// earlier than the start is kept as given.
        /// </summary>
        public string dateE { get; set; }

        /// <summary>
        /// weekname is separate from Name and the two dates, and no member derives it from them.
        /// The caller keeps all of them consistent.
        /// </summary>
        public string weekname { get; set; }

        /// <summary>
        /// These are labels for the seven columns in order, as text, with nothing here tying them
        /// to the day letters in the slot names.
        /// </summary>
        public string firstday { get; set; }
        /// <summary>
        /// Each label is independent text. Setting one does not change any other, and a label left
        /// unset stays null.
        /// </summary>
        public string secondday { get; set; }
        public string thirdday { get; set; }
        public string fourthday { get; set; }
        public string fifthday { get; set; }
        public string sixthday { get; set; }
        /// <summary>
        /// seventhday is the last of exactly seven labels. That matches the seven day groups in
        /// each hour row below, though only their count links them.
        /// </summary>
        public string seventhday { get; set; }

        /// <summary>
        /// These are heights for each day and hour slot. They start at 0 until the filler sets
        /// them.
        /// </summary>
        public double heightL7 { get; set; }
        public double heightM7 { get; set; }
        public double heightMe7 { get; set; }
        public double heightJ7 { get; set; }
        public double heightV7 { get; set; }
        public double heightS7 { get; set; }
        public double heightD7 { get; set; }

        /// <summary>
        /// A height is independent of the spanheight for the same slot. Nothing in this class keeps
        /// the two consistent, so code that changes one decides whether the other must change too.
        /// </summary>
        public double heightL8 { get; set; }
        public double heightM8 { get; set; }
        public double heightMe8 { get; set; }
        public double heightJ8 { get; set; }
        public double heightV8 { get; set; }
        public double heightS8 { get; set; }
        public double heightD8 { get; set; }

        public double heightL9 { get; set; }
        public double heightM9 { get; set; }
        public double heightMe9 { get; set; }
        public double heightJ9 { get; set; }
        public double heightV9 { get; set; }
        public double heightS9 { get; set; }
        public double heightD9 { get; set; }

        /// <summary>
        /// Heights are doubles, and a fractional value such as 0.5 is stored as given. The class
        /// does no rounding, unit conversion or clamping.
        /// </summary>
        public double heightL10 { get; set; }
        public double heightM10 { get; set; }
        public double heightMe10 { get; set; }
        public double heightJ10 { get; set; }
        public double heightV10 { get; set; }
        public double heightS10 { get; set; }
        public double heightD10 { get; set; }

        public double heightL11 { get; set; }
        public double heightM11 { get; set; }
        public double heightMe11 { get; set; }
        public double heightJ11 { get; set; }
        public double heightV11 { get; set; }
        public double heightS11 { get; set; }
        public double heightD11 { get; set; }

        public double heightL12 { get; set; }
        public double heightM12 { get; set; }
        public double heightMe12 { get; set; }
        public double heightJ12 { get; set; }
        public double heightV12 { get; set; }
        public double heightS12 { get; set; }
        public double heightD12 { get; set; }

        /// <summary>
        /// Filling one entry means writing the same suffix in each set. A mismatch such as
        /// heightMe13 against nameheightM13 puts the entry's parts in two different slots, because
        /// no member checks that the six suffixes agree.
        /// </summary>
        public double heightL13 { get; set; }
        public double heightM13 { get; set; }
        public double heightMe13 { get; set; }
        public double heightJ13 { get; set; }
        public double heightV13 { get; set; }
        public double heightS13 { get; set; }
        public double heightD13 { get; set; }

        public double heightL14 { get; set; }
        public double heightM14 { get; set; }
        public double heightMe14 { get; set; }
        public double heightJ14 { get; set; }
        public double heightV14 { get; set; }
        public double heightS14 { get; set; }
        public double heightD14 { get; set; }

        public double heightL15 { get; set; }
        public double heightM15 { get; set; }
        public double heightMe15 { get; set; }
        public double heightJ15 { get; set; }
        public double heightV15 { get; set; }
        public double heightS15 { get; set; }
        public double heightD15 { get; set; }

        /// <summary>
        /// Heights get no constructor default, unlike spans. A height of 0 and a height never
        /// written therefore cannot be told apart here.
        /// </summary>
        public double heightL16 { get; set; }
        public double heightM16 { get; set; }
        public double heightMe16 { get; set; }
        public double heightJ16 { get; set; }
        public double heightV16 { get; set; }
        public double heightS16 { get; set; }
        public double heightD16 { get; set; }

        public double heightL17 { get; set; }
        public double heightM17 { get; set; }
        public double heightMe17 { get; set; }
        public double heightJ17 { get; set; }
        public double heightV17 { get; set; }
        public double heightS17 { get; set; }
        public double heightD17 { get; set; }

        public double heightL18 { get; set; }
        public double heightM18 { get; set; }
        public double heightMe18 { get; set; }
        public double heightJ18 { get; set; }
        public double heightV18 { get; set; }
        public double heightS18 { get; set; }
        public double heightD18 { get; set; }

        public double heightL19 { get; set; }
        public double heightM19 { get; set; }
        public double heightMe19 { get; set; }
        public double heightJ19 { get; set; }
        public double heightV19 { get; set; }
        public double heightS19 { get; set; }
        public double heightD19 { get; set; }

        /// <summary>
        /// With this row the set ends at 14 rows of 7, or 98 properties. Across all six sets that
        /// is 588 members, the number a full refill of one week can write.
        /// </summary>
        public double heightL20 { get; set; }
        public double heightM20 { get; set; }
        public double heightMe20 { get; set; }
        public double heightJ20 { get; set; }
        public double heightV20 { get; set; }
        public double heightS20 { get; set; }
        public double heightD20 { get; set; }


        /// <summary>
        /// These are label texts per slot, null unless set.
        /// </summary>
        public string nameheightL7 { get; set; }
        public string nameheightM7 { get; set; }
        public string nameheightMe7 { get; set; }
        public string nameheightJ7 { get; set; }
        public string nameheightV7 { get; set; }
        public string nameheightS7 { get; set; }
        public string nameheightD7 { get; set; }

        /// <summary>
        /// A label is plain text with no link to the Appointment in the same slot. Changing either
        /// one later leaves the other as it was.
        /// </summary>
        public string nameheightL8 { get; set; }
        public string nameheightM8 { get; set; }
        public string nameheightMe8 { get; set; }
        public string nameheightJ8 { get; set; }
        public string nameheightV8 { get; set; }
        public string nameheightS8 { get; set; }
        public string nameheightD8 { get; set; }

        public string nameheightL9 { get; set; }
        public string nameheightM9 { get; set; }
        public string nameheightMe9 { get; set; }
        public string nameheightJ9 { get; set; }
        public string nameheightV9 { get; set; }
        public string nameheightS9 { get; set; }
        public string nameheightD9 { get; set; }

        public string nameheightL10 { get; set; }
        public string nameheightM10 { get; set; }
        public string nameheightMe10 { get; set; }
        public string nameheightJ10 { get; set; }
        public string nameheightV10 { get; set; }
        public string nameheightS10 { get; set; }
        public string nameheightD10 { get; set; }

        /// <summary>
        /// Labels, like every property here, use auto-implemented accessors. Reading a label
        /// straight after setting it returns the same reference, with no trimming or formatting.
        /// </summary>
        public string nameheightL11 { get; set; }
        public string nameheightM11 { get; set; }
        public string nameheightMe11 { get; set; }
        public string nameheightJ11 { get; set; }
        public string nameheightV11 { get; set; }
        public string nameheightS11 { get; set; }
        public string nameheightD11 { get; set; }

        public string nameheightL12 { get; set; }
        public string nameheightM12 { get; set; }
        public string nameheightMe12 { get; set; }
        public string nameheightJ12 { get; set; }
        public string nameheightV12 { get; set; }
        public string nameheightS12 { get; set; }
        public string nameheightD12 { get; set; }

        public string nameheightL13 { get; set; }
        public string nameheightM13 { get; set; }
        public string nameheightMe13 { get; set; }
        public string nameheightJ13 { get; set; }
        public string nameheightV13 { get; set; }
        public string nameheightS13 { get; set; }
        public string nameheightD13 { get; set; }

        public string nameheightL14 { get; set; }
        public string nameheightM14 { get; set; }
        public string nameheightMe14 { get; set; }
        public string nameheightJ14 { get; set; }
        public string nameheightV14 { get; set; }
        public string nameheightS14 { get; set; }
        public string nameheightD14 { get; set; }

        public string nameheightL15 { get; set; }
        public string nameheightM15 { get; set; }
        public string nameheightMe15 { get; set; }
        public string nameheightJ15 { get; set; }
        public string nameheightV15 { get; set; }
        public string nameheightS15 { get; set; }
        public string nameheightD15 { get; set; }

        public string nameheightL16 { get; set; }
        public string nameheightM16 { get; set; }
        public string nameheightMe16 { get; set; }
        public string nameheightJ16 { get; set; }
        public string nameheightV16 { get; set; }
        public string nameheightS16 { get; set; }
        public string nameheightD16 { get; set; }

        public string nameheightL17 { get; set; }
        public string nameheightM17 { get; set; }
        public string nameheightMe17 { get; set; }
        public string nameheightJ17 { get; set; }
        public string nameheightV17 { get; set; }
        public string nameheightS17 { get; set; }
        public string nameheightD17 { get; set; }

        public string nameheightL18 { get; set; }
        public string nameheightM18 { get; set; }
        public string nameheightMe18 { get; set; }
        public string nameheightJ18 { get; set; }
        public string nameheightV18 { get; set; }
        public string nameheightS18 { get; set; }
        public string nameheightD18 { get; set; }

        public string nameheightL19 { get; set; }
        public string nameheightM19 { get; set; }
        public string nameheightMe19 { get; set; }
        public string nameheightJ19 { get; set; }
        public string nameheightV19 { get; set; }
        public string nameheightS19 { get; set; }
        public string nameheightD19 { get; set; }

        /// <summary>
        /// A string property accepts any length. Shortening a long label to fit a one-hour slot is
        /// left to whatever sets or shows it.
        /// </summary>
        public string nameheightL20 { get; set; }
        public string nameheightM20 { get; set; }
        public string nameheightMe20 { get; set; }
        public string nameheightJ20 { get; set; }
        public string nameheightV20 { get; set; }
        public string nameheightS20 { get; set; }
        public string nameheightD20 { get; set; }

        /// <summary>
        /// These are colours per slot, left at the Color struct default unless set.
        /// </summary>
        public Color colorheightL7 { get; set; }
        public Color colorheightM7 { get; set; }
        public Color colorheightMe7 { get; set; }
        public Color colorheightJ7 { get; set; }
        public Color colorheightV7 { get; set; }
        public Color colorheightS7 { get; set; }
        public Color colorheightD7 { get; set; }

        /// <summary>
        /// Color is a struct, so assigning it stores a copy. Changing a local Color variable
        /// afterwards leaves the slot's stored colour as it was.
        /// </summary>
        public Color colorheightL8 { get; set; }
        public Color colorheightM8 { get; set; }
        public Color colorheightMe8 { get; set; }
        public Color colorheightJ8 { get; set; }
        public Color colorheightV8 { get; set; }
        public Color colorheightS8 { get; set; }
        public Color colorheightD8 { get; set; }

        public Color colorheightL9 { get; set; }
        public Color colorheightM9 { get; set; }
        public Color colorheightMe9 { get; set; }
        public Color colorheightJ9 { get; set; }
        public Color colorheightV9 { get; set; }
        public Color colorheightS9 { get; set; }
        public Color colorheightD9 { get; set; }

        public Color colorheightL10 { get; set; }
        public Color colorheightM10 { get; set; }
        public Color colorheightMe10 { get; set; }
        public Color colorheightJ10 { get; set; }
        public Color colorheightV10 { get; set; }
        public Color colorheightS10 { get; set; }
        public Color colorheightD10 { get; set; }

        public Color colorheightL11 { get; set; }
        public Color colorheightM11 { get; set; }
        public Color colorheightMe11 { get; set; }
        public Color colorheightJ11 { get; set; }
        public Color colorheightV11 { get; set; }
        public Color colorheightS11 { get; set; }
        public Color colorheightD11 { get; set; }

        public Color colorheightL12 { get; set; }
        public Color colorheightM12 { get; set; }
        public Color colorheightMe12 { get; set; }
        public Color colorheightJ12 { get; set; }
        public Color colorheightV12 { get; set; }
        public Color colorheightS12 { get; set; }
        public Color colorheightD12 { get; set; }

        public Color colorheightL13 { get; set; }
        public Color colorheightM13 { get; set; }
        public Color colorheightMe13 { get; set; }
        public Color colorheightJ13 { get; set; }
        public Color colorheightV13 { get; set; }
        public Color colorheightS13 { get; set; }
        public Color colorheightD13 { get; set; }

        public Color colorheightL14 { get; set; }
        public Color colorheightM14 { get; set; }
        public Color colorheightMe14 { get; set; }
        public Color colorheightJ14 { get; set; }
        public Color colorheightV14 { get; set; }
        public Color colorheightS14 { get; set; }
        public Color colorheightD14 { get; set; }

        /// <summary>
        /// A colour set on one slot does not spread to the hour rows below it that a span covers.
        /// Each of those slots keeps its own colour property.
        /// </summary>
        public Color colorheightL15 { get; set; }
        public Color colorheightM15 { get; set; }
        public Color colorheightMe15 { get; set; }
        public Color colorheightJ15 { get; set; }
        public Color colorheightV15 { get; set; }
        public Color colorheightS15 { get; set; }
        public Color colorheightD15 { get; set; }

        public Color colorheightL16 { get; set; }
        public Color colorheightM16 { get; set; }
        public Color colorheightMe16 { get; set; }
        public Color colorheightJ16 { get; set; }
        public Color colorheightV16 { get; set; }
        public Color colorheightS16 { get; set; }
        public Color colorheightD16 { get; set; }

        public Color colorheightL17 { get; set; }
        public Color colorheightM17 { get; set; }
        public Color colorheightMe17 { get; set; }
        public Color colorheightJ17 { get; set; }
        public Color colorheightV17 { get; set; }
        public Color colorheightS17 { get; set; }
        public Color colorheightD17 { get; set; }

        public Color colorheightL18 { get; set; }
        public Color colorheightM18 { get; set; }
        public Color colorheightMe18 { get; set; }
        public Color colorheightJ18 { get; set; }
        public Color colorheightV18 { get; set; }
        public Color colorheightS18 { get; set; }
        public Color colorheightD18 { get; set; }

        public Color colorheightL19 { get; set; }
        public Color colorheightM19 { get; set; }
        public Color colorheightMe19 { get; set; }
        public Color colorheightJ19 { get; set; }
        public Color colorheightV19 { get; set; }
        public Color colorheightS19 { get; set; }
        public Color colorheightD19 { get; set; }

        /// <summary>
        /// Colour, label and appointment for a slot are separate properties with no shared state.
        /// Setting only a colour is allowed and leaves a slot whose label stays null and whose tap
        /// opens nothing.
        /// </summary>
        public Color colorheightL20 { get; set; }
        public Color colorheightM20 { get; set; }
        public Color colorheightMe20 { get; set; }
        public Color colorheightJ20 { get; set; }
        public Color colorheightV20 { get; set; }
        public Color colorheightS20 { get; set; }
        public Color colorheightD20 { get; set; }

        /// <summary>
        /// These are position rectangles per slot, all zeros unless set.
        /// </summary>
        public Rectangle xheightL7 { get; set; }
        public Rectangle xheightM7 { get; set; }
        public Rectangle xheightMe7 { get; set; }
        public Rectangle xheightJ7 { get; set; }
        public Rectangle xheightV7 { get; set; }
        public Rectangle xheightS7 { get; set; }
        public Rectangle xheightD7 { get; set; }

        /// <summary>
        /// A Rectangle holds four doubles, X, Y, Width and Height, and is a struct like Color.
        /// Assigning one rectangle variable to two slots therefore gives them two independent
        /// values.
        /// </summary>
        public Rectangle xheightL8 { get; set; }
        public Rectangle xheightM8 { get; set; }
        public Rectangle xheightMe8 { get; set; }
        public Rectangle xheightJ8 { get; set; }
        public Rectangle xheightV8 { get; set; }
        public Rectangle xheightS8 { get; set; }
        public Rectangle xheightD8 { get; set; }

        public Rectangle xheightL9 { get; set; }
        public Rectangle xheightM9 { get; set; }
        public Rectangle xheightMe9 { get; set; }
        public Rectangle xheightJ9 { get; set; }
        public Rectangle xheightV9 { get; set; }
        public Rectangle xheightS9 { get; set; }
        public Rectangle xheightD9 { get; set; }

        public Rectangle xheightL10 { get; set; }
        public Rectangle xheightM10 { get; set; }
        public Rectangle xheightMe10 { get; set; }
        public Rectangle xheightJ10 { get; set; }
        public Rectangle xheightV10 { get; set; }
        public Rectangle xheightS10 { get; set; }
        public Rectangle xheightD10 { get; set; }

        /// <summary>
        /// Nothing derives a rectangle's position from the hour in the slot's name. A caller can
        /// place a slot's entry at any bounds, and two slots may hold equal bounds.
        /// </summary>
        public Rectangle xheightL11 { get; set; }
        public Rectangle xheightM11 { get; set; }
        public Rectangle xheightMe11 { get; set; }
        public Rectangle xheightJ11 { get; set; }
        public Rectangle xheightV11 { get; set; }
        public Rectangle xheightS11 { get; set; }
        public Rectangle xheightD11 { get; set; }

        public Rectangle xheightL12 { get; set; }
        public Rectangle xheightM12 { get; set; }
        public Rectangle xheightMe12 { get; set; }
        public Rectangle xheightJ12 { get; set; }
        public Rectangle xheightV12 { get; set; }
        public Rectangle xheightS12 { get; set; }
        public Rectangle xheightD12 { get; set; }

        public Rectangle xheightL13 { get; set; }
        public Rectangle xheightM13 { get; set; }
        public Rectangle xheightMe13 { get; set; }
        public Rectangle xheightJ13 { get; set; }
        public Rectangle xheightV13 { get; set; }
        public Rectangle xheightS13 { get; set; }
        public Rectangle xheightD13 { get; set; }

        public Rectangle xheightL14 { get; set; }
        public Rectangle xheightM14 { get; set; }
        public Rectangle xheightMe14 { get; set; }
        public Rectangle xheightJ14 { get; set; }
        public Rectangle xheightV14 { get; set; }
        public Rectangle xheightS14 { get; set; }
        public Rectangle xheightD14 { get; set; }

        /// <summary>
        /// Position and height are stored apart, and nothing here derives the Height inside a
        /// rectangle from the height set. A caller that uses both keeps them in step itself.
        /// </summary>
        public Rectangle xheightL15 { get; set; }
        public Rectangle xheightM15 { get; set; }
        public Rectangle xheightMe15 { get; set; }
        public Rectangle xheightJ15 { get; set; }
        public Rectangle xheightV15 { get; set; }
        public Rectangle xheightS15 { get; set; }
        public Rectangle xheightD15 { get; set; }

        public Rectangle xheightL16 { get; set; }
        public Rectangle xheightM16 { get; set; }
        public Rectangle xheightMe16 { get; set; }
        public Rectangle xheightJ16 { get; set; }
        public Rectangle xheightV16 { get; set; }
        public Rectangle xheightS16 { get; set; }
        public Rectangle xheightD16 { get; set; }

        public Rectangle xheightL17 { get; set; }
        public Rectangle xheightM17 { get; set; }
        public Rectangle xheightMe17 { get; set; }
        public Rectangle xheightJ17 { get; set; }
        public Rectangle xheightV17 { get; set; }
        public Rectangle xheightS17 { get; set; }
        public Rectangle xheightD17 { get; set; }

        public Rectangle xheightL18 { get; set; }
        public Rectangle xheightM18 { get; set; }
        public Rectangle xheightMe18 { get; set; }
        public Rectangle xheightJ18 { get; set; }
        public Rectangle xheightV18 { get; set; }
        public Rectangle xheightS18 { get; set; }
        public Rectangle xheightD18 { get; set; }

        public Rectangle xheightL19 { get; set; }
        public Rectangle xheightM19 { get; set; }
        public Rectangle xheightMe19 { get; set; }
        public Rectangle xheightJ19 { get; set; }
        public Rectangle xheightV19 { get; set; }
        public Rectangle xheightS19 { get; set; }
        public Rectangle xheightD19 { get; set; }

        /// <summary>
        /// Rectangle values are not range-checked here, so negative or very large coordinates are
        /// stored as given.
        /// </summary>
        public Rectangle xheightL20 { get; set; }
        public Rectangle xheightM20 { get; set; }
        public Rectangle xheightMe20 { get; set; }
        public Rectangle xheightJ20 { get; set; }
        public Rectangle xheightV20 { get; set; }
        public Rectangle xheightS20 { get; set; }
        public Rectangle xheightD20 { get; set; }


        /// <summary>
        /// These are the appointments per slot. Each is the object passed to TapCommand, so a null
        /// here means a tap does nothing.
        /// </summary>
        public Appointment apheightL7 { get; set; }
        public Appointment apheightM7 { get; set; }
        public Appointment apheightMe7 { get; set; }
        public Appointment apheightJ7 { get; set; }
        public Appointment apheightV7 { get; set; }
        public Appointment apheightS7 { get; set; }
        public Appointment apheightD7 { get; set; }

        /// <summary>
        /// OnTapped looks only at the parameter it receives. A slot's label, colour, height,
        /// rectangle and span never decide whether a tap opens a page; only the object in this set
        /// does.
        /// </summary>
        public Appointment apheightL8 { get; set; }
        public Appointment apheightM8 { get; set; }
        public Appointment apheightMe8 { get; set; }
        public Appointment apheightJ8 { get; set; }
        public Appointment apheightV8 { get; set; }
        public Appointment apheightS8 { get; set; }
        public Appointment apheightD8 { get; set; }

        public Appointment apheightL9 { get; set; }
        public Appointment apheightM9 { get; set; }
        public Appointment apheightMe9 { get; set; }
        public Appointment apheightJ9 { get; set; }
        public Appointment apheightV9 { get; set; }
        public Appointment apheightS9 { get; set; }
        public Appointment apheightD9 { get; set; }

        public Appointment apheightL10 { get; set; }
        public Appointment apheightM10 { get; set; }
        public Appointment apheightMe10 { get; set; }
        public Appointment apheightJ10 { get; set; }
        public Appointment apheightV10 { get; set; }
        public Appointment apheightS10 { get; set; }
        public Appointment apheightD10 { get; set; }

        /// <summary>
        /// Reassigning an Appointment after binding does not reach the view. A tap would still pass
        /// whichever instance was read when the page bound.
        /// </summary>
        public Appointment apheightL11 { get; set; }
        public Appointment apheightM11 { get; set; }
        public Appointment apheightMe11 { get; set; }
        public Appointment apheightJ11 { get; set; }
        public Appointment apheightV11 { get; set; }
        public Appointment apheightS11 { get; set; }
        public Appointment apheightD11 { get; set; }

        public Appointment apheightL12 { get; set; }
        public Appointment apheightM12 { get; set; }
        public Appointment apheightMe12 { get; set; }
        public Appointment apheightJ12 { get; set; }
        public Appointment apheightV12 { get; set; }
        public Appointment apheightS12 { get; set; }
        public Appointment apheightD12 { get; set; }

        public Appointment apheightL13 { get; set; }
        public Appointment apheightM13 { get; set; }
        public Appointment apheightMe13 { get; set; }
        public Appointment apheightJ13 { get; set; }
        public Appointment apheightV13 { get; set; }
        public Appointment apheightS13 { get; set; }
        public Appointment apheightD13 { get; set; }

        /// <summary>
        /// Appointment is a reference type, as the as-cast in OnTapped requires. Two slots may hold
        /// the same instance, and a tap on either passes that instance to a new DetailPage.
        /// </summary>
        public Appointment apheightL14 { get; set; }
        public Appointment apheightM14 { get; set; }
        public Appointment apheightMe14 { get; set; }
        public Appointment apheightJ14 { get; set; }
        public Appointment apheightV14 { get; set; }
        public Appointment apheightS14 { get; set; }
        public Appointment apheightD14 { get; set; }

        public Appointment apheightL15 { get; set; }
        public Appointment apheightM15 { get; set; }
        public Appointment apheightMe15 { get; set; }
        public Appointment apheightJ15 { get; set; }
        public Appointment apheightV15 { get; set; }
        public Appointment apheightS15 { get; set; }
        public Appointment apheightD15 { get; set; }

        public Appointment apheightL16 { get; set; }
        public Appointment apheightM16 { get; set; }
        public Appointment apheightMe16 { get; set; }
        public Appointment apheightJ16 { get; set; }
        public Appointment apheightV16 { get; set; }
        public Appointment apheightS16 { get; set; }
        public Appointment apheightD16 { get; set; }

        public Appointment apheightL17 { get; set; }
        public Appointment apheightM17 { get; set; }
        public Appointment apheightMe17 { get; set; }
        public Appointment apheightJ17 { get; set; }
        public Appointment apheightV17 { get; set; }
        public Appointment apheightS17 { get; set; }
        public Appointment apheightD17 { get; set; }

        public Appointment apheightL18 { get; set; }
        public Appointment apheightM18 { get; set; }
        public Appointment apheightMe18 { get; set; }
        public Appointment apheightJ18 { get; set; }
        public Appointment apheightV18 { get; set; }
        public Appointment apheightS18 { get; set; }
        public Appointment apheightD18 { get; set; }

        public Appointment apheightL19 { get; set; }
        public Appointment apheightM19 { get; set; }
        public Appointment apheightMe19 { get; set; }
        public Appointment apheightJ19 { get; set; }
        public Appointment apheightV19 { get; set; }
        public Appointment apheightS19 { get; set; }
        public Appointment apheightD19 { get; set; }

        /// <summary>
        /// These are the hour 20 appointments, the last row a tap can reach through this naming.
        /// Like every apheight, each holds null after construction.
        /// </summary>
        public Appointment apheightL20 { get; set; }
        public Appointment apheightM20 { get; set; }
        public Appointment apheightMe20 { get; set; }
        public Appointment apheightJ20 { get; set; }
        public Appointment apheightV20 { get; set; }
        public Appointment apheightS20 { get; set; }
        public Appointment apheightD20 { get; set; }

        /// <summary>
        /// These are row spans per slot, set to 1 in the constructor. A span greater than 1 makes
        /// the entry cover the following hour rows of the same day, so those lower slots are
        /// expected to stay empty.
        /// </summary>
        public int spanheightL7 { get; set; }
        public int spanheightM7 { get; set; }
        public int spanheightMe7 { get; set; }
        public int spanheightJ7 { get; set; }
        public int spanheightV7 { get; set; }
        public int spanheightS7 { get; set; }
        public int spanheightD7 { get; set; }

        /// <summary>
        /// After construction these hold the 1 written by the constructor, not the int default of
        /// 0. Code that clears a week in place has to write 1 again, not 0.
        /// </summary>
        public int spanheightL8 { get; set; }
        public int spanheightM8 { get; set; }
        public int spanheightMe8 { get; set; }
        public int spanheightJ8 { get; set; }
        public int spanheightV8 { get; set; }
        public int spanheightS8 { get; set; }
        public int spanheightD8 { get; set; }

        public int spanheightL9 { get; set; }
        public int spanheightM9 { get; set; }
        public int spanheightMe9 { get; set; }
        public int spanheightJ9 { get; set; }
        public int spanheightV9 { get; set; }
        public int spanheightS9 { get; set; }
        public int spanheightD9 { get; set; }

        public int spanheightL10 { get; set; }
        public int spanheightM10 { get; set; }
        public int spanheightMe10 { get; set; }
        public int spanheightJ10 { get; set; }
        public int spanheightV10 { get; set; }
        public int spanheightS10 { get; set; }
        public int spanheightD10 { get; set; }

        public int spanheightL11 { get; set; }
        public int spanheightM11 { get; set; }
        public int spanheightMe11 { get; set; }
        public int spanheightJ11 { get; set; }
        public int spanheightV11 { get; set; }
        public int spanheightS11 { get; set; }
        public int spanheightD11 { get; set; }

        public int spanheightL12 { get; set; }
        public int spanheightM12 { get; set; }
        public int spanheightMe12 { get; set; }
        public int spanheightJ12 { get; set; }
        public int spanheightV12 { get; set; }
        public int spanheightS12 { get; set; }
        public int spanheightD12 { get; set; }

        public int spanheightL13 { get; set; }
        public int spanheightM13 { get; set; }
        public int spanheightMe13 { get; set; }
        public int spanheightJ13 { get; set; }
        public int spanheightV13 { get; set; }
        public int spanheightS13 { get; set; }
        public int spanheightD13 { get; set; }

        public int spanheightL14 { get; set; }
        public int spanheightM14 { get; set; }
        public int spanheightMe14 { get; set; }
        public int spanheightJ14 { get; set; }
        public int spanheightV14 { get; set; }
        public int spanheightS14 { get; set; }
        public int spanheightD14 { get; set; }

        /// <summary>
        /// The setters accept 0 or a negative span, because no member here checks the range. The
        /// constructor is the only code in this class that writes a span.
        /// </summary>
        public int spanheightL15 { get; set; }
        public int spanheightM15 { get; set; }
        public int spanheightMe15 { get; set; }
        public int spanheightJ15 { get; set; }
        public int spanheightV15 { get; set; }
        public int spanheightS15 { get; set; }
        public int spanheightD15 { get; set; }

        public int spanheightL16 { get; set; }
        public int spanheightM16 { get; set; }
        public int spanheightMe16 { get; set; }
        public int spanheightJ16 { get; set; }
        public int spanheightV16 { get; set; }
        public int spanheightS16 { get; set; }
        public int spanheightD16 { get; set; }

        public int spanheightL17 { get; set; }
        public int spanheightM17 { get; set; }
        public int spanheightMe17 { get; set; }
        public int spanheightJ17 { get; set; }
        public int spanheightV17 { get; set; }
        public int spanheightS17 { get; set; }
        public int spanheightD17 { get; set; }

        public int spanheightL18 { get; set; }
        public int spanheightM18 { get; set; }
        public int spanheightMe18 { get; set; }
        public int spanheightJ18 { get; set; }
        public int spanheightV18 { get; set; }
        public int spanheightS18 { get; set; }
        public int spanheightD18 { get; set; }

        public int spanheightL19 { get; set; }
        public int spanheightM19 { get; set; }
        public int spanheightMe19 { get; set; }
        public int spanheightJ19 { get; set; }
        public int spanheightV19 { get; set; }
        public int spanheightS19 { get; set; }
        public int spanheightD19 { get; set; }

        /// <summary>
        /// The hour 20 spans get 1 like the rest. With no named row after 20, 1 is the only span
        /// that keeps an hour-20 entry within these rows.
        /// </summary>
        public int spanheightL20 { get; set; }
        public int spanheightM20 { get; set; }
        public int spanheightMe20 { get; set; }
        public int spanheightJ20 { get; set; }
        public int spanheightV20 { get; set; }
        public int spanheightS20 { get; set; }
        /// <summary>
        /// There are 98 span properties and 98 assignments in the constructor, one for each.
        /// Keeping those two lists the same length is what leaves every slot at 1.
        /// </summary>
        public int spanheightD20 { get; set; }

    }
    
}
