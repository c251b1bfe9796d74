/*
 * Fixed identifier the plugin stamps on the array groups and frames it creates.
 */
using System;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.Manager
{
    public static class PluginGuidHolder
    {
        public static readonly Guid Guid = new Guid("ce5f5d3c-c072-4d8b-82d4-4c363501e6bc");
    }
}
