/*
 * Declares a Telerik RadCalendar subclass that currently adds nothing to the base calendar.
 */
using Acr.UserDialogs;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace cysadex
{
    public class CustomCalendar : RadCalendar
    {       
        public CustomCalendar() : base()
        {
        }       
    }
}
