/*
 * A Xamarin.Forms page exposing a bindable Position property, which can build a WeekGridTemplate
 * view whose binding context is a new instance of this page.
 */
using System.Collections.ObjectModel;
using CarouselView.FormsPlugin.Abstractions;
using Telerik.XamarinForms.Common;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace cysadex
{
  public partial class test : ContentPage
  {
      private ObservableCollection<CarouselData2> MyDataSource;
   
      private int _position;
      public int Position
      {
          get
          {
              return _position;
          }
          set
          {
              _position = value;
              // Notifies bindings on every set, even when the value is unchanged.
              OnPropertyChanged("Position");
          }
      }
      public test()
    {
        InitializeComponent();
        
    }



   private Xamarin.Forms.View CreateViewTemplate()
    {
      return new WeekGridTemplate
        {
            BindingContext = new test()
        };
    }


    private void HandleFunc()
    {
       
    }
  }
}
