// Stand-in for DevExpress.Utils.Extensions (DevExpress is served by no registry): control helpers the
// appearances use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Extensions
{
    internal static class ControlExtensions
    {
        /// <summary>Sets a back colour; a control that takes no transparent colour gets it opaque.</summary>
        public static void SetBackColor(this Control control, Color color)
        {
            try { control.BackColor = color; }
            catch (ArgumentException) { control.BackColor = Color.FromArgb(255, color); }
        }
    }
}
