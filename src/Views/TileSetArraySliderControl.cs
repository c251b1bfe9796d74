/*
 * Slider from 1 to the frame count that reads and sets FrameNumber; snapping to ticks keeps its
 * value on whole numbers.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.Views
{
    public class TileSetArraySliderControl : Slider
    {
        public TileSetArraySliderControl()
        {
            Minimum = 1;
            IsSnapToTickEnabled = true;
            SetBinding(MaximumProperty, "Frames.Count");
            SetBinding(ValueProperty, "FrameNumber");
        }
    }
}
