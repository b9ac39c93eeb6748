// Stands in for WPFLocalizeExtension (WPFLocalizeExtension.Engine): the dictionary that holds the culture in which the
// application's localized texts are shown.
using System.Globalization;

namespace WPFLocalizeExtension.Engine
{
    /// <summary>
    /// Holds the culture of the localized texts, one for the application.
    /// </summary>
    public class LocalizeDictionary
    {
        private static readonly LocalizeDictionary _instance = new LocalizeDictionary();

        private LocalizeDictionary()
        {
            Culture = CultureInfo.CurrentUICulture;
        }

        public static LocalizeDictionary Instance
        {
            get { return _instance; }
        }

        public CultureInfo Culture { get; set; }
    }
}
