using Shared.Client.Enums;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Validators;
using Xunit;

namespace Enterprise.Tests;

public class ClientRuleTests
{
    [Fact]
    public void A_product_unit_needs_a_unit()
    {
        var validator = new ProductUomValidator();

        ValidationResult without = validator.Validate(new ProductUom());
        ValidationResult with = validator.Validate(new ProductUom { UOM = new UOM { Id = Guid.NewGuid(), Code = "KG" } });

        Assert.False(without.IsValid);
        Assert.False(string.IsNullOrEmpty(without.Reason));
        Assert.True(with.IsValid);
    }

    [Fact]
    public void ShowError_shows_OK_with_the_error_icon()
    {
        var dialogs = new RecordingDialogs();

        ((IMessageDialogManager)dialogs).ShowError("Falhou", "Erro interno");

        Assert.Equal(("Falhou", "Erro interno", MessageDialogButton.OK, MessageDialogIcon.Error), dialogs.Shown.Single());
    }

    private sealed class RecordingDialogs : IMessageDialogManager
    {
        public List<(string, string, MessageDialogButton, MessageDialogIcon)> Shown { get; } = [];

        public MessageDialogResult Show(string messageBoxText, string caption = "", MessageDialogButton button = MessageDialogButton.OK,
            MessageDialogIcon icon = MessageDialogIcon.None)
        {
            Shown.Add((messageBoxText, caption, button, icon));
            return MessageDialogResult.OK;
        }
    }
}
