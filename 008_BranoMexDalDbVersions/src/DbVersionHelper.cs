/*
 * Reads and writes the one-row version table of a database through BLToolkit. WriteVersion
 * replaces the table's contents with a step's name and latest number. CheckDbVersion reports
 * whether any stored row is at or above a step's latest number.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BLToolkit.Data.Linq;

namespace BranoMex.Dal.DbVersions
{
    public static class DBVersionHelper
    {
        public static void WriteVersion<T>( this IDbManager dbManager, MigrationPointVersion pointVersion )
            where T : DbVersionEntity, new()
        {
            Table<T> versionTable = dbManager.GetTable<T>();
            // Clearing every row first leaves the inserted row as the only one in the table.
            versionTable.Delete();
            versionTable.Insert( () => new T {
                Name = pointVersion.Name,
                Value = pointVersion.GetLatestNumber()
            } );
        }

        public static bool CheckDbVersion<T>( this IDbManager dbManager, MigrationPointVersion pointVersion ) 
            where T : DbVersionEntity
        {
            var version = new Version( pointVersion.GetLatestNumber() );
            Func<T, bool> versionPredicate =
                item => version.CompareTo( new Version( item.Value ) ) <= 0;

            // Any exception counts as not reached, whether it comes from reading the table or from
            // parsing a stored Value as a Version.
            try {
                return dbManager.GetTable<T>().ToList().Any( versionPredicate );
            }
            catch {
                return false;
            }
        }

    }
}
