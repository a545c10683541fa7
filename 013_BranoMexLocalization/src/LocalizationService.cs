/*
 * Answers localized lookups from per-culture ini files through one FileManager, which it disposes.
 * Each getter passes the culture name to the file manager and reads a section and key, returning
 * null, or for LocalString its default text, when no file is available. It also lists the
 * installed cultures, with en-us as a fallback, and builds a sorted display list from a fixed set
 * of culture names.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BranoMex.Common;
using BranoMex.Common.Extensions;

namespace BranoMex.Localization
{
    public class LocalizationService : ILocalizationService
    {
        /// <summary>
        /// Used by GetLanguages when no installed language name resolves to a culture.
        /// </summary>
        public static readonly CultureInfo DefaultCulture = CultureInfo.GetCultureInfo("en-us");
        private readonly FileManager _fileManager;
        private bool _disposed;

        public LocalizationService()
        {
            _fileManager = new FileManager();
        }

        public string GetString(LocalString localString, CultureInfo cultureInfo, params object[] args)
        {
            IniFile file = _fileManager.GetFile(cultureInfo.Name);
            // The default text is used both when no file is returned and when the file yields null
            // for the section and key.
            string value = file?.GetString(localString.Section, localString.Key) ?? localString.DefaultValue;
            // Escaped "\r\n" text from the file becomes a real line break only when arguments are
            // given; with no arguments the value is returned unformatted and unconverted.
            return !args.IsNullOrEmpty() ? string.Format(value.Replace("\\r\\n", "\r\n"), args) : value;
        }

        public virtual string GetString(string section, string key, string cultureName)
        {
            // The typed getters below share this pattern and return null when the file manager has
            // no file for the culture.
            return _fileManager.GetFile(cultureName)?.GetString(section, key);
        }

        public virtual bool? GetBoolean(string section, string key, string cultureName)
        {
            return _fileManager.GetFile(cultureName)?.GetBoolean(section, key);
        }

        public virtual long? GetLong(string section, string key, string cultureName)
        {
            return _fileManager.GetFile(cultureName)?.GetLong(section, key);
        }

        public virtual int? GetInteger(string section, string key, string cultureName)
        {
            return _fileManager.GetFile(cultureName)?.GetInteger(section, key);
        }

        public List<CultureInfo> GetLanguages()
        {
            List<CultureInfo> list = new List<CultureInfo>();
            // Names that are null or not a known culture are skipped rather than failing the whole
            // list.
            foreach (string value in Paths.GetLanguagesNames())
            {
                try
                {
                    list.Add(CultureInfo.GetCultureInfo(value));
                }
                catch (ArgumentNullException)
                {
                }
                catch (CultureNotFoundException)
                {
                }
            }

            // Keeps the result non-empty, so callers get en-us when every name was rejected or
            // none was found.
            if (list.Count == 0)
            {
                list.Add(DefaultCulture);
            }
            return list;
        }

        public List<KeyValuePair<string, string>> GetSupportedLanguages()
        {
            List<string> supportedSpecificCultures = new List<string>
            {
                "ar-sa",
                "cs-cz",
                "de-de",
                "en-us",
                "es-es",
                "fa-ir",
                "fi-fi",
                "fr-fr",
                "el-gr",
                "hu-hu",
                "it-it",
                "ja-jp",
                "ko-kr",
                "nl-nl",
                "pl-pl",
                "pt-br",
                "pt-pt",
                "ru-ru",
                "sl-si",
                "tr-tr",
                "zh-cn",
                "zh-tw"
            };
            List<CultureInfo> list = new List<CultureInfo>();

            foreach (string entry in supportedSpecificCultures)
            {
                try
                {
                    // Names that cannot be resolved are dropped, so the result may list fewer
                    // cultures than the fixed set.
                    list.Add(CultureInfo.CreateSpecificCulture(entry));
                }
                catch (CultureNotFoundException)
                {
                }
                catch (NullReferenceException)
                {
                }
            }

            list = list.OrderBy(entry => entry.EnglishName).ToList();

            // The key is display text built from the English name and the capitalized native name
            // of the neutral parent culture, for example "Deutsch" from "de" for de-DE; the value
            // is the specific culture name.
            var languages = list.Select(currentCulture => new {currentCulture, englishName = currentCulture.EnglishName})
                .Select(f => new { f, nativeName = f.currentCulture.Parent.NativeName })
                .Select(f => new KeyValuePair<string, string>(string.Format("{0} - {1})", f.f.englishName.RemoveLast(1), f.nativeName.FirstCharToUpper()), f.f.currentCulture.Name))
                .ToList();

            return languages;
        }

        private void Dispose(bool disposing)
        {
            if (_disposed) return;

            if (disposing)
            {
                _fileManager?.Dispose();
            }

            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
