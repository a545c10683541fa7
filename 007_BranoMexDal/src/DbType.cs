/*
 * Database engines the data layer can tell apart, with an Unknown member.
 */
namespace BranoMex.Dal
{
    public enum DbType
    {
        MSSQL,
        MySQL,
        SQLite,
        Unknown
    }
}
