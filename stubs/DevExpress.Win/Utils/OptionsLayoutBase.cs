// Stand-in for DevExpress.Utils.OptionsLayoutBase (DevExpress is served by no registry): the base of the
// options that say what a saved layout keeps (025's OptionsLayoutTreeList).
using DevExpress.Utils.Controls;

namespace DevExpress.Utils
{
    public class OptionsLayoutBase : BaseOptions
    {
    }
}
