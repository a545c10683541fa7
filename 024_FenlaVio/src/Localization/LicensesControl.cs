/*
 * Declares the localizable labels for the LicensesControl screen as static readonly LocalString
 * instances, each with a Key, an English DefaultValue and a Section of "LicensesControl" taken
 * from typeof(LicensesControl).Name. The entries cover license grid column captions,
 * add/delete/refresh actions, remark texts for license states, an expiration-email option, and
 * delete confirmations. No state beyond these initializer-set fields exists here.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    /// <summary> This class contain labels used for localization of the LicensesControl control </summary>
    /// <remarks> Changing labels here - new labels will be extracted during "Export to file" </remarks>
    public static class LicensesControl
    {
        /// <summary>
        /// Column captions for the license list: key, total seats, free seats, validity end and
        /// remark.
        /// </summary>
        public static readonly LocalString KeyCaption               = new LocalString { Key = "KeyCaption",             DefaultValue = "Key",       Section = typeof(LicensesControl).Name  };
        public static readonly LocalString SeatsCaption             = new LocalString { Key = "SeatsCaption",           DefaultValue = "Seats",     Section = typeof(LicensesControl).Name  };
        public static readonly LocalString FreeSeatsCaption         = new LocalString { Key = "FreeSeatsCaption",       DefaultValue = "Free seats",Section = typeof(LicensesControl).Name  };
        /// <summary>
        /// The field is ValidUntilCaption, but its Key is "ValidUntil". Translations are keyed by
        /// that string, not by the field name.
        /// </summary>
        public static readonly LocalString ValidUntilCaption        = new LocalString { Key = "ValidUntil",             DefaultValue = "Valid until",Section = typeof(LicensesControl).Name  };
        public static readonly LocalString RemarkCaption            = new LocalString { Key = "RemarkCaption",          DefaultValue = "Remark",    Section = typeof(LicensesControl).Name  };
        /// <summary>
        /// Fallback text, "Unknown", for a license property with no value to show.
        /// </summary>
        public static readonly LocalString UnknownLicenseProperty   = new LocalString { Key = "UnknownLicenseProperty",  DefaultValue = "Unknown",    Section = typeof(LicensesControl).Name  };
        public static readonly LocalString DeleteLicense            = new LocalString { Key = "DeleteLicense",          DefaultValue = "Delete license",Section = typeof(LicensesControl).Name  };
        public static readonly LocalString AddLicense               = new LocalString { Key = "AddLicense",             DefaultValue = "Add license",Section = typeof(LicensesControl).Name  };
        public static readonly LocalString KeyPopupDescription      = new LocalString { Key = "KeyPopupDescription",    DefaultValue = "License key:", Section = typeof(LicensesControl).Name   };
        public static readonly LocalString RefreshLicense           = new LocalString { Key = "RefreshLicense",         DefaultValue = "Refresh",   Section = typeof(LicensesControl).Name  };
        /// <summary>
        /// Three remark texts, one each for a license that was not updated, one that is invalid,
        /// and one that has expired.
        /// </summary>
        public static readonly LocalString LicenseNotUpdatedRemark  = new LocalString { Key = "LicenseNotUpdatedRemark",DefaultValue = "License has not been updated",   Section = typeof(LicensesControl).Name  };
        public static readonly LocalString LicenseInvalidRemark     = new LocalString { Key = "LicenseInvalidRemark",   DefaultValue = "License invalid",   Section = typeof(LicensesControl).Name  };
        public static readonly LocalString LicenseExpiredRemark     = new LocalString { Key = "LicenseExpiredRemark",   DefaultValue = "License expired",   Section = typeof(LicensesControl).Name  };
        public static readonly LocalString LicenseAbouteExpiration  = new LocalString { Key = "LicenseAbouteExpiration", DefaultValue = "Enable automatic emails indicating that a license is about to expire",   Section = typeof(LicensesControl).Name  };

        /// <summary>
        /// Singular and plural confirmations are separate keys, so a translation can word each form
        /// correctly without composing one from the other.
        /// </summary>
        public static readonly LocalString AskBeforeDeleteLicense  = new LocalString { Key = "AskBeforeDeleteLicense", DefaultValue = "Are you sure you want to delete the selected license?", Section = typeof(LicensesControl).Name   };
        public static readonly LocalString AskBeforeDeleteLicenses = new LocalString { Key = "AskBeforeDeleteLicenses", DefaultValue = "Are you sure you want to delete the selected licenses?", Section = typeof(LicensesControl).Name   };
    }
}
