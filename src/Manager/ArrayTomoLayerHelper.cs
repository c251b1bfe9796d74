/*
 * Marks host layer groups as arrays, and annotation layers inside them as frames, by attaching
 * parameter objects through two layer data caches. It also turns an array's frames into tile
 * layers. An array is a group with a LayerGroupParameters entry, which holds the tile layer
 * manager guid given at creation. A frame is an annotation layer in that group with a
 * FrameParameters entry. Every lookup filters on these entries, so layers the plugin never
 * registered are ignored.
 */
using Rendario.Applications.Perseus.Common.Manager;
using Rendario.Applications.Perseus.Plugin.Interfaces;
using Rendario.Applications.Perseus.Plugin.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.Manager
{
    public class ArrayTomoLayerHelper : IArrayTomoLayerHelper
    {
        private readonly ILayersManagerService layerManagerService;
        private readonly ITileLayerCreationService creationService;
        private readonly ILayerDataCache<FrameParameters> annotationLayerDataCache;
        private readonly ILayerDataCache<LayerGroupParameters> groupLayerDataCache;
        private readonly IViewerService viewerService;

        public ArrayTomoLayerHelper(
            ILayersManagerService layerManagerService,
            ITileLayerCreationService creationService,
            ILayerDataCache<FrameParameters> annotationLayerDataCache,
            ILayerDataCache<LayerGroupParameters> groupLayerDataCache,
            IApplicationService applicationService,
            IMessageService messageService,
            IDispatcherService dispatcherService,
            IViewerService viewerService)
        {
            this.layerManagerService = layerManagerService;
            this.creationService = creationService;
            this.annotationLayerDataCache = annotationLayerDataCache;
            this.groupLayerDataCache = groupLayerDataCache;
            this.viewerService = viewerService;
        }

        public ILayerGroup CreateArray(Guid tileLayerManagerGuid)
        {
            ILayerGroup array = layerManagerService.CreateLayerGroup("Array", PluginGuidHolder.Guid);
            groupLayerDataCache.SetData(array, new LayerGroupParameters { TileLayerManagerGuid = tileLayerManagerGuid });
            return array;
        }

        public ILayerGroup GetArray(object item)
        {
            // A selected frame resolves to its parent group and a selected group to itself;
            // anything else, or a group without an array entry, gives null.
            ILayerGroup group = item is IAnnotationLayer annotation ? layerManagerService.GetLayerGroup(annotation) : item as ILayerGroup;
            return group != null && groupLayerDataCache.GetData(group) != null ? group : null;
        }

        public IList<IAnnotationLayer> GetFrames(ILayerGroup array)
        {
            if (array == null)
                return new List<IAnnotationLayer>();
            // Only annotation layers with a frame entry count, so other layers of the group, such
            // as tile layers created from it, are skipped.
            return layerManagerService.GetLayers(array).OfType<IAnnotationLayer>()
                .Where(layer => annotationLayerDataCache.GetData(layer) != null).ToList();
        }

        public void AddFrame(IAnnotationLayer frame)
        {
            // New frames start marked for acquisition.
            annotationLayerDataCache.SetData(frame, new FrameParameters { Acquire = true });
        }

        public IList<ITileLayer> CreateTileSets(ILayerGroup array)
        {
            // GetFrames returns a new list, so layers the creation service adds to the group
            // during this run are not enumerated. A null array gives an empty list before the
            // group cache is read. Each marked frame gives one tile layer under the manager guid
            // stored by CreateArray.
            return GetFrames(array).Where(frame => annotationLayerDataCache.GetData(frame).Acquire)
                .Select(frame => creationService.CreateTileLayer(groupLayerDataCache.GetData(array).TileLayerManagerGuid, array, frame))
                .ToList();
        }

        public void MoveViewTo(IAnnotationLayer frame)
        {
            viewerService.CenterOn(frame);
        }
    }
}
