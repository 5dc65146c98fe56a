// Stands in for I18NPortable: translations read from the app's embedded Locals/<language>.txt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace I18NPortable
{
    public interface II18N
    {
        string this[string key] { get; }
        string Translate(string key);
        II18N SetNotFoundSymbol(string symbol);
        II18N SetFallbackLocale(string locale);
        II18N SetThrowWhenKeyNotFound(bool enabled);
        II18N SetLogger(Action<string> logger);
        II18N SetResourcesFolder(string folder);
        II18N Init(Assembly hostAssembly);
    }

    public class I18N : II18N
    {
        public static II18N Current { get; } = new I18N();

        Dictionary<string, string> translations = new Dictionary<string, string>();
        string notFoundSymbol = "?";
        string fallbackLocale;
        bool throwWhenKeyNotFound;
        Action<string> logger = text => { };
        string resourcesFolder = "Locales";

        public string this[string key] => Translate(key);

        public string Translate(string key)
        {
            if (translations.TryGetValue(key, out var value))
                return value;
            if (throwWhenKeyNotFound)
                throw new KeyNotFoundException($"[I18N] key not found: {key}");
            return notFoundSymbol + key + notFoundSymbol;
        }

        public II18N SetNotFoundSymbol(string symbol) { notFoundSymbol = symbol; return this; }
        public II18N SetFallbackLocale(string locale) { fallbackLocale = locale; return this; }
        public II18N SetThrowWhenKeyNotFound(bool enabled) { throwWhenKeyNotFound = enabled; return this; }
        public II18N SetLogger(Action<string> logger) { this.logger = logger; return this; }
        public II18N SetResourcesFolder(string folder) { resourcesFolder = folder; return this; }

        public II18N Init(Assembly hostAssembly)
        {
            string Resource(string locale) => hostAssembly.GetManifestResourceNames()
                .FirstOrDefault(n => n.EndsWith($".{resourcesFolder}.{locale}.txt", StringComparison.OrdinalIgnoreCase));

            string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            string name = Resource(language) ?? Resource(fallbackLocale);
            translations = new Dictionary<string, string>();
            if (name == null)
            {
                logger($"[I18N] no locale file for {language}");
                return this;
            }
            using (var reader = new StreamReader(hostAssembly.GetManifestResourceStream(name)))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int equals = line.IndexOf('=');
                    if (equals > 0)
                        translations[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                }
            }
            logger($"[I18N] loaded {name}: {translations.Count} keys");
            return this;
        }
    }

    public static class Extensions
    {
        public static string Translate(this string key) => I18N.Current.Translate(key);
    }
}
