// Stand-in for the Perseus host application: the application kept in memory, and its start.
using Rendario.Applications.Perseus.Base.Interfaces;
using Rendario.Applications.Perseus.Plugin.Interfaces;
using Rendario.Applications.Perseus.Plugin.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Windows;

namespace Rendario.Applications.Perseus.Host
{
    public class PerseusHost : IServiceFactory, ILicenseManager, ISelectionService, ILayersManagerService,
        IMessageService, IViewerService, ITileLayerCreationService, IAcquisitionRequestService, IJobDirector,
        ITileLayerManager
    {
        private readonly Dictionary<ILayer, ILayerGroup> groups = new Dictionary<ILayer, ILayerGroup>();
        public object[] Selection = new object[0];
        public List<string> Messages = new List<string>();
        public List<object> Jobs = new List<object>();
        public ILayer Centered;

        public static void Main(string[] args)
        {
            var host = new PerseusHost();
            var container = new CompositionContainer(new DirectoryCatalog(Path.GetFullPath(args[0])));
            foreach (IPluginFactory plugin in container.GetExportedValues<IPluginFactory>())
            {
                plugin.Initialize(host);
                Console.WriteLine("{0}: {1}", plugin.Name, plugin.Active ? "active" : "inactive");
            }
        }

        public T GetService<T>(params object[] args) where T : class
        {
            return this as T;
        }

        public IEnumerable<T> GetServices<T>(params object[] args) where T : class
        {
            return new[] { this as T }.Where(service => service != null);
        }

        public bool IsLicensed(LicensingOption option)
        {
            return false;
        }

        public object SelectedItem { get { return Selection.FirstOrDefault(); } }

        public event EventHandler SelectionChanged;

        public void Select(params object[] items)
        {
            Selection = items;
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public ILayerGroup CreateLayerGroup(string name, Guid pluginGuid)
        {
            return new LayerGroup { Name = name, PluginGuid = pluginGuid };
        }

        public ILayerGroup GetLayerGroup(ILayer layer)
        {
            return groups.TryGetValue(layer, out ILayerGroup group) ? group : null;
        }

        public IList<ILayer> GetLayers(ILayerGroup group)
        {
            return groups.Where(pair => pair.Value == group).Select(pair => pair.Key).ToList();
        }

        public void AddLayer(ILayerGroup group, ILayer layer)
        {
            groups[layer] = group;
        }

        public void ShowMessage(string message)
        {
            Messages.Add(message);
        }

        public Rect SelectedArea { get; set; }

        public void CenterOn(ILayer layer)
        {
            Centered = layer;
        }

        public ITileLayer CreateTileLayer(Guid managerGuid, ILayerGroup group, ILayer frame)
        {
            var tileLayer = new TileLayer { Name = frame.Name + " tiles", Bounds = ((Layer)frame).Bounds, PluginGuid = managerGuid };
            AddLayer(group, tileLayer);
            return tileLayer;
        }

        public object CreateRequest(IList<ITileLayer> tileLayers)
        {
            return tileLayers;
        }

        public void Start(object job)
        {
            Jobs.Add(job);
        }

        public Guid PluginGuid { get; } = Guid.NewGuid();

        public bool IsUserCreatable { get { return true; } }
    }
}
