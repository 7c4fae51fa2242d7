using System.Windows;

namespace Shared.Wpf.Components;

/// <summary>
/// Base of the back office's windows; each opens centred on the screen.
/// </summary>
public class BackofficeWindow : Window
{
    public BackofficeWindow()
    {
        WindowStartupLocation = WindowStartupLocation.CenterScreen;
    }
}
