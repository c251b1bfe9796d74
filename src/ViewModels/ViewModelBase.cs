/*
 * Base for the view models that raise change notices for bindings.
 */
using System.ComponentModel;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.ViewModels
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName = null)
        {
            // Nothing is raised when no handler is attached; the default null name stands for
            // every property.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
