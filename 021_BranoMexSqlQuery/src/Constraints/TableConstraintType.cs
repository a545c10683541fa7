namespace BranoMex.SqlQuery.Constraints
{
    /// <summary>
    /// Represents the different types of table-constraints supported by the SqlQuery-Library
    /// </summary>
    public enum TableConstraintType
    {
        /// <summary>
        /// Fixed by each constraint subclass through its constructor.
        /// </summary>
        PrimaryKey, ForeignKey, Unique
    }
}
