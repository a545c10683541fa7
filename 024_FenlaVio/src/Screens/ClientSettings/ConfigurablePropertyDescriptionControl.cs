/*
 * Paints the description panel of a DevExpress vertical property grid. Each paint first sets up
 * the view info if it has no bounds yet, then draws the panel. If a non-category row is focused,
 * it optionally draws that row's caption and then the row's description below it. OnPaint stores
 * the description text and whether that text overflows its area, and GetObjectInfo reads both to
 * decide whether a tooltip is shown.
 */
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;

namespace FenlaVio.Screens.ClientSettings
{
	class ConfigurablePropertyDescriptionControl : PropertyDescriptionControl
	{
		/// <summary>
		/// Gets or sets the value indicating whether a caption shall be shown
		/// </summary>
		[
		System.ComponentModel.Description("Whether caption shall be showed"),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Category("Appearance"),
		System.ComponentModel.DefaultValue(false)
		]
		public bool ShowCaption { get; set; }

        private bool CanShowHint { get; set; }

        private string ToolTip { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			this.UpdateViewInfo();

			using (GraphicsCache cache = new GraphicsCache(e))
			{
				ObjectPainter.DrawObject(cache, this.Painter, this.ViewInfo);

				if (this.PropertyGrid?.FocusedRow != null && this.PropertyGrid.SelectedObject != null && (!(this.PropertyGrid.FocusedRow is CategoryRow)))
				{
					var bounds = this.ClientRectangle;
					// Leaves an 8-pixel margin on every side, so a 200x100 client area gives a
					// 184x84 drawing area.
					bounds.Inflate(-8, -8);

                    var name = this.PropertyGrid.FocusedRow.Properties.Caption;
                    var captionSize = new Size();

                    if (this.ShowCaption)
                    {
                        captionSize = this.CaptionAppearance.CalcTextSizeInt(cache, name, bounds.Width);
                        var captionRectangle = new Rectangle(bounds.Location, new Size(bounds.Width, captionSize.Height));

                        this.CaptionAppearance.DrawString(cache, name, captionRectangle);
                    }

					var description = this.GetPropertyDescription(this.PropertyGrid.FocusedRow);
                    this.ToolTip = description;

                    if (string.IsNullOrEmpty(description))
						return;

					var descriptionRectangle = bounds;
                    // captionSize stays zero when the caption is hidden, so the description then
                    // starts at the top of the drawing area.
                    descriptionRectangle.Y += captionSize.Height;
                    descriptionRectangle.Height -= captionSize.Height;

                    if (ShowCaption)
                    {
                        // Adds an 8-pixel gap between the caption and the description, only when a
                        // caption was drawn.
                        descriptionRectangle.Y += 8;
                        descriptionRectangle.Height -= 8;
                    }

                    var descriptionSize = this.DescriptionAppearance.CalcTextSizeInt(cache, description, descriptionRectangle.Width);
                    // A hint is allowed when the text is taller than its area or at least as wide;
                    // text measured 184 wide in a 184-wide area counts.
                    this.CanShowHint = (descriptionRectangle.Height < descriptionSize.Height) || !(descriptionRectangle.Width > descriptionSize.Width);

					this.DescriptionAppearance.DrawString(cache, description, descriptionRectangle);
                }
			}
		}

		private void UpdateViewInfo()
		{
			// Runs once, because the bounds assigned below make later calls return here.
			if (this.ViewInfo.Bounds != Rectangle.Empty)
				return;

			AppearanceHelper.Combine(this.PanelAppearance, new AppearanceObject[] { this.Appearance.Panel }, this.DefaultAppearance);

			this.ViewInfo.SetAppearance(this.PanelAppearance);
			this.ViewInfo.Bounds = this.ClientBoundsRect;
			this.ViewInfo.BorderStyle = this.BorderStyle;
			// The grid's own caption is turned off because OnPaint draws the focused row's caption
			// itself.
			this.ViewInfo.ShowCaption = false;
			this.ViewInfo.ShowCaptionImage = false;

			this.Painter.CalcObjectBounds(this.ViewInfo);

			this.SetCaptionDefaults();
			this.SetDescriptionDefaults();
		}

        protected override ToolTipControlInfo GetObjectInfo(Point point)
        {
            // Returning null means no tooltip is shown for this point.
            if (this.ShowHint && this.CanShowHint)
            {
                return new ToolTipControlInfo(this.ViewInfo, this.ToolTip);
            }

            return null;
        }
	}
}
