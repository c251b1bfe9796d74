// Stand-in for the Perseus host application: its shared annotation manager.
using Rendario.Applications.Perseus.Base.Interfaces;
using Rendario.Applications.Perseus.Host;
using Rendario.Applications.Perseus.Plugin.Interfaces;
using Rendario.Applications.Perseus.Plugin.Interfaces.Services;
using System;
using System.Windows;

namespace Rendario.Applications.Perseus.Common.Manager
{
    public interface IAnnotationManager
    {
        IAnnotationLayer CreateAnnotation(ILayerGroup group, string name, Rect bounds, Guid pluginGuid);
    }

    public class AnnotationManager : IAnnotationManager
    {
        private readonly ILayersManagerService layersManagerService;

        public AnnotationManager(IServiceFactory serviceFactory)
        {
            layersManagerService = serviceFactory.GetService<ILayersManagerService>();
        }

        public IAnnotationLayer CreateAnnotation(ILayerGroup group, string name, Rect bounds, Guid pluginGuid)
        {
            var annotation = new AnnotationLayer { Name = name, Bounds = bounds, PluginGuid = pluginGuid };
            layersManagerService.AddLayer(group, annotation);
            return annotation;
        }
    }
}
