/*
 * Checks client rules that need no server: the product unit validator, the change flag of
 * ProductUomModel, and the ShowError helper of IMessageDialogManager, whose call is captured by a
 * recording dialog manager.
 */
using Shared.Client.Enums;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Common.Validators;
using Xunit;

namespace Enterprise.Tests;

public class ClientRuleTests
{
    [Fact]
    public void A_product_unit_needs_a_unit()
    {
        var validator = new ProductUomValidator();

        // An empty ProductUom has both UOM and UOMId null, the one case the validator rejects;
        // setting only UOM is enough to pass.
        ValidationResult without = validator.Validate(new ProductUom());
        ValidationResult with = validator.Validate(new ProductUom { UOM = new UOM { Id = Guid.NewGuid(), Code = "KG" } });

        Assert.False(without.IsValid);
        Assert.False(string.IsNullOrEmpty(without.Reason));
        Assert.True(with.IsValid);
    }

    [Fact]
    public void A_product_unit_model_turns_changed_when_its_unit_changes()
    {
        var kilo = new UOM { Id = Guid.NewGuid(), Code = "KG" };
        var box = new UOM { Id = Guid.NewGuid(), Code = "CX" };
        var productUom = new ProductUom { Id = Guid.NewGuid(), UOMId = kilo.Id, UOM = kilo };

        // New assigns UOM through the generated setter, which fires OnUOMChanged and raises
        // IsChanged, so New must reset the flag afterwards for this assertion to hold.
        ProductUomModel model = ProductUomModel.New(productUom);
        Assert.False(model.IsChanged);

        model.UOM = box;
        ProductUom edited = model.GetEntity();

        Assert.True(model.IsChanged);
        // GetEntity keeps the original Id but takes UOMId and UOM from the newly chosen unit.
        Assert.Equal((productUom.Id, box.Id, "CX"), (edited.Id, edited.UOMId, edited.UOM?.Code));
    }

    [Fact]
    public void ShowError_shows_OK_with_the_error_icon()
    {
        var dialogs = new RecordingDialogs();

        ((IMessageDialogManager)dialogs).ShowError("Falhou", "Erro interno");

        // The single recorded call shows that ShowError forwards to Show with the text and caption
        // unchanged, the OK button and the error icon.
        Assert.Equal(("Falhou", "Erro interno", MessageDialogButton.OK, MessageDialogIcon.Error), dialogs.Shown.Single());
    }

    /// <summary>
    /// Records every Show call's arguments and answers OK, so the test sees exactly what a helper
    /// passed.
    /// </summary>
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
