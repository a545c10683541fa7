/*
 * Builds, on first use, two lookup tables of display text for report filter conditions: the
 * localized names of GridComputer's visible columns, and, for each enum type behind those columns,
 * a localized name for every enum value. Both tables sit behind Lazy, so the reflection and the
 * string lookups run once, when a property is first read, using the context captured by the
 * constructor.
 */
using System;
using System.Collections.Generic;
using BranoMex.Common.Extensions;
using BranoMex.Localization;
using FenlaVio.Context;
using FenlaVio.Grid;
using FenlaVio.Localization;

namespace FenlaVio.Screens.Reports.ReportFilterControlClasses.Service
{
	internal class ReportConditionLanguageService : IReportConditionLanguageService
	{
		private readonly Lazy<Dictionary<string, string>> _localizedColumnNameDictionary;
		private readonly Lazy<Dictionary<Type, Dictionary<object, string>>> _localizedEnumDictionary;

		public Dictionary<string, string> LocalizedColumnNameDictionary => _localizedColumnNameDictionary.Value;

		public Dictionary<Type, Dictionary<object, string>> LocalizedEnumDictionary => _localizedEnumDictionary.Value;

		public ReportConditionLanguageService(IGuiContext context)
		{
			_localizedColumnNameDictionary = new Lazy<Dictionary<string, string>>(() =>
				{
					var result = new Dictionary<string, string>();
					foreach (var columnName in typeof(GridComputer).GetVisibleColumnNames(GridComputer.HiddenColumns))
					{
						var localizedColumnName =
							typeof (ColumnsControl).GetValueByPropertyName<LocalString>(columnName);
						result.Add(columnName, context.Tools.GetString(localizedColumnName));
					}
					return result;
				});
			_localizedEnumDictionary = new Lazy<Dictionary<Type,Dictionary<object,string>>>(() =>
				{
					var result = new Dictionary<Type, Dictionary<object, string>>();
					foreach (var columnName in typeof(GridComputer).GetVisibleColumnNames(GridComputer.HiddenColumns))
					{
						var enumType = typeof (GridComputer).GetEnumType(columnName);
						// Columns whose type yields no enum are skipped, and so are enum types
						// already built, since several columns can share one enum type.
						if (enumType == null || result.ContainsKey(enumType))
							continue;
						var dictionary = new Dictionary<object, string>();
						foreach (var enumName in Enum.GetNames(enumType))
						{
							// Keys are boxed enum values, so a lookup must pass the enum value
							// itself; a boxed int with the same number does not match.
							var enumValue = Enum.Parse(enumType, enumName);
							// Enum member names are looked up as properties of
							// ReportGridMainControl, while column names are looked up on
							// ColumnsControl.
							var localizedEnum = typeof(ReportGridMainControl).GetValueByPropertyName<LocalString>(enumName);
							dictionary.Add(enumValue, context.Tools.GetString(localizedEnum));
						}
						result.Add(enumType,dictionary);
					}
					return result;
				});
		}
	}
}
