/*
 * Keeps the frame list of the array around the current selection for the list box, and recomputes
 * it on every selection change.
 */
using Rendario.Applications.Perseus.Common.Manager;
using Rendario.Applications.Perseus.Plugin.ArrayTomo.Manager;
using Rendario.Applications.Perseus.Plugin.Interfaces;
using Rendario.Applications.Perseus.Plugin.Interfaces.Services;
using System.Collections.Generic;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.ViewModels
{
    public class FrameCollectionControlViewModel : ViewModelBase
    {
        public FrameCollectionControlViewModel(
            IArrayTomoLayerHelper layerHelper,
            ISelectionService selectionService,
            IAnnotationManager annotationManager,
            IMessageService messageService,
            IMicroscopeManager scopeManager)
        {
            selectionService.SelectionChanged += (sender, e) =>
            {
                // Frames stays null until the first selection change. With the helper above, a
                // selection outside any array gives an empty list, not null.
                Frames = layerHelper.GetFrames(layerHelper.GetArray(selectionService.SelectedItem));
                OnPropertyChanged("Frames");
            };
        }

        public IList<IAnnotationLayer> Frames { get; private set; }
    }
}
