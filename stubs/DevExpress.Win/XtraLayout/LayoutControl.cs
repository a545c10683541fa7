// Stand-in for DevExpress.XtraLayout.LayoutControl (DevExpress is served by no registry): a container that
// places the controls of its Root group's items by each item's Location and Size, draws their
// captions, and gives its Appearance.Control to the controls that name it as StyleController.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout
{
    public class LayoutControl : ContainerControl, IStyleController, ISupportInitialize
    {
        LayoutControlGroup root;
        int initCount;
        bool arranging;

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            Appearance = new LayoutAppearanceCollection();
            Appearance.Control.Changed += (s, e) => PropertiesChanged?.Invoke(this, EventArgs.Empty);
            Root = new LayoutControlGroup { Name = "Root", TextVisible = false };
        }

        public LayoutControlGroup Root
        {
            get => root;
            set
            {
                root = value;
                if (root != null) root.Owner = this;
                RequestLayout();
            }
        }

        public LayoutAppearanceCollection Appearance { get; }
        /// <summary>
        /// Nothing in this class reads this value, while in DevExpress it lets the user customize
        /// the layout at run time.
        /// </summary>
        public bool AllowCustomization { get; set; } = true;
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsView OptionsView { get; } = new OptionsView();

        /// <summary>Every item of every group, groups included.</summary>
        public IEnumerable<BaseLayoutItem> Items
        {
            get
            {
                var result = new List<BaseLayoutItem>();
                if (root != null) Collect(root, result);
                return result;
            }
        }

        static void Collect(LayoutGroup group, List<BaseLayoutItem> result)
        {
            result.Add(group);
            foreach (var item in group.Items)
            {
                if (item is LayoutGroup child) Collect(child, result);
                else result.Add(item);
            }
        }

        AppearanceObject IStyleController.Appearance => Appearance.Control;
        public event EventHandler PropertiesChanged;

        internal void RequestLayout()
        {
            if (initCount == 0 && !arranging) PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (root == null || initCount > 0 || arranging) return;
            arranging = true;
            try
            {
                root.Owner = this;
                root.Arrange(ClientRectangle);
            }
            finally { arranging = false; }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            root?.Paint(e.Graphics, Font, ForeColor);
        }

        void ISupportInitialize.BeginInit() => initCount++;

        void ISupportInitialize.EndInit()
        {
            if (initCount > 0 && --initCount == 0) PerformLayout();
        }
    }

    public class LayoutAppearanceCollection
    {
        /// <summary>The appearance of the controls whose StyleController is the layout control.</summary>
        public AppearanceObject Control { get; } = new AppearanceObject();
    }

    public class OptionsCustomizationForm
    {
        /// <summary>Where the customization form opened at design time.</summary>
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class OptionsView
    {
        public bool UseSkinIndents { get; set; }
    }
}
