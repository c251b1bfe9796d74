/*
 * Backs the drag menu's add-frame item: it turns the viewer's selected area into a new frame of
 * the selected array, and creates an array when none is selected.
 */
using Rendario.Applications.Perseus.Common.Manager;
using Rendario.Applications.Perseus.Plugin.ArrayTomo.Manager;
using Rendario.Applications.Perseus.Plugin.Interfaces;
using Rendario.Applications.Perseus.Plugin.Interfaces.Services;
using System.Windows.Input;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.ViewModels
{
    public class MouseDragContextMenuViewModel
    {
        public MouseDragContextMenuViewModel(
            IArrayTomoLayerHelper layerHelper,
            IViewerService viewerService,
            IMessageService messageService,
            ILayersManagerService layerManagerService,
            ITileLayerManager tileLayerManager,
            IAnnotationManager annotationManager,
            IApplicationService applicationService,
            ISelectionService selectionService,
            IMicroscopeManager scopeManager)
        {
            AddFrameCommand = new RelayCommand(() =>
            {
                // The manager is captured from the constructor, so a null one makes every run show
                // the message and create nothing.
                if (tileLayerManager == null)
                {
                    messageService.ShowMessage("No tile layer manager can image this area.");
                    return;
                }
                // A new array stores this manager's guid, which its tile sets later use.
                ILayerGroup array = layerHelper.GetArray(selectionService.SelectedItem) ?? layerHelper.CreateArray(tileLayerManager.PluginGuid);
                // Numbering follows the frame count: a new array gives "Frame 1", and an array
                // with two frames gives "Frame 3".
                string name = "Frame " + (layerHelper.GetFrames(array).Count + 1);
                IAnnotationLayer frame = annotationManager.CreateAnnotation(array, name, viewerService.SelectedArea, PluginGuidHolder.Guid);
                layerHelper.AddFrame(frame);
                // Selecting the new frame lets the next run find the same array through GetArray,
                // so repeated adds fill one array.
                selectionService.Select(frame);
            });
        }

        public ICommand AddFrameCommand { get; private set; }
    }
}
