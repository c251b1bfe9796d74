/*
 * Check box that edits the Acquire flag of the selected frame's parameters; while Parameters is
 * null, the path gives no value.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.Views
{
    public class FrameControl : CheckBox
    {
        public FrameControl()
        {
            Content = "Acquire this frame";
            SetBinding(IsCheckedProperty, "Parameters.Acquire");
        }
    }
}
