// Stand-in for DevExpress.Data.Filtering.CriteriaOperator (DevExpress is served by no registry): the base
// of filter expressions that 025's filtering provider hands around.
namespace DevExpress.Data.Filtering
{
    public abstract class CriteriaOperator
    {
    }
}
