/*
 * List box of the data context's Frames, showing each frame by its Name.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.Views
{
    public class FrameCollectionControl : ListBox
    {
        public FrameCollectionControl()
        {
            DisplayMemberPath = "Name";
            SetBinding(ItemsSourceProperty, "Frames");
        }
    }
}
