/*
 * Lists the button sets a message dialog can offer the user.
 */
namespace Shared.Client.Enums;

public enum MessageDialogButton
{
    OK,
    OKCancel,
    YesNo,
    YesNoCancel
}
