/*
 * Drives the payment card screen: it builds the expiry month and year pick lists, records which
 * view opened it and the presenter mode, prefills the name fields from the user profile store, and
 * loads the saved cards on a background task behind a busy indicator. The card list lives in the
 * user profile store, and PaymentCardsList reads and replaces that collection directly, so the
 * store is the state shared with other screens. Adding a card checks the names, loads merchant
 * credentials for the relevant client into the store, then opens a card-validation page in the
 * generic web view. Deleting a card goes through a confirmation alert whose callback calls the
 * service. Setting a default card also calls the service; both then rebuild or reassign the list
 * so the view refreshes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Services;
using Lorvonia.Core.UiHelpers;
using Lorvonia.Core.Utilities;
using Lorvonia.Core.API;
using Newtonsoft.Json.Linq;

namespace Lorvonia.Core.ViewModels
{
    /// <summary>
    /// Long-running service calls are pushed to Task.Factory.StartNew and awaited from async void
    /// handlers, so each handler returns to its caller before the work finishes and reports
    /// problems only through alerts.
    /// </summary>
    public class PaymentCardsViewModel : MvxViewModel
    {
        #region Variables

        /// <summary>
        /// Copied from the presenter's Mode during construction; -1 only until then.
        /// </summary>
        private int _mode = -1;
        private MainViews _callingView = MainViews.Undefined;
        /// <summary>
        /// Holds the card position chosen in ArchivePaymentCard until the confirmation callback
        /// runs; -1 means nothing is pending and the callback does nothing.
        /// </summary>
        private int _archivePaymentCardIndex = -1;
        private IMvxCommand _addNewPaymentCardCommand;
        private IMvxCommand _expiryMonthListCommand;
        private IMvxCommand _expiryYearListCommand;
        private string _selectedExpiryMonth;
        private string _selectedExpiryYear;
        private List<string> _expiryMonths;
        private List<string> _expiryYears;
        private IMvxCommand _paymentCardsListCommand;
        private readonly IUserProfileStore _userProfileStore;
        private readonly IUserManagementService _userManagementService;
        private string _cardNumber;
        private string _securityCode;
        private string _firstName;
        private string _lastName;
        /// <summary>
        /// These result objects are created on first use and kept, so the background methods always
        /// have an instance to write a failure into when the service call throws.
        /// </summary>
        private UserAddPaymentCardResult _userAddPaymentCardResult;
        private UserArchivePaymentCardResult _userArchivePaymentCardResult;
        private UserSetDefaultPaymentCardResult _userSetDefaultPaymentCardResult;
        #endregion

        #region Constructor

        public PaymentCardsViewModel(IUserProfileStore userProfileStore, IUserManagementService userManagementService)
        {
            _userProfileStore = userProfileStore;
            _userManagementService = userManagementService;
            // The field is still null here, so this always creates a new list; index 0 holds
            // placeholder text, so month "01" sits at index 1 and the list has 13 entries.
            _expiryMonths = _expiryMonths ?? new List<string>();
            _expiryMonths.Add("Expiry month");
            for (int i = 1; i <= 12; i++)
            {
                _expiryMonths.Add(string.Format("{0:00}", i));
            }
            _expiryYears = _expiryYears ?? new List<string>();
            _expiryYears.Add("Expiry year");
            // Covers the current year and the next seven inclusive, eight years plus the
            // placeholder; a current year of Y gives "Y" through "Y+7", each padded to four
            // digits.
            for (int i = DateTime.Now.Year; i <= DateTime.Now.Year + 7; i++)
            {
                _expiryYears.Add(string.Format("{0:0000}", i));
            }
            // Read while constructing, so these reflect the navigation that opened this screen;
            // the calling view is also saved in the store as the payment cards return view.
            _callingView = Mvx.Resolve<IPresenter>().CallingView;
            _mode = Mvx.Resolve<IPresenter>().Mode;
            _userProfileStore.PaymentCardsReturnView = _callingView;
            FirstName = _userProfileStore.FirstName;
            LastName = _userProfileStore.LastName;
            // Starts the load without waiting for it; the constructor returns first and the list
            // change notification is raised once loading ends.
            LoadPaymentCards();
        }

        #endregion

        #region Properties and commands

        public string SelectedExpiryMonth
        {
            get { return _selectedExpiryMonth; }
            set
            {
                _selectedExpiryMonth = value;
                RaisePropertyChanged(() => SelectedExpiryMonth);
            }
        }

        public string SelectedExpiryYear
        {
            get { return _selectedExpiryYear; }
            set
            {
                _selectedExpiryYear = value;
                RaisePropertyChanged(() => SelectedExpiryYear);
            }
        }

        public List<string> ExpiryMonthList
        {
            get { return _expiryMonths; }
            set
            {
                _expiryMonths = value;
                RaisePropertyChanged(() => ExpiryMonthList);
            }
        }

        public List<string> ExpiryYearList
        {
            get { return _expiryYears; }
            set
            {
                _expiryYears = value;
                RaisePropertyChanged(() => ExpiryYearList);
            }
        }

        /// <summary>
        /// Each command is created on first access and cached, so bindings always receive the same
        /// instance.
        /// </summary>
        public IMvxCommand ExpiryMonthListCommand
        {
            get
            {
                _expiryMonthListCommand = _expiryMonthListCommand ??
                    new MvxCommand(() => ExpiryMonthSelect());
                return _expiryMonthListCommand;
            }
        } 

        public IMvxCommand ExpiryYearListCommand
        {
            get
            {
                _expiryYearListCommand = _expiryYearListCommand ??
                    new MvxCommand(() => ExpiryYearSelect());
                return _expiryYearListCommand;
            }
        }

        private void ExpiryMonthSelect()
        {
            
        }

        private void ExpiryYearSelect()
        {
          
        }



        public string FirstName
        {
            get { return _firstName; }
            set
            {
                _firstName = value;
                RaisePropertyChanged(() => FirstName);
            }
        } 

        public string LastName
        {
            get { return _lastName; }
            set
            {
                _lastName = value;
                RaisePropertyChanged(() => LastName);
            }
        } 

        public string CardNumber
        {
            get { return _cardNumber; }
            set
            {
                _cardNumber = value;
                RaisePropertyChanged(() => CardNumber);
            }
        } 

        public string SecurityCode
        {
            get { return _securityCode; }
            set
            {
                _securityCode = value;
                RaisePropertyChanged(() => SecurityCode);
            }
        }

        /// <summary>
        /// Has no backing field: the store's collection is the source, and assigning replaces the
        /// store's collection, which is how the delete and default handlers publish their updated
        /// lists.
        /// </summary>
        public ObservableCollection<PaymentCard> PaymentCardsList
        {
            get { return _userProfileStore.PaymentCards; }
            set
            {
                _userProfileStore.PaymentCards = value;
                RaisePropertyChanged(() => PaymentCardsList);
            }
        }

        public IMvxCommand PaymentsCardListCommand
        {
            get
            {
                _paymentCardsListCommand = _paymentCardsListCommand ??
                    new MvxCommand(() => PaymentsCardListClick());
                return _paymentCardsListCommand;
            }
        } 

        private void PaymentsCardListClick()
        {
           
        }

        public IMvxCommand AddNewPaymentCardCommand
        {
            get
            {
                _addNewPaymentCardCommand = _addNewPaymentCardCommand ??
                    new MvxCommand(() => AddNewPaymentCardClick());
                return _addNewPaymentCardCommand;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The store's load runs on the thread pool; it returns an error string, or null or empty
        /// on success. The busy indicator is hidden and the list notification raised in every case,
        /// and an alert appears only for a non-empty result.
        /// </summary>
        private async void LoadPaymentCards()
        {
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Loading cards ... Please wait");
            string result = await Task.Factory.StartNew(() => LoadPaymentCardsAsync());
            Mvx.Resolve<IBusyIndicator>().HideBusy();
            RaisePropertyChanged(() => PaymentCardsList);
            if (!string.IsNullOrEmpty(result))
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder
                    {
                        Title = "Payment cards",
                        Message = result,
                        AlertType = AlertTypes.Error
                    }, null);
            }
        }

        /// <summary>
        /// Runs synchronously on the worker thread; any exception is turned into a fixed message so
        /// the awaiting handler never sees it thrown.
        /// </summary>
        private string LoadPaymentCardsAsync()
        {
            try
            {
                return _userProfileStore.LoadPaymentCards();
            }
            catch (Exception)
            {
                return "There was a problem loading your cards.";
            }
        }
        /// <summary>
        /// Checks run in order: first name, last name, then merchant configuration; the first
        /// failure records its text, shows one error alert and stops, so no web view opens.
        /// </summary>
        private async void AddNewPaymentCardClick()
        {
            _userAddPaymentCardResult = _userAddPaymentCardResult ?? new UserAddPaymentCardResult();
            if (string.IsNullOrEmpty(FirstName))
            {
                _userAddPaymentCardResult.Success = false;
                _userAddPaymentCardResult.Result = "Please enter a first name";
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder
                {
                    Title = "Payment cards",
                    Message = _userAddPaymentCardResult.Result,
                    AlertType = AlertTypes.Error
                }, null);
                return;
            }
            if (string.IsNullOrEmpty(LastName))
            {
                _userAddPaymentCardResult.Success = false;
                _userAddPaymentCardResult.Result = "Please enter a last name";
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder
                {
                    Title = "Payment cards",
                    Message = _userAddPaymentCardResult.Result,
                    AlertType = AlertTypes.Error
                }, null);
                return;
            }
            // Uses the requested parking session's location client when one is set with a positive
            // id, otherwise the application's default client id.
            bool configurationResult = false;
            if (_userProfileStore.RequestedParkingSessionDetails != null &&
                _userProfileStore.RequestedParkingSessionDetails.LocationDetails != null
                && _userProfileStore.RequestedParkingSessionDetails.LocationDetails.ClientId > 0)
            {
                configurationResult = LoadAuthMerchant(_userProfileStore.RequestedParkingSessionDetails.LocationDetails.ClientId);
            } else
            {
                configurationResult = LoadAuthMerchant(Data.Constants.ClientId);
            }
            if (!configurationResult)
            {
                _userAddPaymentCardResult.Success = false;
                _userAddPaymentCardResult.Result = "Payment authorisation service unavailable. Please try again or contact us if this problem persists";
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder
                {
                    Title = "Payment cards",
                    Message = _userAddPaymentCardResult.Result,
                    AlertType = AlertTypes.Error
                }, null);
                return;
            }
            // Every value is escaped with Uri.EscapeDataString so spaces or ampersands cannot
            // break the query; for example "Ann Marie" becomes "Ann%20Marie". The terminal id,
            // key, address and hash key are the store values LoadAuthMerchant has just written.
            string webURI = string.Format("https://mobile.cardpay.example/CardValidate?ekashu_card_first_name={0}&ekashu_card_last_name={1}"
                + "&ekashu_seller_id={2}&ekashu_seller_key={3}&ekashu_url={4}&hashKey={5}", Uri.EscapeDataString(this.FirstName),
                Uri.EscapeDataString(this.LastName), Uri.EscapeDataString(_userProfileStore.AuthTerminalId),
                Uri.EscapeDataString(_userProfileStore.AuthTerminalKey), Uri.EscapeDataString(_userProfileStore.AuthUrl),
                 Uri.EscapeDataString(_userProfileStore.AuthHashKey));
            _userProfileStore.SetGenericWebView("Add payment card", true, webURI, null, null, 0, null, MainViews.Undefined);
            // Opens the generic web screen sliding in from the left, passing PaymentCards as the
            // calling view.
            Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromLeft, MainViews.PaymentCards, -1);
        }

        /// <summary>
        /// Only records the position and asks for confirmation; the deletion itself happens in
        /// AlertArchiveCallback when the user answers.
        /// </summary>
        public void ArchivePaymentCard(int indexPosition)
        {
            _archivePaymentCardIndex = indexPosition;
            Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder
            {
                Title = "Payment cards",
                Message = "Please click OK confirm you want to delete this payment card",
                AlertType = AlertTypes.Question,
                Button2Text = "Cancel"
            }, AlertArchiveCallback);
            return;

        }

        public async void AlertArchiveCallback(object sender, AlertPopupResult e)
        {
            // Button 2 is the one labelled Cancel in ArchivePaymentCard, so any other button
            // proceeds.
            if (e.ButtonSelected == 2)
            { // Cancel
                return;
            }
            if (_archivePaymentCardIndex == -1)
            {
                return;
            }
            _userArchivePaymentCardResult = _userArchivePaymentCardResult ?? new UserArchivePaymentCardResult();
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Deleting card ... Please wait");
            // The background method replaces the result object with the service's answer, so
            // Success and Result are read only after the await.
            await Task.Factory.StartNew(() => ArchivePaymentCardAsync(_archivePaymentCardIndex));
            Mvx.Resolve<IBusyIndicator>().HideBusy();
            if (_userArchivePaymentCardResult.Success)
            {
                // Removes by the stored position from the local collection, so that position must
                // still point at the card that was sent to the service.
                _userProfileStore.PaymentCards.RemoveAt(_archivePaymentCardIndex);
                // A positive id means the service chose a new default card. The list is rebuilt
                // from fresh copies with only that id marked default; for example, after deleting
                // the default card, cards with ids 7 and 9 remain and the service returns 7, so
                // card 7 becomes default and card 9 does not. The copies carry only expiry date,
                // masked number, id and the default flag.
                if (_userArchivePaymentCardResult.NewDefaultPaymentCard > 0)
                {
                    ObservableCollection<PaymentCard> tempPaymentCardList = new ObservableCollection<PaymentCard>();
                    for (int i = 0; i < _userProfileStore.PaymentCards.Count; i++)
                    {
                        if (_userProfileStore.PaymentCards[i].PaymentCardId == _userArchivePaymentCardResult.NewDefaultPaymentCard)
                        {
                            tempPaymentCardList.Add(new PaymentCard
                            {
                                ExpiryDate = _userProfileStore.PaymentCards[i].ExpiryDate,
                                MaskedCardNumber = _userProfileStore.PaymentCards[i].MaskedCardNumber,
                                PaymentCardId = _userProfileStore.PaymentCards[i].PaymentCardId,
                                IsDefault = true
                            });
                        } else
                        {
                            tempPaymentCardList.Add(new PaymentCard
                            {
                                ExpiryDate = _userProfileStore.PaymentCards[i].ExpiryDate,
                                MaskedCardNumber = _userProfileStore.PaymentCards[i].MaskedCardNumber,
                                PaymentCardId = _userProfileStore.PaymentCards[i].PaymentCardId,
                                IsDefault = false
                            });
                        }
                    }
                    PaymentCardsList = tempPaymentCardList;
                } else
                {
                    // Assigning the same collection back still raises the PaymentCardsList change
                    // so the view refreshes after the removal.
                    PaymentCardsList = _userProfileStore.PaymentCards;
                }
            } else
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder
                    {
                        Title = "Payment cards",
                        Message = _userArchivePaymentCardResult.Result,
                        AlertType = AlertTypes.Error
                    }, null);
            }
        }

        /// <summary>
        /// Runs on the worker thread; on an exception the existing result object gets the
        /// exception's message, which the callback then shows as the alert text.
        /// </summary>
        private void ArchivePaymentCardAsync(int indexPosition)
        {
            try
            {
                _userArchivePaymentCardResult = _userManagementService.ArchivePaymentCard(_userProfileStore.AccessToken, _userProfileStore.PaymentCards[indexPosition].PaymentCardId);
            }
            catch (Exception ex)
            {
                _userArchivePaymentCardResult.Success = false;
                _userArchivePaymentCardResult.Result = ex.Message;
            }
        }

        /// <summary>
        /// Follows the same pattern as deletion but without confirmation. On success every card is
        /// copied with the flag cleared, then only the chosen position is set; with three cards and
        /// position 2, only the third is default.
        /// </summary>
        public async void DefaultPaymentCard(int indexPosition)
        {
            _userSetDefaultPaymentCardResult = _userSetDefaultPaymentCardResult ?? new UserSetDefaultPaymentCardResult();
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Setting primary ... Please wait");
            await Task.Factory.StartNew(() => DefaultPaymentCardAsync(indexPosition));
            Mvx.Resolve<IBusyIndicator>().HideBusy();
            if (_userSetDefaultPaymentCardResult.Success)
            {
                ObservableCollection<PaymentCard> tempPaymentCardList = new ObservableCollection<PaymentCard>();
                for (int i = 0; i < _userProfileStore.PaymentCards.Count; i++)
                {
                    tempPaymentCardList.Add(new PaymentCard
                        {
                            MaskedCardNumber = _userProfileStore.PaymentCards[i].MaskedCardNumber,
                            ExpiryDate = _userProfileStore.PaymentCards[i].ExpiryDate,
                            PaymentCardId = _userProfileStore.PaymentCards[i].PaymentCardId,
                            IsDefault = false
                        });
                }
                tempPaymentCardList[indexPosition].IsDefault = true;
                PaymentCardsList = tempPaymentCardList;
            } else
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder
                {
                    Title = "Payment cards",
                    Message = _userSetDefaultPaymentCardResult.Result,
                    AlertType = AlertTypes.Error
                }, null);
            }
        }

        /// <summary>
        /// Reads the card id at the given position from the store and replaces the result object
        /// with the service's answer; a thrown exception instead marks the existing object failed
        /// with its message.
        /// </summary>
        private void DefaultPaymentCardAsync(int indexPosition)
        {
            try
            {
                _userSetDefaultPaymentCardResult = _userManagementService.SetDefaultPaymentCard(_userProfileStore.AccessToken, _userProfileStore.PaymentCards[indexPosition].PaymentCardId);
            }
            catch (Exception ex)
            {
                _userSetDefaultPaymentCardResult.Success = false;
                _userSetDefaultPaymentCardResult.Result = ex.Message;
            }
        }

        /// <summary>
        /// Resolves the settings service as the concrete ApplicationSettingsService, fetches
        /// configuration for the native channel id and the given client, and copies the terminal
        /// id, terminal key and hash key from the MerchantDetails attribute into the store, while
        /// the auth address is a fixed value. A failed fetch, a missing attribute or key, or a
        /// failed cast all end as false, and the caller then shows the unavailable message.
        /// </summary>
        private bool LoadAuthMerchant(int clientId)
        {
            try
            {
                var applicationSettingsService = (ApplicationSettingsService)Mvx.Resolve<IApplicationSettingsService>();
                // Check app configuration
                GetConfigurationResult configurationResult = applicationSettingsService.GetConfiguration(Mvx.Resolve<INativeSettings>().LorvoniaChannelId, clientId);
                if (configurationResult.Success)
                {
                    _userProfileStore.AuthTerminalId = ((JContainer)configurationResult.Configuration.Attributes["MerchantDetails"])["AuthTerminalId"].ToString();
                    _userProfileStore.AuthTerminalKey = ((JContainer)configurationResult.Configuration.Attributes["MerchantDetails"])["AuthTerminalKey"].ToString();
                    _userProfileStore.AuthUrl = "https://live.ekashu.com";
                    _userProfileStore.AuthHashKey = ((JContainer)configurationResult.Configuration.Attributes["MerchantDetails"])["AuthHashKey"].ToString();
                    return true;
                } else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

    }
}
