using Xamarin.Forms;
using I18NPortable; 

namespace cysadex
{
	/// <summary>
	/// Base for view models, exposing the current translation instance as Strings so bindings can
	/// look up localized text.
	/// </summary>
	public abstract class BaseViewModel 
	{ 
		public II18N Strings => I18N.Current; 

        protected BaseViewModel()
        {
        }
	}
}
