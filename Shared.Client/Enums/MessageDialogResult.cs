/*
 * Lists a dialog's possible answers; None is the enum's default value.
 */
namespace Shared.Client.Enums;

public enum MessageDialogResult
{
    None,
    OK,
    Cancel,
    Yes,
    No
}
