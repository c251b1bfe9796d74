/*
 * Array settings kept in the group layer data cache: the guid of the tile layer manager its tile
 * sets use.
 */
using System;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.Manager
{
    public class LayerGroupParameters
    {
        public Guid TileLayerManagerGuid { get; set; }
    }
}
