/*
 * Renders a Statements collection to SQL text with the SQLite builder and runs it as one command
 * on the manager's connection. Any failure is rethrown as MigrationPointScriptError carrying the
 * rendered text.
 */
using System;
using System.Text;
using BranoMex.Contracts.Dal;
using BranoMex.SqlQuery.Statements;
using BranoMex.SqlQuery.SqlBuilder;

namespace BranoMex.Dal.DbVersions
{
    public static class SqlScriptExecutor
    {

        public static void ExecuteScript( this IDbManager dbManager, Statements statements )
        {
            var stringBuilder = new StringBuilder();
            new SQLiteSqlBuilder().Transform( statements, stringBuilder );

            var command = dbManager.Connection.CreateCommand();
            command.CommandText = stringBuilder.ToString();
            try {
                command.ExecuteNonQuery();
            }
            catch ( Exception e ) {
                throw new MigrationPointScriptError( stringBuilder, e );
            }
                
        }

    }
}
