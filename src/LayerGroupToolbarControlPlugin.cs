/*
 * Adapter that puts a WPF control in the layer-group toolbar. The constructor sets both properties
 * once, and CanServe admits a group only when its PluginGuid equals the stored GUID.
 */
using Rendario.Applications.Perseus.Plugin.Interfaces;
using System;
using System.Windows.Controls;
using Rendario.Applications.Perseus.Plugin.ArrayTomo.Views;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.Plugin
{
    public class LayerGroupToolbarControlPlugin : ILayerGroupToolbarControl
    {
        #region IControl Implementation


        public Guid PluginGuid { get; private set; }

        public Control Control { get; private set; }

        #endregion

        public LayerGroupToolbarControlPlugin(Control control, Guid pluginGuid)
        {
            PluginGuid = pluginGuid;
            Control = control;
        }

        public bool CanServe(ILayerGroup item)
        {
            return item.PluginGuid == this.PluginGuid;
        }

      
    }
}
