/*
 * Per-frame settings kept in the frame layer data cache; Acquire marks the frame for tile sets.
 */
namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.Manager
{
    public class FrameParameters
    {
        public bool Acquire { get; set; }
    }
}
