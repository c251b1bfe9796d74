/*
 * Adapter that pairs a status-bar WPF control with a plugin GUID. Unlike the layer adapters it has
 * no CanServe check, and both values are fixed at construction.
 */
using System;
using Rendario.Applications.Perseus.Plugin.Interfaces;
using System.Windows.Controls;
using System.Windows;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.Plugin
{
    public class StatusBarPlugin : IStatusBarControl
    {
	    #region IControl Implementation

        public Guid PluginGuid { get; private set; }

        public Control Control { get; private set; }

        #endregion

        public StatusBarPlugin(Control control, Guid guid)
	    {
		    Control = control;
		    PluginGuid = guid;
	    }
    }
}
