/*
 * Context menu with one item that runs the data context's AcquireCommand; the item inherits the
 * menu's data context, so the binding resolves against it.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.Views
{
    public class LayerTreeLayerGroupContextMenu : ContextMenu
    {
        public LayerTreeLayerGroupContextMenu()
        {
            var acquireItem = new MenuItem { Header = "Acquire array" };
            acquireItem.SetBinding(MenuItem.CommandProperty, "AcquireCommand");
            Items.Add(acquireItem);
        }
    }
}
