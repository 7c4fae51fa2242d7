using System.Windows;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.Services;

/// <summary>
/// Runs work on the WPF dispatcher's thread.
/// </summary>
public class UIThreadHelper : IUIThreadHelper
{
    public Task RunOnUIThreadAsync(Func<Task> action) => Application.Current.Dispatcher.InvokeAsync(action).Task.Unwrap();

    public void RunOnUIThread(Action action) => Application.Current.Dispatcher.Invoke(action);
}
