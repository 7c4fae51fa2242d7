using System.Windows.Controls;
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

public partial class TraceabilityOldWindow : BackofficeWindow
{
    public TraceabilityOldWindow()
    {
        InitializeComponent();
        // The view model comes from the service container; GetRequiredService throws if
        // TraceabilityVM is not registered, so the window cannot open without it.
        var viewModel = ServiceLocator.GetRequiredService<TraceabilityVM>();
        DataContext = viewModel;
    }
}
