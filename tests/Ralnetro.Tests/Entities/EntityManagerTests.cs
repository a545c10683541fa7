/*
 * Checks that EntityManager's per-type look-ups return the table name, database and table id each
 * entity class declares, and that asking about a type it never registered throws.
 */
using BranoMex.Entities;
using BranoMex.Entities.Db;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.Log;
using BranoMex.Entities.Db.System;
using Xunit;

namespace Ralnetro.Tests.Entities
{
    public class EntityManagerTests
    {
        /// <summary>
        /// The registry reads every registered type's TableName and TableDbName attributes (the
        /// database from the base entity class) and its Reference/PrimaryKey links on first use.
        /// </summary>
        [Fact]
        public void TableNameAndDatabaseComeFromTheEntityAttributes()
        {
            Assert.Equal("ApplicationConfig", EntityManager.GetTableName(typeof(ApplicationConfigEntry)));
            Assert.Equal(DbName.Config, EntityManager.GetDbName(typeof(ApplicationConfigEntry)));
            Assert.Equal(49, EntityManager.GetTableId(typeof(ApplicationConfigEntry)));

            Assert.Equal("ForensicsLog", EntityManager.GetTableName(typeof(ForensicsLog)));
            Assert.Equal(DbName.Logs, EntityManager.GetDbName(typeof(ForensicsLog)));

            Assert.Equal(DbName.System, EntityManager.GetDbName(typeof(Computer)));
            // The type-based look-up must agree with the id an instance reports, so the two ways
            // of getting a table id can't drift apart.
            Assert.Equal(new Computer().GetTableId(), EntityManager.GetTableId(typeof(Computer)));
        }

        [Fact]
        public void UnregisteredTypeIsRejected()
        {
            // string is not an entity, so the look-up throws KeyNotFoundException instead of
            // returning a default name.
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => EntityManager.GetTableName(typeof(string)));
        }
    }
}
