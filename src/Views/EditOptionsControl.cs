/*
 * Check box for the view model's EditAllFrames flag; IsChecked binds two-way by default, so clicks
 * set the flag.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.Views
{
    public class EditOptionsControl : CheckBox
    {
        public EditOptionsControl()
        {
            Content = "Edit all frames";
            SetBinding(IsCheckedProperty, "EditAllFrames");
        }
    }
}
