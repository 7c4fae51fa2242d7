namespace Shared.Ui.Interfaces;

/// <summary>
/// Runs work on the UI thread, where bound collections and properties may be changed.
/// </summary>
public interface IUIThreadHelper
{
    Task RunOnUIThreadAsync(Func<Task> action);

    void RunOnUIThread(Action action);
}
