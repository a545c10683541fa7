using System;
using System.Collections.Generic;

namespace FenlaVio.Screens.Reports.ReportFilterControlClasses.Service
{
    /// <summary>
    /// The localized names of the report columns and of their enum values.
    /// </summary>
    internal interface IReportConditionLanguageService
    {
        Dictionary<string, string> LocalizedColumnNameDictionary { get; }
        Dictionary<Type, Dictionary<object, string>> LocalizedEnumDictionary { get; }
    }
}
