/*
 * Creates a traceability view model and starts its async load once the window has loaded. Tree
 * view selection changes are passed to the view model as its selected node.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Backoffice.UI.ViewModels;
using Microsoft.Extensions.Logging;
using Shared.Ui;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

/// <summary>
/// Interaction logic for TraceabilityDemoWindow.xaml
/// </summary>
public partial class TraceabilityDemoWindow : BackofficeWindow
{
    public TraceabilityDemoWindow()
    {
        InitializeComponent();

        var vm = new TraceabilityVM();
        DataContext = vm;

        // The async lambda runs as a void event handler, so the window shows without waiting for
        // InitializeAsync to finish.
        Loaded += async (_, __) =>
        {
            if (DataContext is TraceabilityVM viewModel)
                await viewModel.InitializeAsync();
        };
    }

    private void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        // If the new item is not a TraceNodeView or the selection is cleared, the 'as' cast gives
        // null, so SelectedNode is cleared.
        if (DataContext is TraceabilityVM viewModel)
            viewModel.SelectedNode = e.NewValue as TraceNodeView;
    }
}
