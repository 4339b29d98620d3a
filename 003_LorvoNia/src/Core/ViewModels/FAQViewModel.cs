/*
 * Backs the FAQ screen with a single command that closes this view model; the command is built on
 * first access and kept in its field for later bindings.
 */
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.Interfaces;

namespace Lorvonia.Core.ViewModels
{
    public class FAQViewModel
        : MvxViewModel, ICacheableViewModel
    {
        #region Class Properties

        private IMvxCommand _closeFAQCommand;

        #endregion

        #region Public Properties

        #region CloseFAQCommand

        public IMvxCommand CloseFAQCommand
        {
            get { return _closeFAQCommand = _closeFAQCommand ?? new MvxCommand(CloseFAQ); }
        }

        private void CloseFAQ()
        {
            // Close the screen.
            Close(this);    
        }

        #endregion
        #endregion
    }
}
