// Stand-in for the Perseus host application: its plugin interfaces.
using Rendario.Applications.Perseus.Base.Interfaces;
using System;
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.Interfaces
{
    public interface IPluginFactory : IServiceFactory
    {
        void Initialize(IServiceFactory serviceFactory);

        bool Active { get; }

        string Name { get; }
    }

    public interface IControl
    {
        Guid PluginGuid { get; }

        Control Control { get; }
    }

    public interface IGroupLayerEditControl : IControl
    {
        bool CanServe(ILayerGroup item);
    }

    public interface ILayerGroupToolbarControl : IControl
    {
        bool CanServe(ILayerGroup item);
    }

    public interface IAnnotationLayerEditControl : IControl
    {
        bool CanServe(IAnnotationLayer item);
    }

    public interface IStatusBarControl : IControl { }

    public interface IToolbarControl : IControl { }

    public interface ILayer
    {
        Guid PluginGuid { get; }

        string Name { get; }
    }

    public interface ILayerGroup : ILayer { }

    public interface IAnnotationLayer : ILayer { }

    public interface ITileLayer : ILayer { }

    public interface ITileLayerManager
    {
        Guid PluginGuid { get; }

        bool IsUserCreatable { get; }
    }

    public interface IMicroscopeManager
    {
        Guid PluginGuid { get; }
    }
}
