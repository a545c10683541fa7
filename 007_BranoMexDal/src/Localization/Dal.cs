/*
 * Declares the data layer's localizable messages as static LocalString values. Each one is keyed
 * by its own field name through nameof, grouped under a section named after this class, and given
 * English default text. Placeholders such as {0} and {1} are composite-format slots filled by
 * whoever formats the message; in messages of the form Database [{0}], the slot holds the database
 * name.
 */
using BranoMex.Localization;

namespace BranoMex.Dal.Localization
{
    public static class Dal
    {
        /// <summary>
        /// Key follows the field name, so renaming the field also changes the key that translations
        /// are looked up by.
        /// </summary>
        public static readonly LocalString DatabaseHasNotBeenMigrated = new LocalString
        {
            Key = nameof(DatabaseHasNotBeenMigrated),
            DefaultValue = "Database [{0}] has not been migrated",
            Section = nameof(Dal)
        };

        /// <summary>
        /// {0} names the database whose connection failed.
        /// </summary>
        public static readonly LocalString ConnectionToDbFailed = new LocalString
        {
            Key = nameof(ConnectionToDbFailed),
            DefaultValue = "Connection to {0} database failed",
            Section = nameof(Dal)
        };

        /// <summary>
        /// The default text is the key itself and takes no arguments.
        /// </summary>
        public static readonly LocalString WrongConnectionString = new LocalString
        {
            Key = nameof(WrongConnectionString),
            DefaultValue = "WrongConnectionString",
            Section = nameof(Dal)
        };

        /// <summary>
        /// Takes no arguments; unlike SQLiteDbExpceted, it names no expected type.
        /// </summary>
        public static readonly LocalString WrongDbType = new LocalString
        {
            Key = nameof(WrongDbType),
            DefaultValue = "Wrong DB type",
            Section = nameof(Dal)
        };

        /// <summary>
        /// The key is the field name exactly as written, so the spelling of the field must stay as
        /// it is for existing translations to match.
        /// </summary>
        public static readonly LocalString SQLiteDbExpceted = new LocalString
        {
            Key = nameof(SQLiteDbExpceted),
            DefaultValue = "SQLite DB type expected",
            Section = nameof(Dal)
        };

        /// <summary>
        /// {0} names the database that was backed up.
        /// </summary>
        public static readonly LocalString DatabaseHasBeenBackedUp = new LocalString
        {
            Key = nameof(DatabaseHasBeenBackedUp),
            DefaultValue = "Database [{0}] has been backed up",
            Section = nameof(Dal)
        };

        /// <summary>
        /// {0} names the database; the text gives corruption as the reason the backup was canceled.
        /// </summary>
        public static readonly LocalString DatabaseBackUpHasBeenCancelled = new LocalString
        {
            Key = nameof(DatabaseBackUpHasBeenCancelled),
            DefaultValue = "Database [{0}] back up has been canceled due to database being corrupted",
            Section = nameof(Dal)
        };

        /// <summary>
        /// {0} names the restored database.
        /// </summary>
        public static readonly LocalString DatabaseHasBeenRestored = new LocalString
        {
            Key = nameof(DatabaseHasBeenRestored),
            DefaultValue = "Database [{0}] has been restored",
            Section = nameof(Dal)
        };

        /// <summary>
        /// {0} names the cleared database.
        /// </summary>
        public static readonly LocalString DbCleared = new LocalString
        {
            Key = nameof(DbCleared),
            DefaultValue = "Database [{0}] has been cleared",
            Section = nameof(Dal)
        };

        /// <summary>
        /// {0} names the database whose file was not found.
        /// </summary>
        public static readonly LocalString DatabaseFileHasNotBeenFound = new LocalString
        {
            Key = nameof(DatabaseFileHasNotBeenFound),
            DefaultValue = "Database [{0}]: db file has not been found",
            Section = nameof(Dal)
        };

        /// <summary>
        /// Singular form for one backup; {0} holds the error text.
        /// </summary>
        public static readonly LocalString BackupHasNotBeenDeleted = new LocalString
        {
            Key = nameof(BackupHasNotBeenDeleted),
            DefaultValue = "Backup has not been deleted due to error: {0}",
            Section = nameof(Dal)
        };

        /// <summary>
        /// Plural form for several backups; {0} again holds the error text.
        /// </summary>
        public static readonly LocalString BackupsHasNotBeenDeleted = new LocalString
        {
            Key = nameof(BackupsHasNotBeenDeleted),
            DefaultValue = "Backups have not been deleted due to error: {0}",
            Section = nameof(Dal)
        };

        /// <summary>
        /// {0} identifies the deleted backup.
        /// </summary>
        public static readonly LocalString BackupHasBeenDeleted = new LocalString
        {
            Key = nameof(BackupHasBeenDeleted),
            DefaultValue = "Backup {0} has been deleted",
            Section = nameof(Dal)
        };

        /// <summary>
        /// {0} identifies a backup that was deleted because its format was invalid.
        /// </summary>
        public static readonly LocalString InvalidBackupHasBeenDeleted = new LocalString
        {
            Key = nameof(InvalidBackupHasBeenDeleted),
            DefaultValue = "Backup {0} has invalid format and has been deleted",
            Section = nameof(Dal)
        };

        /// <summary>
        /// Joins two parts with a period and a space: "A" and "B" give "A. B".
        /// </summary>
        public static readonly LocalString SQLiteDbManagerExtensionError = new LocalString
        {
            Key = nameof(SQLiteDbManagerExtensionError),
            DefaultValue = "{0}. {1}",
            Section = nameof(Dal)
        };

        /// <summary>
        /// Takes no arguments; pairs with MaintenanceCompleted and MaintenanceFailed.
        /// </summary>
        public static readonly LocalString MaintenanceStarted = new LocalString
        {
            Key = nameof(MaintenanceStarted),
            DefaultValue = "DB maintenance started",
            Section = nameof(Dal)
        };

        public static readonly LocalString MaintenanceCompleted = new LocalString
        {
            Key = nameof(MaintenanceCompleted),
            DefaultValue = "DB maintenance completed",
            Section = nameof(Dal)
        };

        public static readonly LocalString MaintenanceFailed = new LocalString
        {
            Key = nameof(MaintenanceFailed),
            DefaultValue = "DB maintenance failed",
            Section = nameof(Dal)
        };

        /// <summary>
        /// Takes no arguments; pairs with DbBackupCompleted and DbBackupFailed.
        /// </summary>
        public static readonly LocalString DbBackupStarted = new LocalString
        {
            Key = nameof(DbBackupStarted),
            DefaultValue = "DB backup started",
            Section = nameof(Dal)
        };

        public static readonly LocalString DbBackupCompleted = new LocalString
        {
            Key = nameof(DbBackupCompleted),
            DefaultValue = "DB backup completed",
            Section = nameof(Dal)
        };

        public static readonly LocalString DbBackupFailed = new LocalString
        {
            Key = nameof(DbBackupFailed),
            DefaultValue = "DB backup failed",
            Section = nameof(Dal)
        };

        /// <summary>
        /// {0} names the database and {1} the source it will be loaded from.
        /// </summary>
        public static readonly LocalString ConnectionString = new LocalString
        {
            Key = nameof(ConnectionString),
            DefaultValue = "{0} db will be loaded from {1}",
            Section = nameof(Dal)
        };

        /// <summary>
        /// Takes no arguments; the text gives lack of free space as the cause.
        /// </summary>
        public static readonly LocalString DbShrinkFailed = new LocalString
        {
            Key = nameof(DbShrinkFailed),
            DefaultValue = "Shrink DB failed, not enough free space for operation",
            Section = nameof(Dal)
        };
    }
}
