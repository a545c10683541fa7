/*
 * License check results, each carrying three annotations. EnumMember makes the data contract write
 * the member name. XmlEnum makes XML carry the numeric text, so WrongKey appears as "13". The
 * Description string can be read through System.ComponentModel to give readable text. Codes -1, 0
 * and 100 upward have empty descriptions, and only the codes from 1 to 255 carry text. Numbers are
 * explicit and not contiguous, so adding a member needs a new number whose XmlEnum text matches
 * it.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BranoMex.Entities.Db.System
{
    [DataContract(Name = "LicenseInfoSubType")]
    public enum LicenseInfoSubType
    {
        /// <summary>
        /// Negative code -1, written in XML as "-1".
        /// </summary>
        [EnumMember, Description("")]
        [XmlEnum(Name = "-1")]
        Error = -1,
        /// <summary>
        /// Zero value, which is also the default for an unset LicenseInfoSubType field. It uses the
        /// positional XmlEnum form, with the same effect as Name =.
        /// </summary>
        [EnumMember, Description("")]
        [XmlEnum("0")]
        Unknown = 0,
        /// <summary>
        /// Codes 1 and 2 are the only described codes below 11, and the numbering jumps to 11 after
        /// them.
        /// </summary>
        [EnumMember, Description("License is valid")]
        [XmlEnum(Name = "1")]
        Valid = 1,
        [EnumMember, Description("License expired or already mapped")]
        [XmlEnum(Name = "2")]
        Expired = 2,
        [EnumMember, Description("License request parameter is invalid")]
        [XmlEnum(Name = "11")]
        InvalidParam = 11,
        [EnumMember, Description("Key not found")]
        [XmlEnum(Name = "12")]
        KeyNotFound = 12,
        [EnumMember, Description("MKey does not match to Key or map limit reached")]
        [XmlEnum(Name = "13")]
        WrongKey = 13,
        [EnumMember, Description("Database is unavailable")]
        [XmlEnum(Name = "21")]
        DbUnavailable = 21,
        [EnumMember, Description("General server error")]
        [XmlEnum(Name = "22")]
        GeneralError = 22,
        [EnumMember, Description("Parameter is missed")]
        [XmlEnum(Name = "31")]
        MissedParam = 31,
        /// <summary>
        /// Code 255 sits apart from the 11 to 31 group, with matching XML text "255".
        /// </summary>
        [EnumMember, Description("Unknown license error")]
        [XmlEnum(Name = "255")]
        UnknownError = 255,
        /// <summary>
        /// License states the license screens and the license parsers name; codes from 100 up.
        /// </summary>
        [EnumMember, Description("")]
        [XmlEnum(Name = "100")]
        AVMLicense = 100,
        /// <summary>
        /// Codes 101 to 120 run consecutively after AVMLicense 100, and each XmlEnum name repeats
        /// its number.
        /// </summary>
        [EnumMember, Description("")]
        [XmlEnum(Name = "101")]
        ClientRequestedLicenseUpdate = 101,
        [EnumMember, Description("")]
        [XmlEnum(Name = "102")]
        LicenseBlocked = 102,
        [EnumMember, Description("")]
        [XmlEnum(Name = "103")]
        LicenseInvalid = 103,
        [EnumMember, Description("")]
        [XmlEnum(Name = "104")]
        LicenseLimitExceeded = 104,
        [EnumMember, Description("")]
        [XmlEnum(Name = "105")]
        LicenseWrongProduct = 105,
        [EnumMember, Description("")]
        [XmlEnum(Name = "106")]
        Limited = 106,
        [EnumMember, Description("")]
        [XmlEnum(Name = "107")]
        Trial = 107,
        [EnumMember, Description("")]
        [XmlEnum(Name = "108")]
        WrongLevelNg = 108,
        [EnumMember, Description("")]
        [XmlEnum(Name = "109")]
        WrongPlatformNg = 109,
        [EnumMember, Description("")]
        [XmlEnum(Name = "110")]
        Cancel = 110,
        [EnumMember, Description("")]
        [XmlEnum(Name = "111")]
        Disabled = 111,
        [EnumMember, Description("")]
        [XmlEnum(Name = "112")]
        DisabledExpired = 112,
        [EnumMember, Description("")]
        [XmlEnum(Name = "113")]
        Download_Trial_STEP2 = 113,
        [EnumMember, Description("")]
        [XmlEnum(Name = "114")]
        EnterpriseTrial = 114,
        [EnumMember, Description("")]
        [XmlEnum(Name = "115")]
        LicenseKeyFailure = 115,
        [EnumMember, Description("")]
        [XmlEnum(Name = "116")]
        LicenseValidationFailure = 116,
        [EnumMember, Description("")]
        [XmlEnum(Name = "117")]
        NoDevices = 117,
        [EnumMember, Description("")]
        [XmlEnum(Name = "118")]
        PotentiallyExceeded = 118,
        [EnumMember, Description("")]
        [XmlEnum(Name = "119")]
        SeatsCollectionFailure = 119,
        /// <summary>
        /// Highest code, 120. A new code added after it needs value 121 and XmlEnum "121" to keep
        /// the pattern.
        /// </summary>
        [EnumMember, Description("")]
        [XmlEnum(Name = "120")]
        UpdateRequired = 120
    }
}
