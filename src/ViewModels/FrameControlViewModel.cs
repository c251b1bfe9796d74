/*
 * Exposes the parameters of the selected frame so the acquire check box can edit them, refreshed
 * on each selection change.
 */
using Rendario.Applications.Perseus.Common.Manager;
using Rendario.Applications.Perseus.Plugin.ArrayTomo.Manager;
using Rendario.Applications.Perseus.Plugin.Interfaces;
using Rendario.Applications.Perseus.Plugin.Interfaces.Services;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.ViewModels
{
    public class FrameControlViewModel : ViewModelBase
    {
        public FrameControlViewModel(
            IArrayTomoLayerHelper layerHelper,
            ISelectionService selectionService,
            ILayerDataCache<FrameParameters> annotationLayerDataCache)
        {
            selectionService.SelectionChanged += (sender, e) =>
            {
                // Anything but an annotation layer gives null. The view binds Parameters.Acquire,
                // so check box edits go to the object the cache returned.
                Parameters = selectionService.SelectedItem is IAnnotationLayer frame ? annotationLayerDataCache.GetData(frame) : null;
                OnPropertyChanged("Parameters");
            };
        }

        public FrameParameters Parameters { get; private set; }
    }
}
