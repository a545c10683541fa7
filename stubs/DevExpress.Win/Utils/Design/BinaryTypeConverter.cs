// Stand-in for DevExpress.Utils.Design.BinaryTypeConverter (DevExpress is served by no registry): the
// type converter 025 names for its serializable filter info; the default conversions apply.
using System.ComponentModel;

namespace DevExpress.Utils.Design
{
    public class BinaryTypeConverter : TypeConverter
    {
    }
}
