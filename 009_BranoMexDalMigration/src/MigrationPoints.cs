/*
 * Holds the migration points of one database in the order they were added. It finds which trailing
 * points still need applying by verifying them from the newest backwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;

namespace BranoMex.Dal.Migration
{
    public sealed class MigrationPoints
    {
        private readonly List<MigrationPoint> _points;
        private readonly DbName _dbName;

        public MigrationPoints(DbName dbName)
        {
            _points = new List<MigrationPoint>();
            _dbName = dbName;
        }

        public void AddPoint(MigrationPoint point)
        {
            // Points for another database are rejected, so every stored point belongs to this
            // list's database.
            if (point.PointVersion.DbName != _dbName)
            {
                throw new ArgumentException();
            }
            _points.Add(point);
        }

        public Stack<MigrationPoint> GetPointsToBeMigrated(IDbManager dbManager)
        {
            var stack = new Stack<MigrationPoint>();
            // Walks from the last point down, pushing each point that fails Verify and stopping at
            // the first one that passes. With A, B, C where C and B fail and A passes, the stack
            // pops B then C, oldest first.
            for (int i = _points.Count; --i >= 0 && !_points[i].Verify(dbManager); stack.Push(_points[i]))
            {
            }
            return stack;
        }

        public MigrationPoint LatestPoint
        {
            // Last throws when no point has been added.
            get { return _points.Last(); }
        }
    }
}
