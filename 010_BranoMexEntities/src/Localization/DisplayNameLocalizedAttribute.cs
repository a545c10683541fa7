/*
 * Provides a DisplayNameAttribute whose text is resolved at construction by
 * LocalizedAttributeExtensions.ReturnLocalized from a resource provider type and key, with an
 * overload that also forwards extra string arguments.
 */
using System;
using System.ComponentModel;

namespace BranoMex.Entities.Localization
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event)]
	public class DisplayNameLocalizedAttribute : DisplayNameAttribute
	{
		public DisplayNameLocalizedAttribute(Type resourceManagerProvider, string resourceKey)
		:
			base(LocalizedAttributeExtensions.ReturnLocalized(resourceManagerProvider, resourceKey))
		{
		}

		public DisplayNameLocalizedAttribute(Type resourceManagerProvider, string resourceKey, params string[] args)
		:
			base(LocalizedAttributeExtensions.ReturnLocalized(resourceManagerProvider, resourceKey, args))
		{
		}
	}
}
