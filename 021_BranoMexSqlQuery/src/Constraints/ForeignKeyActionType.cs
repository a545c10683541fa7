namespace BranoMex.SqlQuery.Constraints
{
    /// <summary>
    /// NO ACTION. 
    /// CASCADE. 
    /// You can find more detail and to find your custom action https://msdn.microsoft.com/en-us/library/ms174979%28v=sql.120%29.aspx 
    /// </summary>
    public enum ForeignKeyActionType
    {
        /// <summary>
        /// NoAction is the default for a new action, but ForeignKey sets both of its actions to
        /// Cascade.
        /// </summary>
        NoAction, Cascade
    }
}
