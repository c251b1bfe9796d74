/*
 * Tracks the array of the current selection for the array panel: its frames, the 1-based position
 * of the selected frame, and a command that acquires the array's marked frames as one job. Refresh
 * runs at construction and on every selection change. FrameNumber changes only through Refresh,
 * after the setter has changed the selection.
 */
using Rendario.Applications.Perseus.Common.Manager;
using Rendario.Applications.Perseus.Plugin.ArrayTomo.Manager;
using Rendario.Applications.Perseus.Plugin.Interfaces;
using Rendario.Applications.Perseus.Plugin.Interfaces.Services;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.ViewModels
{
    public class TileSetArrayControlViewModel : ViewModelBase
    {
        private readonly IArrayTomoLayerHelper layerHelper;
        private readonly ISelectionService selectionService;
        /// <summary>
        /// Array of the latest selection, or null; AcquireCommand reads it.
        /// </summary>
        private ILayerGroup array;
        /// <summary>
        /// Backs FrameNumber; it is 0 when the selection is not a frame of the array, since IndexOf
        /// gives -1.
        /// </summary>
        private int frameNumber;

        public TileSetArrayControlViewModel(
            IArrayTomoLayerHelper layerHelper,
            ILayersManagerService layerManagerService,
            ISelectionService selectionService,
            ILayerDataCache<FrameParameters> annotationLayerDataCache,
            IMessageService messageService,
            IDispatcherService dispatcherService,
            IAcquisitionRequestService requestService,
            IJobDirector jobDirector,
            IMicroscopeManager scopeManager,
            IApplicationService applicationService,
            ITileLayerCreationService creationService)
        {
            this.layerHelper = layerHelper;
            this.selectionService = selectionService;
            AcquireCommand = new RelayCommand(() =>
            {
                // A null array, or one with no marked frames, gives no tile sets, so only the
                // message is shown.
                IList<ITileLayer> tileSets = layerHelper.CreateTileSets(array);
                if (tileSets.Count == 0)
                    messageService.ShowMessage("Select an array with frames marked for acquisition.");
                else
                    jobDirector.Start(requestService.CreateRequest(tileSets));
            });
            selectionService.SelectionChanged += (sender, e) => Refresh();
            // Running Refresh here means that, with the helper above, Frames is not null before
            // any binding reads Frames.Count or sets FrameNumber.
            Refresh();
        }

        public IList<IAnnotationLayer> Frames { get; private set; }

        public bool EditAllFrames { get; set; }

        public ICommand AcquireCommand { get; private set; }

        public int FrameNumber
        {
            get { return frameNumber; }
            set
            {
                // Values are 1-based. Out-of-range values are ignored, such as the slider's 1
                // while the array is empty.
                if (value < 1 || value > Frames.Count)
                    return;
                IAnnotationLayer frame = Frames[value - 1];
                layerHelper.MoveViewTo(frame);
                // With EditAllFrames, the chosen frame comes first and the rest follow in array
                // order: for three frames and value 2, frames 2, 1 and 3 are selected. The field
                // is not set here; the selection change re-enters Refresh.
                selectionService.Select(EditAllFrames ? Frames.Where(other => other != frame).Prepend(frame).ToArray<object>() : new object[] { frame });
            }
        }

        private void Refresh()
        {
            array = layerHelper.GetArray(selectionService.SelectedItem);
            Frames = layerHelper.GetFrames(array);
            frameNumber = Frames.IndexOf(selectionService.SelectedItem as IAnnotationLayer) + 1;
            // A null name signals that all properties changed, so bindings on Frames, Frames.Count
            // and FrameNumber all re-read.
            OnPropertyChanged();
        }
    }
}
