/*
 * Contract for one page inside an object dialog: SetParent links it to its owning
 * ICscObjectViewModel, Initialize and Activate get it ready, Validate and LastValidationResult
 * report correctness, and FillObjectRequest writes its fields into the request.
 */
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews
{
    public interface ICscPageViewModel : ICommandViewModel, IChangeable
    {
        bool IsValid { get; }
        bool BeforeCreateUpdateRequest();
        bool CanValidate { get; }
        Csc.Infrastructure.Validation.ValidationResult LastValidationResult { get; }
        void FillObjectRequest(CentralServer.ObjectRequestEx request);
        void Initialize();
        void RaiseValidationError();
        void SetParent(ICscObjectViewModel viewModel);
        bool Validate();
        PageViewModelInfo PageViewModelInfo { get; set; }
        void Activate();
    }
}
