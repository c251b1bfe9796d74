/*
 * Operations the view models use on arrays and frames: creating and finding arrays, listing and
 * registering frames, making tile sets and centering the view.
 */
using Rendario.Applications.Perseus.Plugin.Interfaces;
using System;
using System.Collections.Generic;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.Manager
{
    public interface IArrayTomoLayerHelper
    {
        ILayerGroup CreateArray(Guid tileLayerManagerGuid);

        ILayerGroup GetArray(object item);

        IList<IAnnotationLayer> GetFrames(ILayerGroup array);

        void AddFrame(IAnnotationLayer frame);

        IList<ITileLayer> CreateTileSets(ILayerGroup array);

        void MoveViewTo(IAnnotationLayer frame);
    }
}
