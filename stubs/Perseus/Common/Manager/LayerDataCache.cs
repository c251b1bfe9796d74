// Stand-in for the Perseus host application: its per-plugin layer data caches, kept in memory.
using Rendario.Applications.Perseus.Base.Interfaces;
using Rendario.Applications.Perseus.Plugin.Interfaces;
using System;
using System.Collections.Generic;

namespace Rendario.Applications.Perseus.Common.Manager
{
    public interface ILayerDataCache<T> where T : class
    {
        T GetData(ILayer layer);

        void SetData(ILayer layer, T data);
    }

    public class AnnotationLayerDataCache<T> : ILayerDataCache<T> where T : class
    {
        private readonly Dictionary<ILayer, T> entries = new Dictionary<ILayer, T>();
        private readonly Guid pluginGuid;

        public AnnotationLayerDataCache(Guid pluginGuid, IServiceFactory serviceFactory)
        {
            this.pluginGuid = pluginGuid;
        }

        public T GetData(ILayer layer)
        {
            return entries.TryGetValue(layer, out T data) ? data : null;
        }

        public void SetData(ILayer layer, T data)
        {
            if (layer.PluginGuid == pluginGuid)
                entries[layer] = data;
        }
    }

    public class GroupLayerDataCache<T> : AnnotationLayerDataCache<T> where T : class
    {
        public GroupLayerDataCache(Guid pluginGuid, IServiceFactory serviceFactory) : base(pluginGuid, serviceFactory) { }
    }
}
