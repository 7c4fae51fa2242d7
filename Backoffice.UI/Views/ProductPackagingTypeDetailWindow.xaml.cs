/*
 * Builds a detail view model from an optional packaging type id and binds the window to it. The
 * Save button's click handler pushes the quantity box's pending text into its binding before the
 * command acts on the view model.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Backoffice.UI.ViewModels;
using Microsoft.Extensions.Logging;
using Shared.Common.Entities;
using Shared.Ui;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

/// <summary>
/// Interaction logic for ProductPackagingTypeDetailWindow.xaml
/// </summary>
public partial class ProductPackagingTypeDetailWindow : BackofficeWindow
{
    readonly ProductPackagingTypeDetailVM _viewModel;

    public ProductPackagingTypeDetailWindow(Guid? productPackagingTypeId = null)
    {
        InitializeComponent();

        // The view model is created per window with the given id, which may be null, unlike the
        // index window, which takes its view model from the service locator.
        _viewModel = new ProductPackagingTypeDetailVM(productPackagingTypeId);

        // Bindings declared in the XAML resolve against this view model only once DataContext is
        // set here.
        DataContext = _viewModel;
    }

    private void Window_Closing(object sender, CancelEventArgs e)
    {

    }

    //===========================================
    // COMMANDS
    //===========================================
    private void CancelClick(object sender, RoutedEventArgs e) { Close(); }

    // Click runs before the command, so a quantity typed before Enter reaches the view model first.
    private void SaveClick(object sender, RoutedEventArgs e) => QuantityBox.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
}
