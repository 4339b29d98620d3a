/*
 * Collects a support enquiry, sends it through the user management service and shows the outcome.
 * The constructor only loads the category list and selects its first entry; Setup, called
 * separately, fills the fields from values saved in the profile store. Submit shows a busy
 * indicator, runs the service call on a background task, then shows a success or error alert. Only
 * dismissing the success alert clears the stored support form values and closes the view, so a
 * failed submission keeps both the entries and the view.
 */
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.API;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Local;
using Lorvonia.Core.Services;
using Lorvonia.Core.UiHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Lorvonia.Core.ViewModels
{
    public class SupportViewModel : MvxViewModel
    {

        #region "Bindable Properties"

        private string _emailAddress;
        private string _enquiryText;
        private string _mobileNumber;
        private string _vehicleRegistration;
        private string _orderReference;

        private IMvxCommand _faqCommand;

        private IMvxCommand _submitCommand;
        private IMvxCommand _supportCategoryListCommand;

        private readonly IUserManagementService _userManagementService;
        private readonly IUserProfileStore _userProfileStore;

        private SupportCategory _selectedSupportCategory;
        private List<SupportCategory> _supportCategories;

        private UserSubmitEnquiryResult _userSubmitEnquiryResult;

        #endregion

        public SupportViewModel(IUserManagementService userManagementService, IUserProfileStore userProfileStore)
        {

            _userManagementService = userManagementService;
            _userProfileStore = userProfileStore;

            // The field is null at this point, so a new category list is always created; indexing
            // [0] below throws if that list is empty.
            _supportCategories = _supportCategories ?? new Local.SupportCategories();
            // Sets the field directly, so no change notification is raised during construction.
            _selectedSupportCategory = _supportCategories[0];

        }

        public SupportCategory SelectedSupportCategory
        {
            get { return _selectedSupportCategory; }
            set { _selectedSupportCategory = value; RaisePropertyChanged(() => SelectedSupportCategory); }
        }

        public List<SupportCategory> SupportCategoryList
        {
            get { return _supportCategories; }
            set { _supportCategories = value; RaisePropertyChanged(() => SupportCategoryList); }
        }

        public string EnquiryText
        {
            get { return _enquiryText; }
            set { _enquiryText = value; RaisePropertyChanged(() => EnquiryText); }
        }

        public string EmailAddress
        {
            get { return _emailAddress; }
            set { _emailAddress = value; RaisePropertyChanged(() => EmailAddress); }
        }

        public string MobileNumber
        {
            get { return _mobileNumber; }
            set { _mobileNumber = value; RaisePropertyChanged(() => MobileNumber); }
        }

        public string VehicleRegistration
        {
            get { return _vehicleRegistration; }
            set { _vehicleRegistration = value; RaisePropertyChanged(() => VehicleRegistration); }
        }

        public string OrderReference
        {
            get { return _orderReference; }
            set { _orderReference = value; RaisePropertyChanged(() => OrderReference); }
        }

        public IMvxCommand SupportCategoryListCommand
        {
            get
            {
                // Created once and cached, so bindings always receive the same command instance.
                _supportCategoryListCommand = _supportCategoryListCommand ?? new MvxCommand(SupportCategoryListSelect);
                return _supportCategoryListCommand;
            }
        }

        private void SupportCategoryListSelect()
        {
            ListPopupBuilder builder = new ListPopupBuilder();
            builder.Title = "Select category";
            // Items keep the order of _supportCategories, so the popup's selected position maps
            // straight back to an entry in the callback.
            builder.ListItems = _supportCategories.Select(i => new ListItem(i.Name, i.SupportCategoryId)).ToList();
            Mvx.Resolve<IListPopup>().DisplayListPopup(this, builder, SupportCategoryListCallBack);
        }

        public void SupportCategoryListCallBack(object sender, ListPopupResult e)
        {
            // A position outside the list throws.
            SelectedSupportCategory = _supportCategories[e.itemSelected];
        }

        public IMvxCommand FAQCommand
        {
            get
            {
                _faqCommand = _faqCommand ?? new MvxCommand(FAQ);
                return _faqCommand;
            }
        }

        private void FAQ()
        {

            Mvx.Resolve<IPresenter>().LaunchView(MainViews.FAQ, SlideMode.FromRight, MainViews.Support, -1);

        }

        public IMvxCommand SubmitCommand
        {
            get
            {
                _submitCommand = _submitCommand ??
                                        new MvxCommand(Submit);
                return _submitCommand;
            }
        }

        /// <summary>
        /// Declared async void, like the profile update, so callers cannot await it or see when it
        /// ends.
        /// </summary>
        private async void Submit()
        {

            // Created before the background call so the exception path in SubmitAsync always has
            // an object to set.
            _userSubmitEnquiryResult = _userSubmitEnquiryResult ??
                                       new UserSubmitEnquiryResult();

            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Submitting ... Please wait");

            // The blocking service call runs off the UI thread, and the result check below waits
            // until it has finished.
            await Task.Factory.StartNew(() => SubmitAsync());

            Mvx.Resolve<IBusyIndicator>().HideBusy();

            if (_userSubmitEnquiryResult.Success)
            {

                var alertPopupBuilder = new AlertPopupBuilder
                {
                    Title = "Support",
                    Message = _userSubmitEnquiryResult.Result,
                    AlertType = AlertTypes.Success
                };

                // Only the success alert gets a callback, so the form is cleared and closed only
                // after a successful submission.
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, alertPopupBuilder, AlertCallBack);

            }
            else
            {

                var alertPopupBuilder = new AlertPopupBuilder
                {
                    Title = "Support",
                    Message = _userSubmitEnquiryResult.Result,
                    AlertType = AlertTypes.Error
                };

                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, alertPopupBuilder, null);

            }

        }

        /// <summary>
        /// Resets the saved support form so the next Setup shows the first category and empty
        /// vehicle, order and enquiry fields; the stored email and mobile number are kept.
        /// </summary>
        public void AlertCallBack(object sender, AlertPopupResult e)
        {

            _userProfileStore.SupportFormCategoryIndex = 0;
            _userProfileStore.SupportFormVRM = string.Empty;
            _userProfileStore.SupportFormOrderReference = string.Empty;
            _userProfileStore.SupportFormBody = string.Empty;

            Close(this);

        }

        /// <summary>
        /// Runs synchronously despite its name, because Submit runs it on a background task. Any
        /// exception becomes a failed result carrying the exception message, which the error alert
        /// then shows.
        /// </summary>
        private void SubmitAsync()
        {

            try
            {

                // Sends the category's Name rather than its id; a null SelectedSupportCategory
                // throws here and is reported as a failure through the catch.
                _userSubmitEnquiryResult = _userManagementService.SubmitEnquiry(SelectedSupportCategory.Name, EmailAddress,
                                                                                EnquiryText, MobileNumber, VehicleRegistration, OrderReference);

            }
            catch (Exception e)
            {

                _userSubmitEnquiryResult.Success = false;
                _userSubmitEnquiryResult.Result = e.Message;

            }
        }

        /// <summary>
        /// Must be called after construction to load the fields, since the constructor does not
        /// read the store.
        /// </summary>
        public void Setup()
        {
            // Null or empty stored values become "", so after Setup these fields hold an empty
            // string rather than null.
            EmailAddress = string.IsNullOrEmpty(_userProfileStore.EmailAddress) ? "" : _userProfileStore.EmailAddress;
            MobileNumber = string.IsNullOrEmpty(_userProfileStore.MobileNumber) ? "" : _userProfileStore.MobileNumber;
            VehicleRegistration = string.IsNullOrEmpty(_userProfileStore.SupportFormVRM) ? "" : _userProfileStore.SupportFormVRM;
            OrderReference = string.IsNullOrEmpty(_userProfileStore.SupportFormOrderReference) ? "" : _userProfileStore.SupportFormOrderReference;
            EnquiryText = string.IsNullOrEmpty(_userProfileStore.SupportFormBody) ? "" : _userProfileStore.SupportFormBody;
            // A stored index of 0 or less falls back to the first category, and an index at or
            // beyond the list length throws ArgumentOutOfRangeException; a stored index of 2, for
            // example, selects the third category.
            SelectedSupportCategory = _userProfileStore.SupportFormCategoryIndex > 0 ? _supportCategories[_userProfileStore.SupportFormCategoryIndex] : _supportCategories[0];
        }

    }
}
