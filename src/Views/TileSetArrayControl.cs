/*
 * Label that shows the frame count through a format string: three frames read "Frames in this
 * array: 3".
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.Views
{
    public class TileSetArrayControl : Label
    {
        public TileSetArrayControl()
        {
            ContentStringFormat = "Frames in this array: {0}";
            SetBinding(ContentProperty, "Frames.Count");
        }
    }
}
