/*
 * A grid find panel with its buttons hidden. After the designer initialization, the constructor
 * sets the close, clear and find button layout items to LayoutVisibility.Never. Those layout items
 * come from the base FindControl, so InitializeComponent only adjusts skin indents,
 * text-to-control distance and scaling, all inside BeginInit/EndInit pairs.
 */
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Base;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using DevExpress.LookAndFeel;
using DevExpress.XtraLayout.Utils;

namespace FenlaVio.Controls.GridControlFolder
{
    public class CustomFindPanel : FindControl
    {
        private IContainer components = null;
        public CustomFindPanel(CustomGridView _view, object properties) : base(_view, properties)
        {
            InitializeComponent();
            CustomizeControl();
        }

        void CustomizeControl() {
            CustomizeButtons();
        }

        void CustomizeButtons() {
            lciCloseButton.Visibility = LayoutVisibility.Never;
            lciClearButton.Visibility = LayoutVisibility.Never;
            lciFindButton.Visibility = LayoutVisibility.Never;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.lciCloseButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lciFindButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClearButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGroupMain)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.OptionsView.UseSkinIndents = false;
            // 
            // lcGroupMain
            // 
            this.lcGroupMain.OptionsItemText.TextToControlDistance = 5;
            // 
            // CustomFindPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "CustomFindPanel";
            ((System.ComponentModel.ISupportInitialize)(this.lciCloseButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lciFindButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClearButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGroupMain)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
