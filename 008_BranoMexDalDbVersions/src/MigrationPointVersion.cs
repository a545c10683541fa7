/*
 * Identifies a migration step by database, display name and one or more version strings; the
 * highest of those strings is stored and compared as the step's version.
 */
using BranoMex.Entities;
using System.Collections.Generic;
using System.Linq;

namespace BranoMex.Dal.DbVersions
{
    public sealed class MigrationPointVersion
    {
        /// <summary>
        /// Holds the caller's array itself. An empty array makes GetLatestNumber throw at First,
        /// and so does a string that System.Version cannot parse.
        /// </summary>
        readonly string[] _numbers;

        public DbName DbName { get; private set; }

        IEnumerable<string> Numbers
        {
            get { return _numbers; }
        }

        public string Name { get; private set; }

        public MigrationPointVersion( DbName dbName, string number, string name )
            : this( dbName, new[] { number }, name )
        {
        }

        public MigrationPointVersion( DbName dbName, string[] numbers, string name )
        {
            DbName = dbName;
            _numbers = numbers;
            Name = name;
        }

        public override string ToString()
        {
            return string.Format( "{0}:[{1} - {2}]",
                                  DbName,
                                  Name,
                                  GetLatestNumber() );
        }

        /// <summary>
        /// Picks the highest number by numeric parts, as CheckDbVersion compares them. With "1.0.9"
        /// and "1.0.10" this returns "1.0.10".
        /// </summary>
        public string GetLatestNumber()
        {
            // global:: is needed because, inside BranoMex.Dal.DbVersions, the name System resolves
            // to the sibling System namespace.
            return Numbers.OrderByDescending( c => new global::System.Version( c ) ).First();
        }

    }
}
