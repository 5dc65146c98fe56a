/*
 * Declares a platform service that reads and sets the current culture used for localization.
 */
using System.Globalization;
using System.Resources;
using I18N = I18NPortable.I18N;

namespace cysadex
{
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();
        void SetLocale(CultureInfo ci);
    }
}
