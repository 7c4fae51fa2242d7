/*
 * Shows the packaging type list by taking its view model from the service locator instead of
 * creating one, so the container's registration decides which instance the window gets.
 */
using System.Windows;
using System.Windows.Controls;
using Backoffice.UI.ViewModels;
using Microsoft.Extensions.Logging;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Ui;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

/// <summary>
/// Interaction logic for ProductPackagingTypeIndexWindow.xaml
/// </summary>
public partial class ProductPackagingTypeIndexWindow : BackofficeWindow
{
    public ProductPackagingTypeIndexWindow()
    {
        InitializeComponent();

        DataContext = ServiceLocator.GetRequiredService<ProductPackagingTypeIndexVM>();
    }
}
