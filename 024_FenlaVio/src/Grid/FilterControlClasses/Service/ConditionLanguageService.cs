/*
 * Builds, each on first use, the localized texts the filter needs: column names, enum values per
 * column type, the conditions available to each group type, all condition types and all
 * relative-date choices. Every table takes an enum or column name and reads the LocalString
 * property of the same name from a localization class by reflection. context.Tools.GetString then
 * turns that property into text. The lazy builders capture the context, so it must still be usable
 * when a table is first read.
 */
using System;
using System.Collections.Generic;
using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Localization;
using FenlaVio.Context;
using FenlaVio.Grid.FilterControlClasses.Model;
using FenlaVio.Localization;

namespace FenlaVio.Grid.FilterControlClasses.Service
{
    internal class ConditionLanguageService : IConditionLanguageService
    {
        public Dictionary<string, string> LocalizedColumnNameDictionary => _localizedColumnNameDictionary.Value;
        public Dictionary<Type, Dictionary<object, string>> LocalizedEnumDictionary => _localizedEnumDictionary.Value;
        public Dictionary<ConditionGroupType, Dictionary<ConditionType, string>> LocalizedGroupConditionsDictionary => _localizedGroupConditionsDictionary.Value;
        public Dictionary<ConditionType, string> LocalizedConditionTypeDictionary => _localizedConditionTypeDictionary.Value;
        public Dictionary<ConditionOccuredType, string> LocalizedConditionOccuredTypeDictionary => _localizedConditionOccuredTypeDictionary.Value;

        /// <summary>
        /// The constructor only sets up these Lazy fields; each table is built once per instance on
        /// first read and then reused.
        /// </summary>
        private readonly Lazy<Dictionary<string, string>> _localizedColumnNameDictionary;
        private readonly Lazy<Dictionary<Type, Dictionary<object, string>>> _localizedEnumDictionary;
        private readonly Lazy<Dictionary<ConditionGroupType, Dictionary<ConditionType, string>>> _localizedGroupConditionsDictionary;
        private readonly Lazy<Dictionary<ConditionType, string>> _localizedConditionTypeDictionary;
        private readonly Lazy<Dictionary<ConditionOccuredType, string>> _localizedConditionOccuredTypeDictionary;

        public ConditionLanguageService(IGuiContext context)
        {
            _localizedColumnNameDictionary = new Lazy<Dictionary<string, string>>(() =>
            {
                var dictionary = new Dictionary<string, string>();
                // Only names returned by GetVisibleColumnNames after excluding HiddenColumns
                // become keys, so a hidden column has no entry.
                foreach (var name in typeof(GridComputer).GetVisibleColumnNames(GridComputer.HiddenColumns))
                {
                    var propertyName = typeof(ColumnsControl).GetValueByPropertyName<LocalString>(name);
                    dictionary.Add(name, context.Tools.GetString(propertyName));
                }
                return dictionary;
            });

            // The outer keys are enum types of visible columns. The inner keys are boxed values
            // from Enum.Parse, which compare by value. FilterStringConstructor looks values up
            // here only after checking they are of exactly that enum type.
            _localizedEnumDictionary = new Lazy<Dictionary<Type, Dictionary<object, string>>>(() =>
            {
                var dictionary = new Dictionary<Type, Dictionary<object, string>>();
                foreach (var name in typeof(GridComputer).GetVisibleColumnNames(GridComputer.HiddenColumns))
                {
                    var enumType = typeof(GridComputer).GetEnumType(name);
                    // Columns for which GetEnumType returns null are skipped.
                    if (enumType == null) continue;

                    // Several columns can share one enum type, and the check makes each type get
                    // translated once.
                    if (!dictionary.ContainsKey(enumType))
                    {
                        var localizedEnums = new Dictionary<object, string>();
                        foreach (var localizedName in Enum.GetNames(enumType))
                        {
                            var enumValue = Enum.Parse(enumType, localizedName);
                            // Enum member names are matched to properties of the same name on
                            // GridMainControl.
                            var propertyName = typeof(Localization.GridMainControl).GetValueByPropertyName<LocalString>(localizedName);
                            localizedEnums.Add(enumValue, context.Tools.GetString(propertyName));
                        }
                        dictionary.Add(enumType, localizedEnums);
                    }
                }
                return dictionary;
            });

            _localizedGroupConditionsDictionary = new Lazy<Dictionary<ConditionGroupType, Dictionary<ConditionType, string>>>(() =>
            {
                var groupConditionsDictionary = new Dictionary<ConditionGroupType, Dictionary<ConditionType, string>>();
                foreach (var groupName in Enum.GetNames(typeof(ConditionGroupType)))
                {
                    var conditionsDictionary = new Dictionary<ConditionType, string>();
                    var groupType = (ConditionGroupType) Enum.Parse(typeof(ConditionGroupType), groupName);
                    foreach (var condition in FilterCondition.GetAvailableConditions(groupType))
                    {
                        // Each available condition's enum name is used as the property name on
                        // FilterConditionControl.
                        var localized = typeof(FilterConditionControl).GetValueByPropertyName<LocalString>(Enum.GetName(typeof(ConditionType), condition));
                        conditionsDictionary.Add(condition, context.Tools.GetString(localized));
                    }
                    groupConditionsDictionary.Add(groupType, conditionsDictionary);
                }
                return groupConditionsDictionary;
            });

            // Unlike the per-group table, this one covers every ConditionType name.
            _localizedConditionTypeDictionary = new Lazy<Dictionary<ConditionType, string>>(() =>
            {
                var dictionary = new Dictionary<ConditionType, string>();
                foreach (var conditionName in Enum.GetNames(typeof(ConditionType)))
                {
                    var localized = typeof(FilterConditionControl).GetValueByPropertyName<LocalString>(conditionName);
                    var conditionType = (ConditionType) Enum.Parse(typeof(ConditionType), conditionName);
                    dictionary.Add(conditionType, context.Tools.GetString(localized));
                }
                return dictionary;
            });

            // Relative-date choices are localized through FilterConditionControl as well, one
            // entry for each ConditionOccuredType name.
            _localizedConditionOccuredTypeDictionary = new Lazy<Dictionary<ConditionOccuredType, string>>(() =>
            {
                var dictionary = new Dictionary<ConditionOccuredType, string>();
                foreach (var typeName in Enum.GetNames(typeof(ConditionOccuredType)))
                {
                    var conditionOccuredType = (ConditionOccuredType) Enum.Parse(typeof(ConditionOccuredType), typeName);
                    var localized = typeof(FilterConditionControl).GetValueByPropertyName<LocalString>(typeName);
                    dictionary.Add(conditionOccuredType, context.Tools.GetString(localized));
                }
                return dictionary;
            });
        }
    }
}
