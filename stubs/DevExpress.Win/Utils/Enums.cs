// Stand-in for the DevExpress.Utils enumerations (DevExpress is served by no registry): the values the
// GUI sets on appearances, tooltips and layout items.
namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum GroupElementLocation { Default, BeforeText, AfterText }
    public enum ToolTipLocation { Default, BottomLeft, Right }
    public enum ToolTipType { Default, Standard, SuperTip }
}
