/*
 * Declares formatted lookup of a LocalString for a culture, the installed cultures, the
 * supported-language list, and disposal.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace BranoMex.Localization
{
    public interface ILocalizationService : IDisposable
    {
        string GetString(LocalString localString, CultureInfo cultureInfo, params object[] args);

        List<CultureInfo> GetLanguages();

        List<KeyValuePair<string, string>> GetSupportedLanguages();
    }
}
