namespace BranoMex.SqlQuery.Statements
{
    /// <summary>
    /// Represents a list of possible column types
    /// </summary>
    public enum ColumnType
    {
        /// <summary>
        /// Text is the one type whose alter defaults are quoted by the SQLite builder.
        /// </summary>
        Integer,
        Text,
        NVarChar
    }
}
