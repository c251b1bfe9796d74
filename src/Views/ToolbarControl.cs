/*
 * Tool bar whose controls are appended in the order of the calls.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.Views
{
    public class ToolbarControl : ToolBar
    {
        public void AddControls(Control control)
        {
            Items.Add(control);
        }
    }
}
