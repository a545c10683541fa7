/*
 * Provides a DescriptionAttribute whose text is resolved when the attribute is constructed: the
 * resource provider type and key go to LocalizedAttributeExtensions.ReturnLocalized, and the base
 * attribute keeps the resulting string.
 */
using System;
using System.Resources;
using System.ComponentModel;

namespace BranoMex.Entities.Localization
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event)]
	public class DescriptionLocalizedAttribute : DescriptionAttribute
	{
		public DescriptionLocalizedAttribute(Type resourceManagerProvider, string resourceKey)
		:
			base(LocalizedAttributeExtensions.ReturnLocalized(resourceManagerProvider, resourceKey))
		{
		}

		/// <summary>
		/// This overload also forwards args to ReturnLocalized; how they are applied to the
		/// resource text is decided there.
		/// </summary>
		public DescriptionLocalizedAttribute(Type resourceManagerProvider, string resourceKey, params string[] args)
		:
			base(LocalizedAttributeExtensions.ReturnLocalized(resourceManagerProvider, resourceKey, args))
		{
		}
	}
}
