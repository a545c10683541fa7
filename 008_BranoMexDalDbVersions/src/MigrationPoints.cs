/*
 * Ordered chain of steps for one database that works out which trailing steps still need running.
 */
using System;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using System.Collections.Generic;

namespace BranoMex.Dal.DbVersions
{
    public sealed class MigrationPoints
    {
        readonly List<MigrationPoint> _points;
        readonly DbName _dbName;

        public MigrationPoints( DbName dbName )
        {
            _points = new List<MigrationPoint>();
            _dbName = dbName;
        }

        public void AddPoint( MigrationPoint point )
        {
            if ( point.PointVersion.DbName != _dbName ) {
                throw new ArgumentException();
            }
            _points.Add( point );
        }

        public Stack<MigrationPoint> GetPointsToBeMigrated( IDbManager dbManager )
        {
            var points = new Stack<MigrationPoint>();
            // Walks back from the last step and stops at the first whose Verify passes. With steps
            // 0 to 4 and step 2 verified, 4 then 3 are pushed, leaving 3 on top. If none verify,
            // all are pushed; an empty chain gives an empty stack.
            for ( int i = _points.Count;
                --i >= 0 && !_points[i].Verify( dbManager ); ) {
                points.Push( _points[i] );
            }

            return points;
        }

    }
}
