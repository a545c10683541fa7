/*
 * Holds four switches for the tree list's menus: whether the column and footer menus are enabled,
 * and whether the auto filter row and conditional formatting items are shown. Each setter returns
 * early on an unchanged value, otherwise writes the field and reports the new value through
 * BooleanChanged under a name taken from the matching constant. Assign copies all four fields from
 * another TreeListOptionsMenu between BeginUpdate and EndUpdate.
 */
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraTreeList.Localization;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Serializing;
namespace DevExpress.XtraTreeList {
	public class TreeListOptionsMenu : BaseTreeListOptions {
		/// <summary>
		/// These strings are the names passed to BooleanChanged; being protected internal, they let
		/// subclasses and code in this assembly tell which menu property a reported change belongs
		/// to.
		/// </summary>
		protected internal const string EnableColumnMenuName = "EnableColumnMenu";
		protected internal const string EnableFooterMenuName = "EnableFooterMenu";
		protected internal const string ShowAutoFilterRowItemName = "ShowAutoFilterRowItem";
		protected internal const string ShowConditionalFormattingItemName = "ShowConditionalFormattingItem";
		bool enableColumnMenu, enableFooterMenu, showAutoFilterRowItem, showConditionalFormattingItem;
		public TreeListOptionsMenu() {
			// Column and footer menus and the auto filter row item start enabled and the
			// conditional formatting item starts hidden, matching the DefaultValue attributes
			// below.
			this.enableColumnMenu = this.enableFooterMenu = true;
			this.showAutoFilterRowItem = true;
			this.showConditionalFormattingItem = false;
		}
		[DefaultValue(true), XtraSerializableProperty, DevExpressXtraTreeListLocalizedDescription("TreeListOptionsMenuEnableColumnMenu")]
		public virtual bool EnableColumnMenu {
			get { return enableColumnMenu; }
			set {
				// Assigning the value already held returns here, so BooleanChanged is called only
				// on a real change; the property is virtual, so an override may not keep this
				// check.
				if(EnableColumnMenu == value)
					return;
				this.enableColumnMenu = value;
				BooleanChanged(EnableColumnMenuName, EnableColumnMenu);
			}
		}
		[DefaultValue(true), XtraSerializableProperty, DevExpressXtraTreeListLocalizedDescription("TreeListOptionsMenuEnableFooterMenu")]
		public virtual bool EnableFooterMenu {
			get { return enableFooterMenu; }
			set {
				if(EnableFooterMenu == value)
					return;
				this.enableFooterMenu = value;
				BooleanChanged(EnableFooterMenuName, EnableFooterMenu);
			}
		}
		[DefaultValue(true), XtraSerializableProperty, DevExpressXtraTreeListLocalizedDescription("TreeListOptionsMenuShowAutoFilterRowItem")]
		public virtual bool ShowAutoFilterRowItem {
			get { return showAutoFilterRowItem; }
			set {
				if(ShowAutoFilterRowItem == value)
					return;
				this.showAutoFilterRowItem = value;
				BooleanChanged(ShowAutoFilterRowItemName, ShowAutoFilterRowItem);
			}
		}
		[DefaultValue(false), XtraSerializableProperty, DevExpressXtraTreeListLocalizedDescription("TreeListOptionsMenuShowConditionalFormattingItem")]
		public virtual bool ShowConditionalFormattingItem {
			get { return showConditionalFormattingItem; }
			set {
				if(ShowConditionalFormattingItem == value)
					return;
				this.showConditionalFormattingItem = value;
				BooleanChanged(ShowConditionalFormattingItemName, ShowConditionalFormattingItem);
			}
		}
		public override void Assign(BaseOptions options) {
			// EndUpdate sits in finally, so it is paired with this call even when the cast fails
			// and the method returns early, or when base.Assign throws.
			BeginUpdate();
			try {
				base.Assign(options);
				TreeListOptionsMenu tOptions = options as TreeListOptionsMenu;
				if(tOptions == null) return;
				// Fields are written directly rather than through the setters, so no
				// BooleanChanged call is made per property during the copy.
				this.enableColumnMenu = tOptions.EnableColumnMenu;
				this.enableFooterMenu = tOptions.EnableFooterMenu;
				this.showAutoFilterRowItem = tOptions.ShowAutoFilterRowItem;
				this.showConditionalFormattingItem = tOptions.ShowConditionalFormattingItem;
			}
			finally { EndUpdate(); }
		}
	}
}
