using System.Windows.Forms;
using System.Drawing;

namespace FenlaVio
{
    /// <summary>
    /// This interface has basic properties for controlling the work of the form.
    /// </summary>
    public interface IControlBoxForm
    {
        /// <summary>
        /// Gets or sets the window states.
        /// </summary>
        FormWindowState WindowState { get; set; }

        /// <summary>
        /// Gets a close button of a form.
        /// </summary>
        Panel CloseButton { get; }

        /// <summary>
        /// Gets a minimize button of a form.
        /// </summary>
        Panel MinimizeButton { get; }

        /// <summary>
        /// Gets a maximize button of a form.
        /// </summary>
        Panel MaximizeButton { get; }

        /// <summary>
        /// Gets or sets a value that indicates the resizable.
        /// </summary>
        bool IsResizable { get; set; }

        /// <summary>
        /// Gets a value that indicates the mirror form.
        /// </summary>
        bool IsMirrored { get; }

        /// <summary>
        /// Gets a leftborder Rectangle
        /// </summary>
        Rectangle LeftBorder { get; }

        /// <summary>
        /// Gets a rightborder form
        /// </summary>
        Rectangle RightBorder { get; }

        /// <summary>
        /// Gets a topborder for the form
        /// </summary>
        Rectangle TopBorder { get; }

        /// <summary>
        /// Gets a bottomborder for the form
        /// </summary>
        Rectangle BottomBorder { get; }

        /// <summary>
        /// Gets a form's client area size
        /// </summary>
        Size ClientSize { get; }

        /// <summary>
        /// Gets a point position.
        /// </summary>
        Point PointToClient(Point point);

    }
}
