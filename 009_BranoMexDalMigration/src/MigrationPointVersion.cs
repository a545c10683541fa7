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
            return string.Format("{0}:[{1} - {2}]", DbName, Name, GetLatestNumber());
        }

        public string GetLatestNumber()
        {
            // Numbers are compared as strings, so "10.0" sorts before "9.0"; throws when the array
            // is empty.
            return Numbers.OrderByDescending(j => j).First();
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
