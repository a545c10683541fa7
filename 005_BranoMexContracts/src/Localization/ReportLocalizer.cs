/*
 * Turns report values (numeric codes, enums, nullable states, dates, user names) into display
 * strings, each looked up through the GetString method of the IApplicationTools passed to the
 * constructor, with keys from Reporting. The constructor resolves the success strings and a set of
 * status strings once and keeps them in get-only properties. Every other method calls GetString
 * again on each request. For unmapped codes, several methods return an empty string.
 * GetLocalizedMalwareEvent instead falls back to the "detected" string, and the
 * AntimalwareModuleType overload throws, so callers must handle these cases differently.
 */
using System;
using BranoMex.Common.Extensions;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Localization;

namespace BranoMex.Contracts.Localization
{
    /// <summary>
    /// Serves both IReportLocalizer and IGridLocalizer from one set of lookups, so both consumers
    /// see the same text for the same key.
    /// </summary>
    public class ReportLocalizer : IReportLocalizer, IGridLocalizer
    {
        /// <summary>
        /// Only source of text for this class; every public method except GetUser with non-blank
        /// input and GetDate with a real date returns a value obtained through it.
        /// </summary>
        private readonly IApplicationTools _tools;
        
        /// <summary>
        /// Resolved once in the constructor and read only by GetSuccessLocalizedString, so that
        /// method makes no lookup call.
        /// </summary>
        private string Succeeded { get; }
        private string NotSucceded { get; }

        #region Localizable Strings

        #region Connection and protection

        /// <summary>
        /// These hold the value GetString returned during construction; nothing here refreshes them
        /// later, so they keep that text for the lifetime of the instance.
        /// </summary>
        public string NeverString { get; }
        public string ConnectedStatus { get; }
        public string OfflineStatus { get; }
        public string OnlineStatus { get; }
        public string ErrorStatus { get; }
        public string ComponentDisabled { get; }
        public string ComponentEnabled { get; }
        public string Protected { get; }
        public string PartlyProtected { get; }
        public string NotProtected { get; }

        #endregion


        #endregion


        /// <summary>
        /// tools must not be null, since the constructor immediately calls GetString on it twelve
        /// times; _tools and tools refer to the same object, so mixing them below makes no
        /// difference.
        /// </summary>
        public ReportLocalizer( IApplicationTools tools )
        {
            _tools = tools;
            Succeeded = _tools.GetString( Reporting.Success );
            NotSucceded = _tools.GetString( Reporting.NotSuccess );

            ConnectedStatus = tools.GetString( Reporting.Connected );
            OnlineStatus = tools.GetString( Reporting.Online );
            OfflineStatus = tools.GetString( Reporting.Offline );
            ErrorStatus = tools.GetString( Reporting.Error );
            NeverString = tools.GetString( Reporting.NeverStatus );
            ComponentDisabled = tools.GetString( Reporting.Disabled );
            ComponentEnabled = tools.GetString( Reporting.Enabled );
            Protected = tools.GetString( Reporting.Protected );
            PartlyProtected = tools.GetString( Reporting.PartiallyProtected );
            NotProtected = tools.GetString( Reporting.NotProtected );
        }

        /// <see cref="BranoMex.Contracts.Localization.IReportLocalizer.GetSuccessLocalizedString(bool)">Inherited Documentation</see>
        public string GetSuccessLocalizedString( bool success )
        {
            // false selects the NotSucceded text, true the Succeeded text; both were fixed at
            // construction.
            if( !success )
                return NotSucceded;
            return Succeeded;
        }

        /// <see cref="BranoMex.Contracts.Localization.IReportLocalizer.GetLocalizedInfectionType(int)">Inherited Documentation</see>
        public string GetLocalizedInfectionType( int infectionType )
        {
            // Starts as empty so any code without a case, for example 3 or -1, returns an empty
            // string rather than throwing.
            string returnValue = string.Empty;
            switch( infectionType )
            {
                // int.MinValue is matched as an ordinary value and has its own string; it is not a
                // range check for negative numbers, so -5 still falls through to the empty result.
                case int.MinValue:
                    returnValue = _tools.GetString( Reporting.InfectionHeuristic );
                    break;
                case 1:
                    returnValue = _tools.GetString( Reporting.InfectionPrivacyRisk );
                    break;
                case 0:
                    returnValue = _tools.GetString( Reporting.InfectionMalware );
                    break;
                case 2:
                    returnValue = _tools.GetString( Reporting.InfectionPup );
                    break;
                case 4:
                    returnValue = _tools.GetString( Reporting.InfectionUnwantedModification );
                    break;
            }
            return returnValue;
        }

        /// <see cref="IReportLocalizer.GetLocalizedBlockedHostType(int)">Inherited Documentation</see>
        public string GetLocalizedBlockedHostType( int blockedHostType )
        {
            // Codes 0 through 4 are mapped; anything else, such as 5, leaves the empty string in
            // place.
            var returnValue = string.Empty;
            switch( blockedHostType )
            {
                case 0:
                    returnValue = _tools.GetString( Reporting.BlockedHostMalware ) ;
                    break;
                    case 1:
                    returnValue = _tools.GetString( Reporting.BlockedHostPhishing );
                    break;
                case 2:
                    returnValue = _tools.GetString( Reporting.BlockedHostPup );
                    break;
                case 3:
                    returnValue = _tools.GetString( Reporting.BlockedHostPrivacyRisks );
                    break;
                case 4:
                    returnValue = _tools.GetString( Reporting.BlockedHostUserOwn );
                    break;
            }
            return returnValue;
        }

        /// <see cref="IReportLocalizer.GetLocalizedBehaviorBlockerType(int)">Inherited Documentation</see>
        public string GetLocalizedBehaviorBlockerType( int behaviorBlockerType )
        {
            var returnValue = string.Empty;
            // Codes 0 through 20 are contiguous, then 100 stands alone; values between them, such
            // as 21 or 99, produce an empty string.
            switch( behaviorBlockerType )
            {
                case 0:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerWorm );
                    break;
                case 1:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerDialer );
                    break;
                case 2:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerBackdoor );
                    break;
                case 3:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerHijacker );
                    break;
                case 4:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerInject );
                    break;
                case 5:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerDownloader );
                    break;
                case 6:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerSpyware );
                    break;
                case 7:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerService );
                    break;
                case 8:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerKeylogger );
                    break;
                case 9:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerStartup );
                    break;
                case 10:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerHiddenInstall );
                    break;
                case 11:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerVirus );
                    break;
                case 12:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerHosts );
                    break;
                case 13:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerRootkit );
                    break;
                case 14:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerBrowserSettings );
                    break;
                case 15:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerDebbuger );
                    break;
                case 16:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerRemoteControl );
                    break;
                case 17:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerDirectDiskAccess );
                    break;
                case 18:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerSystemPolices );
                    break;
                case 19:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerExploit );
                    break;
                case 20:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerCryptoMalware );
                    break;
                case 100:
                    returnValue = _tools.GetString( Reporting.BehaviorBlockerHardeningFirewall );
                    break;
            }
            return returnValue;
        }

        /// <see cref="BranoMex.Contracts.Localization.IReportLocalizer.GetLocalizedMalwareEvent(int)">Inherited Documentation</see>
        public string GetLocalizedMalwareEvent( int malwareEvent )
        {
            // Declared without a value because every path through the switch assigns it, including
            // the default branch.
            string returnValue;
            switch( malwareEvent )
            {
                case 0:
                    returnValue = _tools.GetString( Reporting.AntimalwareActionNone );
                    break;
                case 1:
                    returnValue = _tools.GetString( Reporting.AntimalwareActionAllowed );
                    break;
                case 2:
                    returnValue = _tools.GetString( Reporting.AntimalwareActionBlocked );
                    break;
                case 3:
                    returnValue = _tools.GetString( Reporting.AntimalwareActionAllowedByRule );
                    break;
                case 4:
                    returnValue = _tools.GetString( Reporting.AntimalwareActionQuarantined );
                    break;
                case 5:
                    returnValue = _tools.GetString( Reporting.AntimalwareActionDeleted );
                    break;
                case 6:
                    returnValue = _tools.GetString( Reporting.AntimalwareActionExcludedFromProtection );
                    break;
                // Any unlisted code, for example 7 or -1, is reported with the "detected" text
                // instead of an empty string, unlike the sibling code-to-text methods.
                default:
                    returnValue = _tools.GetString( Reporting.AntimalwareActionDetected );
                    break;
            }

            return returnValue;
        }

        /// <see cref="BranoMex.Contracts.Localization.IReportLocalizer.GetLocalizedRiskLevel(int)" >Inherited Documentation</see>
        public string GetLocalizedRiskLevel( int risk )
        {
            var returnValue = string.Empty;
            // Mapped codes are 0, 1, 2, 9 and 20 to 22; a gap value such as 3 or 10 returns an
            // empty string.
            switch( risk )
            {
                case 0:
                    returnValue = _tools.GetString( Reporting.RiskLow );
                    break;
                case 1:
                    returnValue = _tools.GetString( Reporting.RiskMedium );
                    break;
                case 2:
                    returnValue = _tools.GetString( Reporting.RiskHigh );
                    break;
                case 9:
                    returnValue = _tools.GetString( Reporting.RiskUnknown );
                    break;
                case 20:
                    returnValue = _tools.GetString( Reporting.RiskHidden );
                    break;
                case 21:
                    returnValue = _tools.GetString( Reporting.RiskSigned );
                    break;
                case 22:
                    returnValue = _tools.GetString( Reporting.RiskNotCategorized );
                    break;
            }
            return returnValue;
        }

        /// <see cref="IReportLocalizer.GetLocalizedString(bool,bool)">Inherited Documentation</see>
        public string GetLocalizedString( bool isDeleted, bool isQuarantined )
        {
            string returnValue;
            // Deleted takes precedence: with isDeleted and isQuarantined both true the result is
            // the deleted text; only with both false is the detected text used. These are the same
            // keys GetLocalizedMalwareEvent uses for codes 5, 4 and its default.
            if( isDeleted )
                returnValue = _tools.GetString( Reporting.AntimalwareActionDeleted );
            else returnValue = _tools.GetString( isQuarantined
                ? Reporting.AntimalwareActionQuarantined
                : Reporting.AntimalwareActionDetected );
            return returnValue;
        }

        /// <see cref="IReportLocalizer.GetLocalizedString(AntimalwareModuleType)">Inherited Documentation</see>
        public string GetLocalizedString( AntimalwareModuleType module )
        {
            string returnValue;
            // Only three module types are mapped; the lookup calls run on every request.
            switch( module )
            {
                case AntimalwareModuleType.FileGuard:
                    returnValue = _tools.GetString( Reporting.AntimalwareModuleFileGuard );
                    break;
                case AntimalwareModuleType.SurfProtection:
                    returnValue = _tools.GetString( Reporting.AntimalwareModuleSurfProtection );
                    break;
                case AntimalwareModuleType.BehaviorBlocker:
                    returnValue = _tools.GetString( Reporting.AntimalwareModuleBehaviorBlocker );
                    break;
                default:
                    // Any other value, including an integer cast to the enum without a matching
                    // member, throws ArgumentOutOfRangeException with the value attached, so
                    // callers cannot rely on an empty-string fallback here.
                    throw new ArgumentOutOfRangeException( nameof( module ), module, null );
            }
            return returnValue;
        }

        /// <see cref="IReportLocalizer.GetUser(string)">Inherited Documentation</see>
        public string GetUser( string user )
        {
            // Null is first turned into an empty string so the whitespace check below covers null,
            // empty and blank alike; "  " becomes the not-available text, while a non-blank name
            // is returned unchanged, including any surrounding spaces.
            var returnValue = user ?? string.Empty;
            if( string.IsNullOrWhiteSpace( returnValue ) )
                returnValue = _tools.GetString( Reporting.NotAvailable );
            return returnValue;
        }

        /// <see cref="IReportLocalizer.GetDate(System.Nullable{DateTime})">Inherited Documentation</see>
        public string GetDate( DateTime? date )
        {
            // The not-available text is fetched before the check, so it is the result for both
            // null and DateTime.MinValue.
            string returnValue = _tools.GetString( Reporting.NotAvailable );
            // DateTime.MinValue is treated the same as no value, so a default-initialised date is
            // shown as not available rather than as the first day of year 1.
            if( date.HasValue && ( date != DateTime.MinValue ) )
            {
                // Formats with the pattern obtained from GetInstalledUICultureFormatInfo for the
                // "g" specifier, not with the current thread culture directly.
                returnValue = date.Value.ToString( DateTimeExtensions.GetInstalledUICultureFormatInfo( "g" ).Format );
            }
            return returnValue;
        }

        /// <see cref="IReportLocalizer.GetLocalizedString(IssueType)">Inherited Documentation</see>
        public string GetLocalizedString( IssueType issueType )
        {
            // Each case returns at once; an IssueType without a case yields an empty string. Some
            // keys differ from the enum names, e.g. InitialUpdateRequired uses NeverUpdated and
            // UserDisabledPolicy uses EnableProtection.
            switch( issueType )
            {
                case IssueType.NotManaged:
                    return _tools.GetString( Reporting.NotManaged );
                case IssueType.ExpiredLicense:
                    return _tools.GetString( Reporting.ExpiredLicense );
                case IssueType.TrialLicense:
                    return _tools.GetString( Reporting.TrialLicense );
                case IssueType.InvalidLicense:
                    return _tools.GetString( Reporting.InvalidLicense );
                case IssueType.InitialScanRequired:
                    return _tools.GetString( Reporting.ScanRequired );
                case IssueType.InitialUpdateRequired:
                    return _tools.GetString( Reporting.NeverUpdated );
                case IssueType.MapReachedLicense:
                    return _tools.GetString( Reporting.MapReachedLicense );
                case IssueType.PolicyDisabled:
                    return _tools.GetString( Reporting.EnableProtectionPolicyDisabled );
                case IssueType.UserDisabledPolicy:
                    return _tools.GetString( Reporting.EnableProtection );
                default:
                    return string.Empty;
            }
        }

        /// <see cref="IReportLocalizer.GetTableString(ConnectionStatus?)">Inherited Documentation</see>
        public string GetTableString( ConnectionStatus? connectionStatus )
        {
            // Null returns an empty string before the switch, so a missing status shows as a blank
            // cell.
            if( connectionStatus == null )
                return "";
            // Looks the strings up again rather than reusing ConnectedStatus, OnlineStatus and
            // OfflineStatus; any other status, e.g. one meaning error, gives an empty string even
            // though ErrorStatus exists.
            switch( connectionStatus )
            {
                case ConnectionStatus.Connected:
                    return _tools.GetString( Reporting.Connected );
                case ConnectionStatus.Online:
                    return _tools.GetString( Reporting.Online );
                case ConnectionStatus.Offline:
                    return _tools.GetString( Reporting.Offline );
                default:
                    return string.Empty;
            }
        }

        /// <see cref="IReportLocalizer.GetTableString(ProtectionStatus?)">Inherited Documentation</see>
        public string GetTableString( ProtectionStatus? protectionStatus )
        {
            // Null gives an empty string; the three mapped states are looked up again instead of
            // reading the Protected, PartlyProtected and NotProtected properties.
            if( protectionStatus == null )
                return "";
            switch( protectionStatus )
            {
                case ProtectionStatus.Protected:
                    return _tools.GetString( Reporting.Protected );
                case ProtectionStatus.PartiallyProtected:
                    return _tools.GetString( Reporting.PartiallyProtected );
                case ProtectionStatus.NotProtected:
                    return _tools.GetString( Reporting.NotProtected );
                default:
                    return string.Empty;
            }
        }

        /// <see cref="IReportLocalizer.GetTableString(bool)">Inherited Documentation</see>
        public string GetTableString( bool? state )
        {
            var returnValue = string.Empty;
            // Three outcomes: null stays empty, true gives the enabled text, false the disabled
            // text.
            if( state != null )
                returnValue = state == true
                    ?_tools.GetString(Reporting.Enabled)
                    : _tools.GetString( Reporting.Disabled );
            return returnValue;
        }

        /// <see cref="IReportLocalizer.GetLocalizedString(Type, string)">Inherited Documentation</see>
        public string GetLocalizedString( Type localizationClass, string propertyName )
        {
            // Reads the static LocalString property named propertyName from localizationClass by
            // reflection, so the name must match a property on that type; the result is then
            // passed through the same GetString lookup as the other methods.
            var localString = ReflectionExtension.GetTypeStaticProperty<LocalString>( localizationClass, propertyName );
            return _tools.GetString( localString );
        }
    }
}
