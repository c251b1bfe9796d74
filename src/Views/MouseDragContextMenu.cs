/*
 * Context menu with one item bound to the AddFrameCommand of the data context, which the item
 * inherits from the menu.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.Views
{
    public class MouseDragContextMenu : ContextMenu
    {
        public MouseDragContextMenu()
        {
            var addFrameItem = new MenuItem { Header = "Add array frame" };
            addFrameItem.SetBinding(MenuItem.CommandProperty, "AddFrameCommand");
            Items.Add(addFrameItem);
        }
    }
}
