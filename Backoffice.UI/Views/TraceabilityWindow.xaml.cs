/*
 * Builds a window whose view model is resolved from the service container and assigned as its data
 * context.
 */
using System.Windows.Controls;
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

public partial class TraceabilityWindow : BackofficeWindow
{
    public TraceabilityWindow()
    {
        InitializeComponent();
        // GetRequiredService throws when TraceabilityVM is unregistered, so construction fails.
        var viewModel = ServiceLocator.GetRequiredService<TraceabilityVM>();
        DataContext = viewModel;
    }
}
