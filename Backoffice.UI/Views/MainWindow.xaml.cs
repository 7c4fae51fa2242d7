using System.Windows;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

/// <summary>
/// The back office's start window: opens the packaging types and the traceability tree.
/// </summary>
public partial class MainWindow : BackofficeWindow
{
    public MainWindow()
    {
        InitializeComponent();
    }

    private void ProductPackagingTypesClick(object sender, RoutedEventArgs e) { new ProductPackagingTypeIndexWindow { Owner = this }.Show(); }

    private void TraceabilityClick(object sender, RoutedEventArgs e) { new TraceabilityWindow { Owner = this }.Show(); }
}
