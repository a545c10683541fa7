/*
 * Two-state choice: Inherited 0, which is also the default value, or Custom 1.
 */
namespace BranoMex.Entities.Db.System
{
    public enum PolicyDefinition
    {
        Inherited,
        Custom
    }
}
