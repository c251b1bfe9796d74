/*
 * Two buttons side by side, bound to PreviousCommand and NextCommand of the control's data
 * context.
 */
using System.Windows.Controls;

namespace Rendario.Applications.Perseus.Plugin.ArrayTomo.Views
{
    public class MoveViewControl : UserControl
    {
        public MoveViewControl()
        {
            var previousButton = new Button { Content = "Previous frame" };
            previousButton.SetBinding(Button.CommandProperty, "PreviousCommand");
            var nextButton = new Button { Content = "Next frame" };
            nextButton.SetBinding(Button.CommandProperty, "NextCommand");
            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(previousButton);
            panel.Children.Add(nextButton);
            // The panel and buttons inherit the control's data context, so the command bindings
            // resolve once a data context is set on the control.
            Content = panel;
        }
    }
}
