// Stand-in for the Perseus host application: its layers, kept in memory.
using Rendario.Applications.Perseus.Plugin.Interfaces;
using System;
using System.Windows;

namespace Rendario.Applications.Perseus.Host
{
    public class Layer : ILayer
    {
        public Guid PluginGuid { get; set; }

        public string Name { get; set; }

        public Rect Bounds { get; set; }
    }

    public class LayerGroup : Layer, ILayerGroup { }

    public class AnnotationLayer : Layer, IAnnotationLayer { }

    public class TileLayer : Layer, ITileLayer { }
}
