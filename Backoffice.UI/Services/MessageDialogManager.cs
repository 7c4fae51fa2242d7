/*
 * Translates the shared dialog enums into WPF MessageBox types, shows the box and maps the clicked
 * button back, so the view models never handle WPF types themselves.
 */
using System.Windows;
using Shared.Client.Enums;
using Shared.Client.Interfaces;

namespace Backoffice.UI.Services;

/// <summary>
/// Shows the view models' messages in a WPF MessageBox.
/// </summary>
public class MessageDialogManager : IMessageDialogManager
{
    public MessageDialogResult Show(string messageBoxText, string caption = "", MessageDialogButton button = MessageDialogButton.OK,
        MessageDialogIcon icon = MessageDialogIcon.None)
    {
        // Any button value without its own case, OK included, falls back to a single OK button.
        MessageBoxButton messageBoxButton = button switch
        {
            MessageDialogButton.OKCancel => MessageBoxButton.OKCancel,
            MessageDialogButton.YesNo => MessageBoxButton.YesNo,
            MessageDialogButton.YesNoCancel => MessageBoxButton.YesNoCancel,
            _ => MessageBoxButton.OK
        };
        // A MessageBox has no success icon, so success shows as information.
        MessageBoxImage image = icon switch
        {
            MessageDialogIcon.Information or MessageDialogIcon.Success => MessageBoxImage.Information,
            MessageDialogIcon.Question => MessageBoxImage.Question,
            MessageDialogIcon.Warning => MessageBoxImage.Warning,
            MessageDialogIcon.Error => MessageBoxImage.Error,
            _ => MessageBoxImage.None
        };

        // MessageBox.Show blocks until the box is closed. Example: Yes on a YesNo box returns
        // MessageDialogResult.Yes, and any result outside the four mapped ones becomes
        // MessageDialogResult.None.
        return MessageBox.Show(messageBoxText, caption, messageBoxButton, image) switch
        {
            MessageBoxResult.OK => MessageDialogResult.OK,
            MessageBoxResult.Cancel => MessageDialogResult.Cancel,
            MessageBoxResult.Yes => MessageDialogResult.Yes,
            MessageBoxResult.No => MessageDialogResult.No,
            _ => MessageDialogResult.None
        };
    }
}
