// Stand-in for a DevExpress.XtraLayout.Helpers layout helper (DevExpress is served by no registry): finds
// the rows of a group that only hidden items take, so that the group can close them up.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraLayout.Helpers
{
    internal static class HiddenRows
    {
        /// <summary>The vertical ranges (top, bottom) that only hidden items cover.</summary>
        public static List<KeyValuePair<int, int>> Collapsed(IList<BaseLayoutItem> items)
        {
            var rows = new List<KeyValuePair<int, int>>();
            foreach (var hidden in items)
            {
                if (hidden.IsVisible) continue;
                int top = hidden.Location.Y, bottom = top + hidden.Size.Height;
                var free = true;
                foreach (var item in items)
                    if (item.IsVisible && item.Location.Y < bottom && item.Location.Y + item.Size.Height > top) { free = false; break; }
                if (!free) continue;
                var overlaps = rows.FindIndex(r => r.Key < bottom && r.Value > top);
                if (overlaps < 0) rows.Add(new KeyValuePair<int, int>(top, bottom));
                else rows[overlaps] = new KeyValuePair<int, int>(Math.Min(top, rows[overlaps].Key), Math.Max(bottom, rows[overlaps].Value));
            }
            return rows;
        }
    }
}
