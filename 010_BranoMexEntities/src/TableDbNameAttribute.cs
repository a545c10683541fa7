/*
 * Class-only attribute that carries one DbName value for the class it marks.
 */
using System;

namespace BranoMex.Entities
{
	[AttributeUsage(AttributeTargets.Class)]
	sealed class TableDbNameAttribute : Attribute
	{
		public DbName DbName;
	}
}
