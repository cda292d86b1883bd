// Stand-in for I2 Localization's I2.Loc.LocalizationManager: reads the game's translations table
// (Resources/I2Languages.csv beside the program; header Key,<language>...) and answers terms from
// the current language's column, null for a term or cell the table lacks.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace I2.Loc
{
    public static class LocalizationManager
    {
        static List<string> languages;
        static Dictionary<string, List<string>> terms;
        static string currentLanguage = "English";
        internal static readonly List<Localize> live = new List<Localize>();

        // Setting a language the table has relocalizes every enabled Localize component.
        public static string CurrentLanguage
        {
            get { return currentLanguage; }
            set
            {
                InitializeIfNeeded();
                if (value == currentLanguage || !languages.Contains(value))
                {
                    return;
                }
                currentLanguage = value;
                foreach (Localize l in live.ToArray())
                {
                    if (l)
                    {
                        l.OnLocalize(true);
                    }
                }
            }
        }

        public static void InitializeIfNeeded()
        {
            if (terms != null)
            {
                return;
            }
            languages = new List<string>();
            terms = new Dictionary<string, List<string>>();
            string path = Path.Combine(AppContext.BaseDirectory, "Resources", "I2Languages.csv");
            if (!File.Exists(path))
            {
                Debug.LogError("LocalizationManager: translations table not found: " + path);
                return;
            }
            List<List<string>> rows = CsvReader.Read(File.ReadAllText(path));
            if (rows.Count == 0)
            {
                return;
            }
            languages.AddRange(rows[0].GetRange(1, rows[0].Count - 1));
            for (int i = 1; i < rows.Count; i++)
            {
                terms[rows[i][0]] = rows[i];
            }
        }

        /// <summary>
        /// SkipDisabled is ignored and every language in the header is listed, while I2 leaves out
        /// disabled languages when it is true.
        /// </summary>
        public static List<string> GetAllLanguages(bool SkipDisabled = true)
        {
            InitializeIfNeeded();
            return new List<string>(languages);
        }

        /// <summary>
        /// The RTL and parameter arguments are ignored, so text comes back exactly as in the table,
        /// whereas I2 fixes right-to-left text and fills in parameters when asked.
        /// </summary>
        public static string GetTranslation(string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0, bool ignoreRTLnumbers = true, bool applyParameters = false, GameObject localParametersRoot = null, string overrideLanguage = null)
        {
            InitializeIfNeeded();
            List<string> row;
            if (Term == null || !terms.TryGetValue(Term, out row))
            {
                return null;
            }
            int column = languages.IndexOf(overrideLanguage ?? currentLanguage) + 1;
            if (column < 1 || column >= row.Count || row[column].Length == 0)
            {
                return null;
            }
            return row[column];
        }
    }
}
