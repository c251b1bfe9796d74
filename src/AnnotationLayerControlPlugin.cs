/*
 * Adapter that gives the host a WPF control as an annotation layer editor, tagged with a plugin
 * GUID. CanServe claims only annotation layers whose PluginGuid equals that tag.
 */
using Rendario.Applications.Perseus.Plugin.Interfaces;
using System;
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.Plugin
{
    public class AnnotationLayerControlPlugin : IAnnotationLayerEditControl
    {
        #region IControl Implementation


        public Guid PluginGuid { get; private set; }

        public Control Control { get; private set; }

        #endregion


        public bool CanServe(IAnnotationLayer item)
        {
            // A null item throws NullReferenceException here.
            return item.PluginGuid == this.PluginGuid;
        }

        public AnnotationLayerControlPlugin(Control control, Guid pluginGuid)
        {
            this.Control = control;
            this.PluginGuid = pluginGuid;
        }
    }
}
