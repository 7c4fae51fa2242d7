using System.Windows;

namespace Shared.Wpf.Components;

/// <summary>
/// Base of the back office's windows.
/// </summary>
public class BackofficeWindow : Window
{
}
