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
        NVarChar,
        VarChar,
        BigInt,
        DateTime,
        Boolean,

        // The same types under the names the migrations use.
        Int = Integer,
        Int32 = Integer,
        String = NVarChar,
        NString = NVarChar,
        Int64 = BigInt,
        Long = BigInt,
        Bool = Boolean
    }
}
