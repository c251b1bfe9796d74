/*
 * Backs the previous and next buttons, which move the view and the selection one frame along the
 * array of the selected frame.
 */
using Rendario.Applications.Perseus.Plugin.ArrayTomo.Manager;
using Rendario.Applications.Perseus.Plugin.Interfaces;
using Rendario.Applications.Perseus.Plugin.Interfaces.Services;
using System.Collections.Generic;
using System.Windows.Input;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.ViewModels
{
    public class MoveViewControlViewModel
    {
        public MoveViewControlViewModel(
            ISelectionService selectionService,
            IArrayTomoLayerHelper layerHelper,
            ILayersManagerService layerManagerService,
            IMessageService messageService)
        {
            void Step(int offset)
            {
                // Frames come in GetFrames order. When the selection is not a frame of an array,
                // the index is -1 and only the message is shown.
                IList<IAnnotationLayer> frames = layerHelper.GetFrames(layerHelper.GetArray(selectionService.SelectedItem));
                int index = frames.IndexOf(selectionService.SelectedItem as IAnnotationLayer);
                if (index < 0)
                    messageService.ShowMessage("Select a frame of an array first.");
                else if (index + offset >= 0 && index + offset < frames.Count)
                {
                    IAnnotationLayer frame = frames[index + offset];
                    layerHelper.MoveViewTo(frame);
                    // Selecting the target makes the next step start from it.
                    selectionService.Select(frame);
                }
            }
            PreviousCommand = new RelayCommand(() => Step(-1));
            NextCommand = new RelayCommand(() => Step(1));
        }

        public ICommand PreviousCommand { get; private set; }

        public ICommand NextCommand { get; private set; }
    }
}
