/*
 * Button that runs AcquireCommand of its data context, the same command the layer group menu
 * binds.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.Views
{
    public class TileSetArrayAcquireButton : Button
    {
        public TileSetArrayAcquireButton()
        {
            Content = "Acquire array";
            SetBinding(CommandProperty, "AcquireCommand");
        }
    }
}
