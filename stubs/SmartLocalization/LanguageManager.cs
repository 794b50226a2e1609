// Stand-in for SmartLocalization.LanguageManager (localization plug-in): one shared instance that
// reads the English language file shipped with the game (Localization/en.txt beside the running
// assembly, lines `key=value`, '#' starts a comment line) and returns the text for a key.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace SmartLocalization
{
    public delegate void ChangeLanguageEventHandler(LanguageManager thisLanguageManager);

    public class LanguageManager
    {
        static LanguageManager instance;
        readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        public static LanguageManager Instance
        {
            get
            {
                if (instance == null) instance = new LanguageManager();
                return instance;
            }
        }

        public static bool HasInstance
        {
            get { return instance != null; }
        }

        // Raised when the language changes; only English ships, so it is never raised here.
#pragma warning disable 0067
        public event ChangeLanguageEventHandler OnChangeLanguage;
#pragma warning restore 0067

        LanguageManager()
        {
            string file = FindLanguageFile();
            if (file == null)
            {
                Debug.LogWarning("LanguageManager: Localization/en.txt not found");
                return;
            }
            foreach (string line in File.ReadAllLines(file))
            {
                if (line.Length == 0 || line.StartsWith("#")) continue;
                int eq = line.IndexOf('=');
                if (eq <= 0) continue;
                texts[line.Substring(0, eq).Trim()] = line.Substring(eq + 1);
            }
        }

        // The text for key, or null when the language file has no such key.
        public string GetTextValue(string key)
        {
            string value;
            return key != null && texts.TryGetValue(key, out value) ? value : null;
        }

        static string FindLanguageFile()
        {
            string[] folders =
            {
                Path.GetDirectoryName(typeof(LanguageManager).Assembly.Location),
                AppContext.BaseDirectory,
            };
            foreach (string folder in folders)
            {
                if (string.IsNullOrEmpty(folder)) continue;
                string file = Path.Combine(folder, "Localization", "en.txt");
                if (File.Exists(file)) return file;
            }
            return null;
        }
    }
}
