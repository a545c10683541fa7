/*
 * Supplies skin-specific names, a license-type map, and named strings that fall back to a
 * caller-given default.
 */
using System.Collections;

namespace BranoMex.Localization
{
    public interface ISkin
    {
        string Refer { get; }

        string CompanyShortName { get; }

        string LORDEMEXName { get; }

        string EAMName { get; }

        string GetString(string name, string defaultValue = "");

        IDictionary LicenseTypesWithNames { get; }
    }
}
