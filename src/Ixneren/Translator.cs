using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Ixneren
{
    /// <summary>
    /// Translates the English texts of the interface into the current language. Each language
    /// other than English has a file Languages/[language].txt beside the program, one line a
    /// text: the English text, a tab and its translation.
    /// </summary>
    public class Translator
    {
        private static readonly string _directory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages");
        private readonly Dictionary<string, string> _translations = new Dictionary<string, string>();
        private CultureInfo _cultureInfo;

        public Translator(string language)
        {
            SetLanguage(language);
        }

        /// <summary>
        /// The languages other than English that have a translation.
        /// </summary>
        public static string[] GetOptions()
        {
            string[] languages = Directory.GetFiles(_directory, "*.txt");
            for (int i = 0; i < languages.Length; i++)
                languages[i] = Path.GetFileNameWithoutExtension(languages[i]);
            Array.Sort(languages);
            return languages;
        }

        public void SetLanguage(string language)
        {
            _translations.Clear();
            string fileName = Path.Combine(_directory, language + ".txt");
            if (File.Exists(fileName))
            {
                foreach (string line in File.ReadAllLines(fileName))
                {
                    string[] texts = line.Split('\t');
                    if (texts.Length == 2)
                        _translations[texts[0]] = texts[1];
                }
            }
            // The language name is the English name of its neutral culture, e.g. German is "de".
            _cultureInfo = Array.Find(CultureInfo.GetCultures(CultureTypes.NeutralCultures), c => c.EnglishName == language) ?? new CultureInfo("en");
        }

        /// <summary>
        /// The text in the current language, or the text itself where it has no translation.
        /// </summary>
        public string GetTranslation(string text)
        {
            string translation;
            return _translations.TryGetValue(text, out translation) ? translation : text;
        }

        public CultureInfo CultureInfo
        {
            get { return _cultureInfo; }
        }
    }
}
