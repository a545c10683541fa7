/*
 * Holds an ordered chain of migration steps for each of the System, Logs and Config databases, and
 * drives them. The constructor fills a dictionary keyed by DbName. For a given database, the chain
 * finds the trailing steps whose Verify fails; Migrate applies those oldest first and then records
 * only the last applied step's version. IsMigrationRequired runs the same search without applying
 * anything. Every lookup uses the name carried by the IDbManager, so a manager whose name is not
 * in the map throws KeyNotFoundException.
 */
using System.Collections.Generic;
using BranoMex.Contracts;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Dal.DbVersions.Config;
using BranoMex.Dal.DbVersions.Log;
using BranoMex.Dal.DbVersions.System;
using BranoMex.Dal.DbVersions.Localization;

namespace BranoMex.Dal.DbVersions
{
    /// <summary>
    /// Callers either create an instance for IsMigrationRequired and Migrate, or use the static
    /// GetMigrationPoints.
    /// </summary>
    public sealed class MigrationMap
    {
        /// <summary>
        /// One chain per database name, built once in the constructor and only read afterwards.
        /// </summary>
        readonly Dictionary<DbName, MigrationPoints> _map;

        public MigrationMap()
        {
            _map = new Dictionary<DbName, MigrationPoints>();

            // Order in each array is the migration order: the search walks back from the last
            // entry, so a step placed earlier is applied earlier. Alpha and Beta are qualified
            // because the System, Log and Config namespaces each supply a class of that name.
            AddMigrationPoints( DbName.System, new MigrationPoint[] {
                                new System.Alpha(),
                                new System.Beta(),
                                new BetaGuestAccount(),
                                new BetaSecurity(),
                                new BetaInfectionHandling(),
                                new BetaInfectionHandlingClean(),
                                new BetaJobsUpdate(),
                                new BetaInfectionManagementUpdate1(),
                                new BetaInfectionManagementUpdate2(),
                                new BetaJobManagementUpdate(),
                                new BetaJobIdentification(),
                                new BetaOpetationStepsFix(),
                                new BetaScanMasterBootRecords(),
                                new BetaSetEnterpriseKey(),
                                new Point_1_0_00_1_ScanOperatationStepsUpdate(),
                                new Point_1_0_01_0_EAMIfno(),
                                new Point_1_0_07_0_User_Add_UserGroup(),
                                new Point_1_0_08_0_Add_GroupsDefault(),
                                new Point_1_0_10_0_ComputerGroupSettings(),
                                new Point_1_0_11_0_Add_EAMInfo_Status(),
                                new Point_1_0_12_0_Add_EAMInfo_StatusText(),
                                new Point_1_0_13_0_Add_EAMInfo_Infected(),
                                new Point_1_0_14_0_Add_PrivacySettingRule(),
                                new Point_1_0_15_0_ComputerGroupHierarchy(),
                                new Point_1_0_16_0_RemoveOutOfDateSettingsRule(), 
                                new Point_1_0_17_0_UpdateClientTableSettings(),
                                new Point_1_0_18_0_AddAdminPassword(),
                                new Point_1_0_19_0_AddUniqueIdentification(),
                                new Point_1_0_20_0_RestoreUpdateRule(),
                                new Point_1_0_21_0_AddComputerLicenseKey(),
                                new Point_1_0_25_0_AddUseUpdateProxyForComputerGroup(),
                                new Point_1_0_26_0_AddBBDefaultSettings(),
                                new Point_1_0_27_0_AddLicenseKeyType(),
                                new Point_1_0_28_0_AddSettingsChangedEamInfo(),
                                new Point_1_0_30_0_AddScanRequiredEamInfo(),
                                new Point_1_0_31_0_Add_BB_BHosts_Updates_Handling(),
                                new Point_1_0_32_0_AddDefaultSystemProxySettingsComputerGroup(),
                                new Point_1_0_33_0_RenameDefaultSystemProxySettingsComputerGroup(),
                                new Point_1_0_34_0_AddDefaultGameModeSettings(),
                                new Point_1_0_36_0_AddNotificationTable(),
                                new Point_1_0_38_0_UpdateDefaultNotificationSettings(),
                                new Point_1_0_39_0_AddDefaultSurfHostSettings(),
                                new Point_1_0_40_0_AddNotificationTime(),
                                new Point_1_0_41_0_AddExlusionSettingsRule(),
                                new Point_1_0_42_0_AddReportComputerTable(),
                                new Point_1_0_43_0_AddIssues(),
                                new Point_1_0_44_0_RemoveOutOfDateProperties(),
                                new Point_1_0_45_0_UserGroupSettings(),
                                new Point_1_0_46_0_RemoveOutOfDateProperties(),
                                new Point_1_0_47_0_AddWebhooksUpdateComputerSettings(),
                                new Point_1_0_48_0_ReplaceEmptySurfHostEntitiesToNull(),
                                new Point_1_0_49_0_RemoveInfectScanActionDelete(),
                                new Point_1_0_50_0_UpdateBrokenNotificationsSettings(),
                                new Point_1_0_51_0_UpdateBBPolicies(),
                                new Point_1_0_53_0_ChangeDefaultResellerSettings(),
                                new Point_1_0_54_0_AddSettingsForScanner(),
                                new Point_1_0_55_0_RemoveSomeSettings(),
                                new Point_1_0_56_0_AddRuleTemplatesSettings(),
                                new Point_1_0_57_0_AddScannerAndBehaviorBlockerSettings(),
                                new Point_1_0_58_0_AddHideLORDEMEXMakerSetting(),
                                new Point_1_0_59_0_RemoveFGProtectWhenNoUser(),
                                new Point_1_0_60_0_RemoveUniqueChangeDefaultFG(),
                                new Point_1_0_61_0_RemoveEAMInfoStatusColumns(),
                                new Point_1_0_62_0_AddAdditionalResellerSettings(),
                                new Point_1_0_63_0_AddBrowserVerificationSetting(),
                                new Point_1_0_64_0_ChangeDefaultBrowserVerificationSetting() } );

            // Steps for the Logs database; each must carry DbName.Logs in its version, or AddPoint
            // throws.
            AddMigrationPoints( DbName.Logs, new MigrationPoint[] {
                                new Log.Alpha(),
                                new Log.Beta(),
                                new BetaMultiUser(),
                                new Point_1_0_13_AddComputersLog(), 
                                new Point_1_0_14_MoveForensicsLogs(),
                                new Point_1_0_15_AddUserNameToForensicsLogs(),
                                new Point_1_0_16_RemoveUnusedTable() } );

            // For Config steps, the array position decides when a step runs, not the number in its
            // class name: Point_1_0_33_AddLordemexDownloadFeedConfig sits before
            // Point_1_0_29_AddReportFilters, so it is applied before it.
            AddMigrationPoints( DbName.Config, new MigrationPoint[] {
                                new Config.Alpha(),
                                new Config.Beta(),
                                new BetaTwo(),
                                new BetaWizardSupport(),
                                new BetaConfigurations(),
                                new BetaPdfSupport(),
                                new BetaPdfTemplate(),
                                new BetaSyncMgmt(),
                                new BetaDataEncryptionUpdate(),
                                new BetaLoginFirstRunNotification(),
                                new BetaEnterpriseKey(),
                                new Point_1_0_00_UpdatingSystem(),
                                new Point_1_0_01_A2UpdateProxySettings(),
                                new Point_1_0_02_SyncSystemChanges(),
                                new Point_1_0_03_ADCheckRemove(),
                                new Point_1_0_05_UpToDateTimeout(),
                                new Point_1_0_06_Deploy_And_Scan_Credentials(),
                                new Point_1_0_09_AddDefaultGroupsIds(),
                                new Point_1_0_11_GridUpdateStatusOnOffTime(),
                                new Point_1_0_12_PerformanceConfig(),
                                new Point_1_0_13_ScanEndConfig(),
                                new Point_1_0_14_LocalAsRemoteConfig(),
                                new Point_1_0_15_InstallDevVersion(),
                                new Point_1_0_16_DeleteDetectedScanObjects(),
                                new Point_1_0_17_AddCustomScanSettings(),
                                new Point_1_0_18_AddMailSecureSettings(),
                                new Point_1_0_19_AddDebugSettings(),
                                new Point_1_0_20_AddNewVersionTimeStamp(),
                                new Point_1_0_21_AddFilterConfig(),
                                new Point_1_0_22_AddExternalServerSettings(),
                                new Point_1_0_23_AddInstallerSyncPeriodSettings(),
                                new Point_1_0_24_AddLicenseUpdateConfig(),
                                new Point_1_0_25_AddEamDownloadFeedConfig(),
                                new Point_1_0_33_AddLordemexDownloadFeedConfig(),
                                new Point_1_0_29_AddReportFilters(),
                                new Point_1_0_35_AddAutomaticEmailConfig(),
                                new Point_1_0_37_ChangePasswordTimeoutConfig(),
                                new Point_1_0_38_0_RemoveDeleteDetectedObjectsConfig(),
                                new Point_1_0_39_AddMailTrustedCertsSettingsAndChangeSizeLogsDb(),
                                new Point_1_0_40_AddScannerSettings(),
                                new Point_1_0_41_AddEAMInstallerMSITypes(),
                                new Point_1_0_42_UseTSLInUpdateUrl(),
                                new Point_1_0_43_UseThrottler() } );
        }

        /// <summary>
        /// The steps of one database, from a new map.
        /// </summary>
        public static MigrationPoints GetMigrationPoints( DbName dbName )
        {
            // Each call builds a full map, creating every step object, then indexes it; an unknown
            // name throws KeyNotFoundException.
            return new MigrationMap()._map[dbName];
        }

        /// <summary>
        /// Wraps one array in a MigrationPoints for dbName, keeping its order.
        /// </summary>
        void AddMigrationPoints( DbName dbName, IEnumerable<MigrationPoint> points )
        {
            var pp = new MigrationPoints( dbName );
            foreach ( MigrationPoint point in points ) {
                // AddPoint throws ArgumentException when a step's version names another database,
                // so a misplaced step fails the whole construction.
                pp.AddPoint( point );
            }

            // Dictionary.Add throws on a second call with the same name, so each database can be
            // registered only once.
            _map.Add( dbName, pp );
        }

        public bool IsMigrationRequired( IDbManager dbManager )
        {
            // Runs Verify on the trailing steps against dbManager; the result is true when at
            // least one of them fails.
            return _map[dbManager.DbName].GetPointsToBeMigrated( dbManager ).Count > 0;
        }

        public void Migrate( IDbManager dbManager, IApplicationTools tools )
        {
            // Example: chain A, B, C, D, where B verifies and C and D do not. D is pushed, then C,
            // so the pops yield C then D and the steps run in chain order.
            Stack<MigrationPoint> points = _map[dbManager.DbName].GetPointsToBeMigrated( dbManager );

            // Tracks the last popped step; it stays null when nothing needed migrating, which
            // skips the version write.
            MigrationPoint lp = null;
            while ( points.Count > 0 ) {
                lp = points.Pop();
                // The info message is logged with the step's version before Apply runs.
                tools.LogInfo( Localization.MigrationMap.MigrationSuccess, lp.PointVersion );
                // An exception from Apply leaves this method at once: later steps are not applied
                // and no version is written.
                lp.Apply( dbManager );
            }

            if ( lp != null ) {
                // Only the newest applied step writes its version; in the example above that is D.
                // Earlier steps' versions are not stored separately.
                lp.WriteVersion( dbManager );
            }
        }

    }
}
