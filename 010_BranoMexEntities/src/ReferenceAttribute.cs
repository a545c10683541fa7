/*
 * Property attribute naming a type; one property may carry several, and it is inherited by
 * overriding properties.
 */
using System;
namespace BranoMex.Entities
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
	public sealed class ReferenceAttribute : Attribute
	{
		private readonly Type _type;

		public ReferenceAttribute(Type type)
		{
			_type = type;
		}

		public Type Type
		{
			get { return _type; }
		}
	}
}
