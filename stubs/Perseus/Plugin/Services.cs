// Stand-in for the Perseus host application: the services it hands to plugins.
using System;
using System.Collections.Generic;
using System.Windows;

namespace Rendario.Applications.Perseus.Plugin.Interfaces.Services
{
    public interface ISelectionService
    {
        object SelectedItem { get; }

        event EventHandler SelectionChanged;

        void Select(params object[] items);
    }

    public interface ILayersManagerService
    {
        ILayerGroup CreateLayerGroup(string name, Guid pluginGuid);

        ILayerGroup GetLayerGroup(ILayer layer);

        IList<ILayer> GetLayers(ILayerGroup group);

        void AddLayer(ILayerGroup group, ILayer layer);
    }

    public interface IViewerService
    {
        Rect SelectedArea { get; }

        void CenterOn(ILayer layer);
    }

    public interface IUIPopulationService
    {
        void AddControl(IControl control);
    }

    public interface IMenuPopulationService
    {
        void RegisterMenuAddon(string menuName, Guid pluginGuid, Func<object> createMenu);
    }

    public interface IMessageService
    {
        void ShowMessage(string message);
    }

    public interface ITileLayerCreationService
    {
        ITileLayer CreateTileLayer(Guid managerGuid, ILayerGroup group, ILayer frame);
    }

    public interface IAcquisitionRequestService
    {
        object CreateRequest(IList<ITileLayer> tileLayers);
    }

    public interface IJobDirector
    {
        void Start(object job);
    }

    public interface IDispatcherService { }

    public interface IApplicationService { }
}
