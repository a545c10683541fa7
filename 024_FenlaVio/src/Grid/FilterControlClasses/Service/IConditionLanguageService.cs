/*
 * Supplies display strings: column names, enum values per enum type, condition types per condition
 * group, condition types, and occurred date ranges, each in its own dictionary.
 */
using System;
using System.Collections.Generic;
using BranoMex.Common;
using FenlaVio.Grid.FilterControlClasses.Model;

namespace FenlaVio.Grid.FilterControlClasses.Service
{
    public interface IConditionLanguageService
    {
        Dictionary<string, string> LocalizedColumnNameDictionary { get; }
        Dictionary<Type, Dictionary<object, string>> LocalizedEnumDictionary { get; }
        Dictionary<ConditionGroupType, Dictionary<ConditionType, string>> LocalizedGroupConditionsDictionary { get; }
        Dictionary<ConditionType, string> LocalizedConditionTypeDictionary { get; }
        Dictionary<ConditionOccuredType, string> LocalizedConditionOccuredTypeDictionary { get; }
    }
}
