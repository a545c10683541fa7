namespace BranoMex.SqlQuery.Statements
{
    /// <summary>
    /// Represents a list of supported SqlQuery Statements
    /// </summary>
    public enum TableStatementType
    {
        /// <summary>
        /// The kinds of table statement this library can build.
        /// </summary>
        Create,
        Drop,
        Alter,
        Empty
    }
}
