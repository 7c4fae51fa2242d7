/*
 * Declares how message dialogs are shown and answered.
 */
using Shared.Client.Enums;

namespace Shared.Client.Interfaces;

public interface IMessageDialogManager
{
    MessageDialogResult Show(string messageBoxText, string caption = "", MessageDialogButton button = MessageDialogButton.OK,
        MessageDialogIcon icon = MessageDialogIcon.None);

    /// <summary>
    /// Shows an OK-only error dialog and discards its result; callable only through the interface
    /// type.
    /// </summary>
    public void ShowError(string messageBoxText, string caption = "")
    {
        this.Show(messageBoxText, caption, MessageDialogButton.OK, MessageDialogIcon.Error);
    }
}
