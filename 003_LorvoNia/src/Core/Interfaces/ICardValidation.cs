/*
 * Declares card validation from server details and card details, returning a task of
 * CardValidationResult, along with the fields a validation result exposes.
 */
using System.Threading.Tasks;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.Core.Interfaces
{
    public interface ICardValidation
    {
        Task<CardValidationResult> ValidateCard(IMvxViewModel viewModel, CardValidationServerDetailsDto serverDetails, CardValidationCardDetailsDto cardDetails);
    }

    /// <summary>
    /// Every member has a setter, so an implementer fills the result field by field; the Success
    /// flag is separate from the Result text.
    /// </summary>
    public interface ICardValidationResult
    {
        bool Success { get; set; }
        string Result { get; set; }
        string CardHash { get; set; }
        string CardReference { get; set; }
        string AuthCode { get; set; }

        string CardScheme { get; set; }

        bool IsDebit { get; set; }
    }
}
