/*
 * Lists the icons a message dialog can show, including none.
 */
namespace Shared.Client.Enums;

public enum MessageDialogIcon
{
    None,
    Information,
    Question,
    Warning,
    Error,
    Success
}
