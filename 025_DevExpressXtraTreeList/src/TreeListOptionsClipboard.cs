/*
 * Holds tree-list clipboard settings on top of the shared export clipboard options as two
 * three-state DefaultBoolean switches that both start at Default. Assign copies them from another
 * instance after the base options are copied.
 */
namespace DevExpress.XtraTreeList {
    using System.Windows.Forms;
    using DevExpress.Utils.Controls;
    using System.ComponentModel;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraTreeList.ViewInfo;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.Utils;
    using DevExpress.Utils.Serializing;
    using DevExpress.XtraPrinting;

    public class TreeListOptionsClipboard : DevExpress.Export.ClipboardOptions {
        private DefaultBoolean allowCopy;
        private DefaultBoolean copyNodeHierarchy;
        public TreeListOptionsClipboard(bool allowFormattedMode = true)
            : base(allowFormattedMode) {
            this.allowCopy = DefaultBoolean.Default;
            this.copyNodeHierarchy = DefaultBoolean.Default;
        }
        [DefaultValue(DefaultBoolean.Default)]
        [XtraSerializableProperty]
        [DevExpressXtraTreeListLocalizedDescription("TreeListOptionsClipboardAllowCopy")]
        public virtual DefaultBoolean AllowCopy {
            get { return allowCopy; }
            // Writes of the current value return early, and the setter stores the new value
            // without raising any change notification.
            set {
                if(AllowCopy == value) return;
                allowCopy = value;
            }
        }
        [DefaultValue(DefaultBoolean.Default)]
        [XtraSerializableProperty]
        [DevExpressXtraTreeListLocalizedDescription("TreeListOptionsClipboardCopyNodeHierarchy")]
        public virtual DefaultBoolean CopyNodeHierarchy {
            get { return copyNodeHierarchy; }
            set {
                if(CopyNodeHierarchy == value) return;
                copyNodeHierarchy = value;
            }
        }
        /// <summary>
        /// Base settings are always copied first, but the switches are copied only when the source
        /// is a TreeListOptionsClipboard.
        /// </summary>
        public override void Assign(BaseOptions options) {
            base.Assign(options);
            TreeListOptionsClipboard opt = options as TreeListOptionsClipboard;
            if(opt == null) return;
            copyNodeHierarchy = opt.CopyNodeHierarchy;
            allowCopy = opt.AllowCopy;
        }
    }
}
