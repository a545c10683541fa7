namespace BranoMex.SqlQuery.Statements
{
    /// <summary>
    /// Represents a list of possible column types
    /// </summary>
    public enum ColumnType
    {
        /// <summary>
        /// The SQLite builder quotes the alter defaults of text, and the given ones of the other
        /// character and date types.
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
