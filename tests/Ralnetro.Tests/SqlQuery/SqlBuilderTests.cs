using System.Text;
using BranoMex.SqlQuery.SqlBuilder;
using BranoMex.SqlQuery.Statements;
using Xunit;

namespace Ralnetro.Tests.SqlQuery
{
    public class SqlBuilderTests
    {
        [Fact]
        public void SQLiteBuilderWritesCreateAndDropStatements()
        {
            var statements = new Statements();
            statements.CreateTable("Computer")
                .AddIdentityColumn("Id")
                .AddColumn("Name", ColumnType.Text, true);
            statements.DropTable("Old");

            var buffer = new StringBuilder();
            new SQLiteSqlBuilder().Transform(statements, buffer);
            var sql = buffer.ToString();

            Assert.Contains("CREATE TABLE [Computer]", sql);
            // Exact text, including the double space between the type and NOT NULL.
            Assert.Contains("[Id] [integer]  NOT NULL PRIMARY KEY AUTOINCREMENT", sql);
            // The column created with true must end right after its type with no NOT NULL; the
            // newline pins that nothing follows the type.
            Assert.Contains("[Name] [text] " + System.Environment.NewLine, sql);
            Assert.Contains("DROP TABLE IF EXISTS [Old];", sql);
        }
    }
}
