/*
 * Exported through MEF as an IPluginFactory, this class builds its user interface when the host
 * calls Initialize with a service factory. Initialize first checks the MultiDimAcq licence option
 * and stops if it is missing, leaving Active false and registering nothing. Otherwise it resolves
 * host services and creates shared layer data caches and a layer helper. It then wires view models
 * to WPF views, wraps the views in IControl adapters keyed by the plugin GUID, and hands them and
 * two context-menu factories to the host population services. The IServiceFactory members search
 * an internal object list by runtime type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.Perseus.Plugin.Interfaces;
using System.Windows;
using System.Windows.Controls;
using Rendario.Applications.Perseus.Plugin.ArrayTomo.Manager;
using Rendario.Applications.Perseus.Plugin.ArrayTomo.ViewModels;
using Rendario.Applications.Perseus.Plugin.ArrayTomo.Views;
using System.ComponentModel.Composition;
using Rendario.Applications.Perseus.Plugin.Interfaces.Services;
using Rendario.Applications.Perseus.Base.Interfaces;
using Rendario.Applications.Perseus.Common.Manager;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.Plugin
{
    /// <summary>
    /// InheritedExport makes MEF export this class and any subclass under the IPluginFactory
    /// contract, so the host finds it by discovery.
    /// </summary>
    [InheritedExport(typeof(IPluginFactory))]
    public class ArrayTomoPlugin : IPluginFactory
    {
        /// <summary>
        /// Searched in list order by GetService and GetServices, which match entries by runtime
        /// type.
        /// </summary>
        private readonly List<object> pluginList = new List<object>();


        /// <summary>
        /// Set only by Initialize, so Active reports false until Initialize has run and found the
        /// licence.
        /// </summary>
        private bool isLicensed;
        public void Initialize(IServiceFactory serviceFactory)
        {
            ILicenseManager licManager = serviceFactory.GetService<ILicenseManager>();
            isLicensed = licManager.IsLicensed(LicensingOption.MultiDimAcq);

            // Returning here skips every service lookup and registration below, so an unlicensed
            // install adds no controls and no menus.
            if (!isLicensed)
                return;

            ISelectionService selectionService = serviceFactory.GetService<ISelectionService>();
            IDispatcherService dispatcherService = serviceFactory.GetService<IDispatcherService>();
            IUIPopulationService uiPopulationService = serviceFactory.GetService<IUIPopulationService>();
            IMenuPopulationService menuPopulationService = serviceFactory.GetService<IMenuPopulationService>();
            ILayersManagerService layerManagerService = serviceFactory.GetService<ILayersManagerService>();
            IMessageService messageService = serviceFactory.GetService<IMessageService>();
            IApplicationService applicationService = serviceFactory.GetService<IApplicationService>();
            IViewerService viewerService = serviceFactory.GetService<IViewerService>();
            IAcquisitionRequestService requestService = serviceFactory.GetService<IAcquisitionRequestService>();
            ITileLayerCreationService creationService = serviceFactory.GetService<ITileLayerCreationService>();
            IJobDirector jobDirector = serviceFactory.GetService<IJobDirector>();
            // Unlike the other dependencies, the annotation manager is constructed here instead of
            // resolved, and it receives the whole service factory.
            IAnnotationManager annotationManager = new AnnotationManager(serviceFactory);

            // The microscope manager may be null, and the choice of tile layer manager below
            // depends on it.
            var scopeManager = serviceFactory.GetService<IMicroscopeManager>();

            // With a microscope manager, this picks the first user-creatable tile layer manager
            // whose PluginGuid matches the microscope manager's. Without one, it picks the first
            // user-creatable manager of any plugin. FirstOrDefault yields null when nothing
            // matches, and that null goes on to the mouse-drag view model.
            ITileLayerManager tileLayerManager = (scopeManager != null) 
                ? serviceFactory.GetServices<ITileLayerManager>().
                    FirstOrDefault(manager => (manager.PluginGuid == scopeManager.PluginGuid) && manager.IsUserCreatable)
                : serviceFactory.GetServices<ITileLayerManager>().
                    FirstOrDefault(manager => manager.IsUserCreatable);

            // Both caches are keyed by this plugin's GUID. The same annotation cache instance goes
            // to the layer helper, the tile-set view model and the frame view model.
            ILayerDataCache<FrameParameters> annotationLayerDataCache =
                new AnnotationLayerDataCache<FrameParameters>(this.PluginGuid, serviceFactory);

            ILayerDataCache<LayerGroupParameters> groupLayerDataCache = 
                new GroupLayerDataCache<LayerGroupParameters>(this.PluginGuid, serviceFactory);

            // This one layer helper instance is shared by all five view models below.
            IArrayTomoLayerHelper layerHelper = new ArrayTomoLayerHelper(
                layerManagerService,
                creationService,
                annotationLayerDataCache,
                groupLayerDataCache,
                applicationService,
                messageService,
                dispatcherService,
                viewerService);

            MouseDragContextMenuViewModel mouseDragViewModel = new MouseDragContextMenuViewModel(
                layerHelper,
                viewerService, 
                messageService,
                layerManagerService,
                tileLayerManager,
                annotationManager,
                applicationService,
                selectionService,
                scopeManager);

            // This view model is the DataContext of four views and of the layer-group context
            // menu, so all of them bind to one object.
            TileSetArrayControlViewModel viewModel = new TileSetArrayControlViewModel(
                layerHelper,
                layerManagerService,
                selectionService,
                annotationLayerDataCache,
                messageService,
                dispatcherService,
                requestService,
                jobDirector,
                scopeManager,
                applicationService,
                creationService);

            FrameCollectionControlViewModel frameCollectionViewModel = 
                new FrameCollectionControlViewModel(
                layerHelper,
                selectionService,
                annotationManager,
                messageService,
                scopeManager);

            FrameControlViewModel frameControlViewModel = 
                new FrameControlViewModel(
                layerHelper,
                selectionService,
                annotationLayerDataCache);

            MoveViewControlViewModel moveViewControlViewModel =
                new MoveViewControlViewModel(
                selectionService,
                layerHelper,
                layerManagerService,
                messageService);

            TileSetArrayControl controlPage = new TileSetArrayControl { DataContext = viewModel };
            TileSetArrayAcquireButton buttonPage = new TileSetArrayAcquireButton { DataContext = viewModel };
            TileSetArraySliderControl statusBarPage = new TileSetArraySliderControl { DataContext = viewModel };
            // This same frameCollectionControl instance is wrapped twice below, once as a
            // layer-group editor and once as an annotation-layer editor.
            FrameCollectionControl frameCollectionControl = new FrameCollectionControl { DataContext = frameCollectionViewModel };
            FrameControl frameControl = new FrameControl { DataContext = frameControlViewModel };
            EditOptionsControl editOptionsControl = new EditOptionsControl { DataContext = viewModel };
            MoveViewControl moveViewControl = new MoveViewControl { DataContext = moveViewControlViewModel };

            // The toolbar control groups the edit options and move-view controls into one control
            // for the toolbar adapter.
            ToolbarControl toolbarControl = new ToolbarControl();
            toolbarControl.AddControls(editOptionsControl);
            toolbarControl.AddControls(moveViewControl);
            

            IControl layerGroupPlugin = new LayerGroupControlPlugin(controlPage, this.PluginGuid);
            IControl layerGroupToolbarPluginController = new LayerGroupToolbarControlPlugin(buttonPage, this.PluginGuid);
            IControl statusBarPluginController = new StatusBarPlugin(statusBarPage, this.PluginGuid);
            IControl layerGroupCollectionPluginController = new LayerGroupControlPlugin(frameCollectionControl, this.PluginGuid);
            // ToolbarPlugin has settable properties and no constructor, so it is filled with an
            // object initializer. PluginGuid here reads the PluginGuidHolder value.
            IControl toolBarPluginController = new ToolbarPlugin { Control = toolbarControl, PluginGuid = PluginGuid };

            // layer pages
                IControl frameControlPluginController = new AnnotationLayerControlPlugin(frameControl, this.PluginGuid);
                IControl frameCollectionControlPluginController = new AnnotationLayerControlPlugin(frameCollectionControl, this.PluginGuid);

            // Every adapter carries the same PluginGuid, so the CanServe checks in the group and
            // annotation adapters accept only items tagged with this plugin's GUID.
            uiPopulationService.AddControl(layerGroupPlugin);
            uiPopulationService.AddControl(layerGroupToolbarPluginController);
            uiPopulationService.AddControl(statusBarPluginController);
            uiPopulationService.AddControl(layerGroupCollectionPluginController);
            uiPopulationService.AddControl(frameControlPluginController);
            uiPopulationService.AddControl(frameCollectionControlPluginController);
            uiPopulationService.AddControl(toolBarPluginController);

            // Each menu addon is registered as a factory. The lambda builds a new menu control
            // whenever it is invoked, but every such menu binds to the view model captured here.
            menuPopulationService.RegisterMenuAddon(
                "layerTreeLayerGroupContextMenu",
                PluginGuidHolder.Guid,                
                () => new LayerTreeLayerGroupContextMenu() { DataContext = viewModel });

            menuPopulationService.RegisterMenuAddon(
                "AreaSelectionContextMenu",
                PluginGuidHolder.Guid,
                () => new MouseDragContextMenu() { DataContext = mouseDragViewModel });
        }

        /// <summary>
        /// Close releases nothing and unregisters nothing that Initialize added.
        /// </summary>
        public void Close()
        { }

        #region IPluginFactory

        /// <summary>
        /// Mirrors the licence result stored by Initialize.
        /// </summary>
        public bool Active { get { return isLicensed; } }
        public string Name { get { return "Array Tomo Plugin"; } }

        /// <summary>
        /// A new Version object is returned on each read. Both this and InterfaceVersion are 1.0.
        /// </summary>
        public Version Version { get { return new Version(1, 0); } }

        public Version InterfaceVersion { get { return new Version(1, 0); } }

        /// <summary>
        /// Reads PluginGuidHolder.Guid, the same value given to the menu addons, so adapters,
        /// caches and menus share one GUID.
        /// </summary>
        public Guid PluginGuid
        {
            get { return PluginGuidHolder.Guid; }
        }
        #endregion

        #region IServiceFactory Implementation

        /// <summary>
        /// Returns the first list entry that is a T, or null when none is. args is ignored.
        /// </summary>
        public T GetService<T>(params object[] args) where T : class
        {
            foreach (var plugin in pluginList)
            {
                if (plugin is T)
                    return plugin as T;
            }
            return default(T);
        }

        /// <summary>
        /// Collects every entry that is a T into a new list, which is empty when none match. args
        /// is ignored.
        /// </summary>
        public IEnumerable<T> GetServices<T>(params object[] args) where T : class
        {
            var plugins = new List<T>();
            foreach (var plugin in pluginList)
            {
                if (plugin is T)
                    plugins.Add(plugin as T);
            }
            return plugins;
        }
        #endregion
        #region IPluginDescriptor Implementation

        public string PluginName { get { return "Array Tomography"; } }

        public IList<Guid> PluginDependencies
        {
            get
            {
                // A new list of the same three GUIDs is built on each read, so a caller that
                // changes it does not affect later reads.
                return new List<Guid> { new Guid("{4563C25C-A20C-4290-A421-DDE35F58692C}"),
                                        new Guid("{D0B29C3D-8C01-47DA-98AF-73E63E96B42F}"),
                                        new Guid("{9228DB87-59FE-48DB-819E-AF92F59751F5}")};
            }
        }


        #endregion
    }
}
