/*
 * Identifies a migration step by its database, its name and one or more dot-separated version
 * numbers. The highest of those numbers, chosen by a part-by-part comparison, is the value a
 * migration point writes to and checks against its version table.
 */
using System.Collections.Generic;
using System.Linq;
using BranoMex.Entities;

namespace BranoMex.Dal.Migration
{
    public sealed class MigrationPointVersion
    {
        private readonly DbName _dbName;
        private readonly string[] _numbers;
        private readonly string _name;

        public MigrationPointVersion(DbName dbName, string number, string name)
            : this(dbName, new[] {number}, name)
        {
        }

        public MigrationPointVersion(DbName dbName, string[] numbers, string name)
        {
            _dbName = dbName;
            _numbers = numbers;
            _name = name;
        }

        public override string ToString()
        {
            // Formats as DbName:[Name - latest]; for example, a point named Init with numbers 1.0
            // and 1.2 shows "Init - 1.2" inside the brackets.
            return string.Format("{0}:[{1} - {2}]", DbName, Name, GetLatestNumber());
        }

        /// <summary>
        /// On a tie the earlier number is kept, because the aggregate keeps its accumulator
        /// whenever the comparison is zero or more.
        /// </summary>
        public string GetLatestNumber()
        {
            // Numbers are compared part by part, numerically where possible; throws when the array
            // is empty.
            return Numbers.Aggregate((a, b) => CompareNumbers(a, b) >= 0 ? a : b);
        }

        /// <summary>
        /// Compares the shared parts from left to right, so "1.10" beats "1.9" because 10 &gt; 9.
        /// When all shared parts match, the string with more parts is greater, so "1.2.0" beats
        /// "1.2".
        /// </summary>
        private static int CompareNumbers(string x, string y)
        {
            var xs = x.Split('.');
            var ys = y.Split('.');
            for (var i = 0; i < xs.Length && i < ys.Length; i++)
            {
                long a, b;
                // The comparison is numeric only when both parts parse as long. Otherwise the two
                // parts go through the culture-sensitive string.Compare.
                var c = long.TryParse(xs[i], out a) && long.TryParse(ys[i], out b)
                    ? a.CompareTo(b)
                    : string.Compare(xs[i], ys[i]);
                if (c != 0)
                {
                    return c;
                }
            }
            return xs.Length.CompareTo(ys.Length);
        }

        public DbName DbName
        {
            get { return _dbName; }
        }

        private IEnumerable<string> Numbers
        {
            get { return _numbers; }
        }

        public string Name
        {
            get { return _name; }
        }
    }
}
