/*
 * Toolbar adapter whose control and GUID are public settable properties, so callers fill it with
 * an object initializer.
 */
using Rendario.Applications.Perseus.Plugin.Interfaces;
using System;
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.Plugin
{
    public class ToolbarPlugin : IToolbarControl
    {
        #region IControl Implementation

        public Guid PluginGuid { get; set; }

        public Control Control { get; set; }

        #endregion
    }
}
