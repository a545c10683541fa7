namespace BranoMex.SqlQuery.Statements
{
    /// <summary>
    /// Represents the different types of a 'Table Element' for a 'Create Table' statement
    /// </summary>
    public enum TableElementType
    {
        /// <summary>
        /// Alter statements copy only Column elements between tables.
        /// </summary>
        Column, Constraint
    }
}
