/*
 * Displays an advert of the given kind, tied to the view model passed in.
 */
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.Enums;

namespace Lorvonia.Core.Interfaces
{
    public interface IAdvert
    {
        void DisplayAdvert(IMvxViewModel viewModel, AdvertTypes advertType);
    }
}
