/*
 * The user's filter tiles with the ids of the default and selected tile, marked serializable for
 * storage.
 */
using System;
using System.Collections.Generic;

namespace FenlaVio.Grid.FilterControlClasses.Model
{
    [Serializable]
    public class UserTiles
    {
        public List<FilterTile> Tiles { get; set; }
        public int? DefaultTileId { get; set; }
        public int? SelectedTileId { get; set; }
    }
}
