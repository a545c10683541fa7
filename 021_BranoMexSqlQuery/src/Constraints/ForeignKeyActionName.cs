/*
 * Names the two events a foreign key action can respond to.
 */
namespace BranoMex.SqlQuery.Constraints
{
    public enum ForeignKeyActionName
    {
        OnDelete, OnUpdate
    }
}
