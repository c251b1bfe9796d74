/*
 * Drives the view models against one in-memory host that plays every service, then checks the
 * messages, frame names, selection, centering and started job. xUnit builds a new instance for
 * each test. Each test therefore starts with an empty host, no selection and no messages.
 */
using Rendario.Applications.Perseus.Common.Manager;
using Rendario.Applications.Perseus.Host;
using Rendario.Applications.Perseus.Plugin.ArrayTomo.Manager;
using Rendario.Applications.Perseus.Plugin.ArrayTomo.ViewModels;
using Rendario.Applications.Perseus.Plugin.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Xunit;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.Tests
{
    public class ArrayTomoTests
    {
        private readonly PerseusHost host = new PerseusHost();
        private readonly AnnotationLayerDataCache<FrameParameters> annotationLayerDataCache;
        private readonly ArrayTomoLayerHelper layerHelper;
        private readonly TileSetArrayControlViewModel viewModel;

        public ArrayTomoTests()
        {
            // This stub cache stores data only for layers stamped with the guid it is given, and
            // arrays and frames created by the plugin carry that guid.
            annotationLayerDataCache = new AnnotationLayerDataCache<FrameParameters>(PluginGuidHolder.Guid, host);
            var groupLayerDataCache = new GroupLayerDataCache<LayerGroupParameters>(PluginGuidHolder.Guid, host);
            // The host plays each service the helper stores; the nulls go to parameters the helper
            // does not keep.
            layerHelper = new ArrayTomoLayerHelper(host, host, annotationLayerDataCache, groupLayerDataCache, null, host, null, host);
            viewModel = new TileSetArrayControlViewModel(layerHelper, host, host, annotationLayerDataCache, host, null, host, host, null, null, host);
        }

        private void AddFrames(ITileLayerManager tileLayerManager, int count)
        {
            // Each run with a non-null manager adds a frame at host.SelectedArea. The new frame
            // stays selected, so later runs join its array.
            var mouseDragViewModel = new MouseDragContextMenuViewModel(
                layerHelper, host, host, host, tileLayerManager, new AnnotationManager(host), null, host, null);
            for (int i = 0; i < count; i++)
                mouseDragViewModel.AddFrameCommand.Execute(null);
        }

        [Fact]
        public void DraggedAreasBecomeFramesAndMarkedOnesAreAcquiredInOneJob()
        {
            var frameCollectionViewModel = new FrameCollectionControlViewModel(layerHelper, host, new AnnotationManager(host), host, null);
            var frameControlViewModel = new FrameControlViewModel(layerHelper, host, annotationLayerDataCache);
            // Nothing is selected yet, so there is no array and only the first message is logged.
            viewModel.AcquireCommand.Execute(null);
            // A null manager only logs the second message.
            AddFrames(null, 1);
            host.SelectedArea = new Rect(1, 2, 3, 4);
            // The host acts as tile layer manager, so the array stores host.PluginGuid and both
            // frames get the area (1, 2, 3, 4).
            AddFrames(host, 2);
            Assert.Equal(new[] { "Select an array with frames marked for acquisition.", "No tile layer manager can image this area." }, host.Messages);
            Assert.Equal(new[] { "Frame 1", "Frame 2" }, frameCollectionViewModel.Frames.Select(frame => frame.Name));
            Assert.Equal(2, viewModel.Frames.Count);

            // Frame 2 is selected, so this unmarks it and leaves only Frame 1 for acquisition.
            frameControlViewModel.Parameters.Acquire = false;
            viewModel.AcquireCommand.Execute(null);
            // There is one job, carrying the request, which this host builds from the tile layer
            // list itself.
            ITileLayer tileSet = ((IList<ITileLayer>)host.Jobs.Single()).Single();
            Assert.Equal("Frame 1 tiles", tileSet.Name);
            Assert.Equal(host.PluginGuid, tileSet.PluginGuid);
            Assert.Equal(host.SelectedArea, ((TileLayer)tileSet).Bounds);
        }

        [Fact]
        public void SteppingAndTheSliderMoveTheViewAlongTheFrames()
        {
            var moveViewViewModel = new MoveViewControlViewModel(host, layerHelper, host, host);
            // No frame is selected yet.
            moveViewViewModel.PreviousCommand.Execute(null);
            Assert.Equal("Select a frame of an array first.", host.Messages.Single());

            AddFrames(host, 3);
            IList<IAnnotationLayer> frames = viewModel.Frames;
            // Frame 3 is selected after the adds; the steps go to Frame 2, then Frame 1, then stop
            // at the start.
            for (int i = 0; i < 3; i++)
                moveViewViewModel.PreviousCommand.Execute(null);
            Assert.Same(frames[0], host.Centered);

            viewModel.EditAllFrames = true;
            viewModel.FrameNumber = 2;
            // Frame 2 leads the selection, followed by the other frames in array order.
            Assert.Equal(new object[] { frames[1], frames[0], frames[2] }, host.Selection);
            Assert.Same(frames[1], host.Centered);
        }
    }
}
