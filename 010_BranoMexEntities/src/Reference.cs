/*
 * Describes a link from a source type to a destination type as a list of property pairs. The
 * constructor adds the first pair, and further pairs can be added through FieldList, which returns
 * the live list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BranoMex.Entities
{
	public sealed class Reference
	{
		private readonly Type _sourceType;
		private readonly Type _destinationType;

		private readonly List<Field> _fieldList = new List<Field>();

		public Reference(Type sourceType, Type destinationType, PropertyInfo sourceProperty, PropertyInfo destinationProperty)
		{
			_sourceType = sourceType;
			_destinationType = destinationType;

			// The first pair is always present, so FieldList is never empty after construction.
			FieldList.Add(new Field { SourceProperty = sourceProperty, DestinationProperty = destinationProperty });
		}

		public Type SourceType
		{
			get { return _sourceType; }
		}

		public Type DestinationType
		{
			get { return _destinationType; }
		}

		public List<Field> FieldList
		{
			get { return _fieldList; }
		}

		public sealed class Field
		{
			public PropertyInfo SourceProperty;
			public PropertyInfo DestinationProperty;
		}
	}
}
