/*
 * Drives a parking pass screen that either shows an already active pass or takes the user through
 * choosing a duration and payment method, pricing the pass and booking it. Setup loads the pass
 * state from the user profile store on a background task, then either fills the expiry, zone and
 * renewal texts or rebuilds the shared RequestedParkingSession with fresh location details, a
 * first duration and a payment card. The view opens list popups through commands, and the
 * callbacks write the chosen duration and card back into that shared request object, which the
 * cost and booking calls later read. A purchase runs in a fixed order: terms check, cost request,
 * confirmation alert, then either a direct booking or a native device payment whose token callback
 * finishes the booking. A successful booking is put at the front of the store's session list, may
 * schedule a local notification and opens a web confirmation view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Local;
using Lorvonia.Core.Services;
using Lorvonia.Core.UiHelpers;
using Cirrious.CrossCore;
using Lorvonia.Core.API;
using System.Threading.Tasks;

namespace Lorvonia.Core.ViewModels
{
    /// <summary>
    /// MvvmCross view model whose three services come from the constructor, while the busy
    /// indicator, popups, presenter, notifications, geo data and native payment are resolved
    /// through Mvx.Resolve at each call, so they must be registered before these methods run.
    /// </summary>
    public class ParkingPassViewModel : MvxViewModel
    {
        private IMvxCommand _aboutParkingPassInfoCommand;
        private IMvxCommand _viewTermsCommand;

        private bool _termsAccepted;

        /// <summary>
        /// Screen position and width of the duration and card buttons, supplied by the view through
        /// the properties below and used only to place the list popups next to those buttons.
        /// </summary>
        private int _buttonDurationsX;
        private int _buttonDurationsY;
        private int _buttonPaymentCardsX;
        private int _buttonPaymentCardsY;
        private int _buttonWidth;
        /// <summary>
        /// Month counts offered for the pass, rebuilt by LoadDurations; the index returned by the
        /// duration popup is used directly as an index into this list.
        /// </summary>
        private List<int> _durations;

        private string _selectedDurationText;
        private string _selectedPaymentCardText;
        private string _parkingPassExpiryText;
        private string _parkingPassZonesText;
        private string _parkingPassInstructionCurrentPassTitle;

        private IMvxCommand _durationsButtonCommand;
        private IMvxCommand _paymentCardButtonCommand;
        private IMvxCommand _getParkingCostCommand;

        /// <summary>
        /// Sent as the rate type on every cost request, and so copied into the booking;
        /// RateTypeName is the unit placed after the quantity in the saved session's duration text,
        /// e.g. "3 Months".
        /// </summary>
        private const int RateTypeId = 5;
        private const string RateTypeName = "Months";

        /// <summary>
        /// True while a booking request is running and cleared in
        /// ProcessParkingCreateBookingResult; while it is true, taps on the cost button do nothing.
        /// </summary>
        private bool _bookingInProgress;

        private readonly IUserManagementService _userManagementService;
        private readonly IUserProfileStore _userProfileStore;
        private readonly IParkingService _parkingService;

        /// <summary>
        /// Null until the view sets it; Setup calls it once loading has finished.
        /// </summary>
        private EventHandler<bool> _displayPassDetailsCallback;

		private const bool NativePayments = false;

        /// <summary>
        /// Kept between calls: the cost result feeds the confirmation alert and the native payment
        /// amounts, and the booking result feeds the saved session and the success view. Both are
        /// created before their first service call so the catch blocks always have an object to
        /// write into.
        /// </summary>
        private ParkingGetCostResult _parkingGetCostResult;
        private ParkingCreateBookingResult _parkingCreateBookingResult;

        public ParkingPassViewModel(IUserManagementService userManagementService, IUserProfileStore userProfileStore, IParkingService parkingService)
        {
            _userManagementService = userManagementService;
            _userProfileStore = userProfileStore;
            _parkingService = parkingService;
            _displayPassDetailsCallback = null;
            _bookingInProgress = false;
            // Starts false, so no cost request can be made until the view reports that the terms
            // were accepted.
            TermsAccepted = false;
        }

        /// <summary>
        /// Write-only; Setup invokes it with the view model as sender and true when a pass is
        /// already active, letting the view choose between the pass details and the purchase
        /// controls.
        /// </summary>
        public EventHandler<bool> DisplayPassDetailsCallback
        {
            set
            {
                _displayPassDetailsCallback = value;
            }
        }

        public int ButtonPaymentCardsX
        {
            get { return _buttonPaymentCardsX; }
            set { _buttonPaymentCardsX = value; }
        }
        public int ButtonPaymentCardsY
        {
            get { return _buttonPaymentCardsY; }
            set { _buttonPaymentCardsY = value; }
        }
        public int ButtonDurationsX
        {
            get { return _buttonDurationsX; }
            set { _buttonDurationsX = value; }
        }
        public int ButtonDurationsY
        {
            get { return _buttonDurationsY; }
            set { _buttonDurationsY = value; }
        }
        public int ButtonWidth
        {
            get { return _buttonWidth; }
            set { _buttonWidth = value; }
        }
        /// <summary>
        /// Counts the store's cards and reads 0 when the store has no card list loaded yet.
        /// </summary>
        public int PaymentCardsTotal
        {
            get { return _userProfileStore.PaymentCards == null ? 0 : _userProfileStore.PaymentCards.Count; }
            // no setter
        }
        /// <summary>
        /// The setter raises no change notification; LoadDurations fills the backing field
        /// directly.
        /// </summary>
        public List<int> DurationList
        {
            get { return _durations; }
            set
            {
                _durations = value;            }
        }
        /// <summary>
        /// The text setters here each raise PropertyChanged so bound labels refresh; code below
        /// often writes the backing field and then the property, and only the property write
        /// notifies the view.
        /// </summary>
        public string SelectedDurationText
        {
            get { return _selectedDurationText; }
            set
            {
                _selectedDurationText = value; RaisePropertyChanged(() => SelectedDurationText);
            }
        }
        public string SelectedPaymentCardText
        {
            get { return _selectedPaymentCardText; }
            set
            {
                _selectedPaymentCardText = value; RaisePropertyChanged(() => SelectedPaymentCardText);
            }
        }
        public string ParkingPassExpiryText
        {
            get { return _parkingPassExpiryText; }
            set
            {
                _parkingPassExpiryText = value; RaisePropertyChanged(() => ParkingPassExpiryText);
            }
        }
        public string ParkingPassZonesText
        {
            get { return _parkingPassZonesText; }
            set
            {
                _parkingPassZonesText = value; RaisePropertyChanged(() => ParkingPassZonesText);
            }
        }
        public string ParkingPassInstructionCurrentPassTitle
        {
            get { return _parkingPassInstructionCurrentPassTitle; }
            set
            {
                _parkingPassInstructionCurrentPassTitle = value; RaisePropertyChanged(() => ParkingPassInstructionCurrentPassTitle);
            }
        }

        /// <summary>
        /// Read only by the cost button handler; setting it raises no change notification.
        /// </summary>
        public bool TermsAccepted
        {
            get { return _termsAccepted;}
            set { _termsAccepted = value;}
        }

        /// <summary>
        /// Entry point called by the view: shows a busy indicator, loads everything away from the
        /// calling thread, then reports whether a pass is active and hides the indicator.
        /// </summary>
        public async void Setup()
        {
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Loading ... Please wait");

            // SetupAsync runs synchronously inside the started task, so the await resumes only
            // after all loading and text updates are done.
            await Task.Factory.StartNew(() => { SetupAsync(); });

            if (_displayPassDetailsCallback != null)
            {
                _displayPassDetailsCallback((this), _userProfileStore.ParkPassActive);
            }

            Mvx.Resolve<IBusyIndicator>().HideBusy();
        }

        /// <summary>
        /// Despite its name this method is synchronous; it is run on a task by Setup. It loads the
        /// stored pass first, because ParkPassActive decides whether the screen shows pass details
        /// or prepares a new purchase.
        /// </summary>
        public void SetupAsync()
        {
            _userProfileStore.LoadParkingPass();

            if (_userProfileStore.ParkPassActive)
            {
                DateTime d = _userProfileStore.ParkingPassResponse.EndTime;
                // An end time of exactly midnight is moved back one second so the expiry shows as
                // 11:59 PM of the previous day instead of 12:00 AM of the next day.
                if (d.Hour == 0 && d.Minute == 0 && d.Second == 0)
                {
                    d = d.AddSeconds(-1);
                }
                // The autorenew preference only changes one word of the instruction text: the
                // second branch inserts "not ".
                if (_userProfileStore.Preference_Pass_Autorenew)
                {
                    _parkingPassInstructionCurrentPassTitle = "Your pass is " + "" + "set for auto-renewal on expiry. You can change this setting from the Preferences menu option." + "\n\nYour current pass allowance for today :";
                }
                else
                {
                    _parkingPassInstructionCurrentPassTitle = "Your pass is " + "not " + "set for auto-renewal on expiry. You can change this setting from the Preferences menu option." + "\n\nYour current pass allowance for today :";
                }
                // The same date fills both format slots, e.g. a pass ending at 17:30 shows its
                // day, abbreviated month and year, then "5:30 PM".
                _parkingPassExpiryText = String.Format("Expiry : {0:dd MMM yyyy} at {0:h:mm tt}", d);
                _parkingPassZonesText = "";
                // Builds one line per unused zone allowance, each followed by a blank line; the
                // int cast drops any fractional part of the hours.
                foreach (LorvoNia.Common.DomainEntities.Parking.ParkingPassResponse.UnusedHours u in _userProfileStore.ParkingPassResponse.Unused)
                {
                    _parkingPassZonesText = _parkingPassZonesText + String.Format("{0} : {1} hours available\n\n", u.Zone, (int)u.Hours);
                }
                ParkingPassExpiryText = _parkingPassExpiryText;
                ParkingPassZonesText = _parkingPassZonesText;
                ParkingPassInstructionCurrentPassTitle = _parkingPassInstructionCurrentPassTitle;
            }
            else
            {
                _userProfileStore.RequestedParkingSessionDetails.ApplePayToken = string.Empty;
                _bookingInProgress = false;

                // Replaces RequestedParkingSessionDetails with a new object holding only the
                // location details, so the quantity and card chosen below are stored on that fresh
                // request.
                LoadPassLocationDetails();
                // Durations can only be built from location details, so without them the duration
                // list is left as it was.
                if (_userProfileStore.RequestedParkingSessionDetails.LocationDetails != null)
                {
                    LoadDurations();
                }

                PaymentCard p = null;

                // A non-negative stored card id is looked up and falls back to the default card
                // when no card matches; any negative id goes straight to the default card.
                if (_userProfileStore.RequestedParkingSessionDetails.PaymentCardId >= 0)
                {
                    p = _userProfileStore.GetPaymentCard(_userProfileStore.RequestedParkingSessionDetails.PaymentCardId);

                    if (p == null)
                    {
                        p = _userProfileStore.GetDefaultPaymentCard();
                    }
                }
                else
                {
                    p = _userProfileStore.GetDefaultPaymentCard();
                }

                // The chosen card's masked number becomes the button text and its id is saved on
                // the request, where MakePaymentAsync later reads it.
                if (p != null)
                {
                    _selectedPaymentCardText = p.MaskedCardNumber;
                    SelectedPaymentCardText = p.MaskedCardNumber;
                    _userProfileStore.RequestedParkingSessionDetails.PaymentCardId = p.PaymentCardId;
                }
                else
                {
                    NativeDevicePaymentDetails nativeDevicePaymentDetails = Mvx.Resolve<INativeDevicePayment>().GetNativeDeviceDetails();
                    if (nativeDevicePaymentDetails != null)
                    {
                        bool y = nativeDevicePaymentDetails.IsEnabled;
                    }

                    // With no card available the button invites adding one and the request's card
                    // id is set to -1.
                    _selectedPaymentCardText = "Add new payment card ...";
                    SelectedPaymentCardText = "Add new payment card ...";
                    _userProfileStore.RequestedParkingSessionDetails.PaymentCardId = -1;
                }
            }
        }

        #region parking session creation ...

        /// <summary>
        /// Reloads the store's payment cards, then fetches the details of the fixed location
        /// reference and starts a new request from them; any earlier quantity, card or payment
        /// token on the old request object is dropped.
        /// </summary>
        public void LoadPassLocationDetails()
        {
            string s = _userProfileStore.LoadPaymentCards();

            ParkingGetLocationDetailsResult parkingGetLocationDetailsResult = _parkingService.GetLocationDetails("SOSPP");

            _userProfileStore.RequestedParkingSessionDetails = new RequestedParkingSession()
            {
                LocationDetails = parkingGetLocationDetailsResult.LocationDetails
            };
        }
        /// <summary>
        /// Fills the duration list from the location description when it carries a "(months:...)"
        /// marker, otherwise from the first rate's lower and upper limits, then selects the first
        /// entry and stamps the request's start time.
        /// </summary>
        public void LoadDurations()
        {
            bool selectSavedDurationsText = false;

            int publicDurationLimit = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Rates[0].RateTypeId == 1 ? 5 : 1;

            _durations = new List<int>();

            int n = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Description.IndexOf("(months:");
            // The marker must appear after position 0; a description that starts with it falls
            // through to the rate limits.
            if (n > 0)
            {
                // Skips the eight characters of "(months:" and keeps the text up to the next ")",
                // e.g. "Pass (months:1,3,6)" gives "1,3,6" and durations 1, 3 and 6.
                string d1 = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Description.Substring(n + 8);
                string d2 = d1.Substring(0, d1.IndexOf(")"));
                string[] d3 = d2.Split(new char[] { ',' });
                foreach (String s in d3)
                {
                    // int.Parse accepts spaces around each number, but a non-numeric entry throws
                    // FormatException, and a marker with no closing ")" makes the earlier
                    // Substring throw.
                    _durations.Add(int.Parse(s));
                }
            }
            else
            {
                // Without the marker exactly two choices are offered: the first rate's lower and
                // upper limits, in that order.
                _durations.Add(_userProfileStore.RequestedParkingSessionDetails.LocationDetails.Rates[0].LowerLimit);
                _durations.Add(_userProfileStore.RequestedParkingSessionDetails.LocationDetails.Rates[0].UpperLimit);
            }

            // The flag is fixed false above, so the first duration is selected and saved as the
            // request quantity each time durations are loaded.
            if (!selectSavedDurationsText)
            {
                _selectedDurationText = _durations[0].ToString();
                SelectedDurationText = _durations[0].ToString();
                _userProfileStore.RequestedParkingSessionDetails.Quantity = _durations[0];
            }

            // The start time is taken when durations are loaded, not when the cost is requested.
            _userProfileStore.RequestedParkingSessionDetails.StartDateTime = DateTime.Now;
        }

        #region execute durations button callback

        public IMvxCommand DurationsButtonCommand
        {
            get
            {
                // Created on first read and then reused, so every binding gets the same command
                // instance.
                _durationsButtonCommand = _durationsButtonCommand ?? new MvxCommand(DurationsButtonClicked);
                return _durationsButtonCommand;
            }
        }

        private void DurationsButtonClicked()
        {
            ListPopupBuilder listPopupBuilder = new ListPopupBuilder();

            listPopupBuilder.Title = "Select duration";
            // Each item's text and id are the month count; the popup reports the selected
            // position, which DurationsCallBack uses as a list index.
            listPopupBuilder.ListItems = _durations.Select(i => new ListItem(i.ToString(), i, IconTypes.None)).ToList();

            // Places the popup at the coordinates the view stored for the duration button.
            listPopupBuilder.X = _buttonDurationsX;
            listPopupBuilder.Y = _buttonDurationsY;
            listPopupBuilder.Width = _buttonWidth;
            listPopupBuilder.Centred = false;

            Mvx.Resolve<IListPopup>().DisplayListPopup(this, listPopupBuilder, DurationsCallBack);
        }

        public void DurationsCallBack(object sender, ListPopupResult e)
        {
            // Relies on the popup rows being in the same order as _durations; the selected value
            // becomes both the label text and the request quantity.
            _selectedDurationText = _durations[e.itemSelected].ToString();
            SelectedDurationText = _durations[e.itemSelected].ToString();

            _userProfileStore.RequestedParkingSessionDetails.Quantity = _durations[e.itemSelected];
        }

        #endregion

        #region execute card button callback

        public IMvxCommand PaymentCardButtonCommand
        {
            get
            {
                _paymentCardButtonCommand = _paymentCardButtonCommand ?? new MvxCommand(PaymentCardButtonClicked);
                return _paymentCardButtonCommand;
            }
        }
        private void PaymentCardButtonClicked()
        {
            NativeDevicePaymentDetails nativeDevicePaymentDetails = Mvx.Resolve<INativeDevicePayment>().GetNativeDeviceDetails();

            // Having no stored cards and no enabled wallet leads straight to the card screen,
            // because there is nothing to choose from. No wallet details count as no wallet.
            if (_userProfileStore.PaymentCards.Count == 0 && (nativeDevicePaymentDetails == null || !nativeDevicePaymentDetails.IsEnabled))
            {
                Mvx.Resolve<IPresenter>().LaunchView(MainViews.PaymentCards, SlideMode.FromRight, MainViews.ParkingPass);
            }
            else
            {
                ListPopupBuilder listPopupBuilder = new ListPopupBuilder();

                listPopupBuilder.Title = "Select payment method";
                // Cards are listed in store order with their card ids, and the final row gets id
                // -3, which PaymentCardCallBack treats as "add a card".
                listPopupBuilder.ListItems = new List<ListItem>(_userProfileStore.PaymentCards.Select(a => new ListItem(a.MaskedCardNumber, a.PaymentCardId, IconTypes.None)));
                listPopupBuilder.ListItems.Add(new ListItem("Add new payment card ...", -3, IconTypes.None));

                listPopupBuilder.X = _buttonPaymentCardsX;
                listPopupBuilder.Y = _buttonPaymentCardsY;
                listPopupBuilder.Width = _buttonWidth;
                listPopupBuilder.Centred = false;

                Mvx.Resolve<IListPopup>().DisplayListPopup(this, listPopupBuilder, PaymentCardCallBack);
            }
        }

        public void PaymentCardCallBack(object sender, ListPopupResult e)
        {
            // Id -3 opens the card screen and returns to this pass screen afterwards; id -7
            // selects native device payment and stores -7 as the card id, which MakePayment later
            // checks.
            if (e.idSelected == -3)
            {
                Mvx.Resolve<IPresenter>().LaunchView(MainViews.PaymentCards, SlideMode.FromRight, MainViews.ParkingPass);
            }
            else if (e.idSelected == -7)
            {
                NativeDevicePaymentDetails nativeDevicePaymentDetails = Mvx.Resolve<INativeDevicePayment>().GetNativeDeviceDetails();

                _selectedPaymentCardText = Mvx.Resolve<INativeDevicePayment>().GetTitle();
                SelectedPaymentCardText = Mvx.Resolve<INativeDevicePayment>().GetTitle();
                _userProfileStore.RequestedParkingSessionDetails.PaymentCardId = -7;
            }
            else
            {
                // Any other choice is treated as a stored card by its row position, which matches
                // because the card rows come first in store order.
                _selectedPaymentCardText = _userProfileStore.PaymentCards[e.itemSelected].MaskedCardNumber;
                SelectedPaymentCardText = _userProfileStore.PaymentCards[e.itemSelected].MaskedCardNumber;
                _userProfileStore.RequestedParkingSessionDetails.PaymentCardId = _userProfileStore.PaymentCards[e.itemSelected].PaymentCardId;
            }
        }

        #endregion

        #region execute button get cost callback

        public IMvxCommand ButtonGetParkingCostCommand
        {
            get
            {
                _getParkingCostCommand = _getParkingCostCommand ?? new MvxCommand(ButtonGetParkingCostClicked);
                return _getParkingCostCommand;
            }
        }

        /// <summary>
        /// Handles the purchase tap: checks the in-progress guard and the terms flag, requests the
        /// cost on a background task, then shows either the confirmation alert or the error text
        /// from the result.
        /// </summary>
        private async void ButtonGetParkingCostClicked()
        {
            if (_bookingInProgress) return;

            if (TermsAccepted == false)
            {
                AlertPopupBuilder alertPopupBuilder = new AlertPopupBuilder();
                alertPopupBuilder.Title = "Harbourtown Parking terms";
                alertPopupBuilder.Message = "You must accept the terms and conditions to purchase a pass.";
                alertPopupBuilder.AlertType = AlertTypes.Error;

                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, alertPopupBuilder, null);
                return;
            }

            // Any token left from an earlier native payment is cleared before a new cost request.
            _userProfileStore.RequestedParkingSessionDetails.ApplePayToken = string.Empty;
            // Creating the result only when missing lets GetParkingCostAsync write an error into
            // it if the service call throws.
            _parkingGetCostResult = _parkingGetCostResult ?? new ParkingGetCostResult();

            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Getting cost ... Please wait");
            // The busy indicator stays visible until the cost call has returned or failed.
            await Task.Factory.StartNew(() => { GetParkingCostAsync(); });
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            if (_parkingGetCostResult.Success)
            {
                DisplayPaymentCostMessage();
            }
            else
            {
                AlertPopupBuilder alertPopupBuilder = new AlertPopupBuilder();
                alertPopupBuilder.Title = "Parking cost";
                alertPopupBuilder.Message = _parkingGetCostResult.Result;
                alertPopupBuilder.AlertType = AlertTypes.Error;

                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, alertPopupBuilder, null);
            }
        }
        /// <summary>
        /// On success the service's result replaces the field; on an exception the existing result
        /// is marked failed with the exception message, which the caller shows in an alert.
        /// </summary>
        private void GetParkingCostAsync()
        {
            try
            {
                // The rate type and vehicle id are written onto the request here, so
                // ProcessParkingCreateBookingResult later copies these values into the saved
                // session.
                _userProfileStore.RequestedParkingSessionDetails.RateTypeId = RateTypeId;
                _userProfileStore.RequestedParkingSessionDetails.VehicleId = 8;

                _parkingGetCostResult = _parkingService.GetCost(_userProfileStore.AccessToken,
                    _userProfileStore.RequestedParkingSessionDetails.LocationDetails.LocationId,
                    _userProfileStore.RequestedParkingSessionDetails.StartDateTime,
                    _userProfileStore.RequestedParkingSessionDetails.Quantity,
                    _userProfileStore.RequestedParkingSessionDetails.RateTypeId,
                    _userProfileStore.RequestedParkingSessionDetails.VehicleId,
                    -1,
                    false);
            }
            catch (Exception e)
            {
                _parkingGetCostResult.Success = false;
                _parkingGetCostResult.Result = e.Message;
            }
        }

        /// <summary>
        /// Builds the purchase confirmation from the cost result; the title shows the total with
        /// admin charges and the body lists the expiry, adding a price breakdown only when admin
        /// charges apply.
        /// </summary>
        private void DisplayPaymentCostMessage()
        {
            AlertPopupBuilder alertPopupBuilder = new AlertPopupBuilder();

            Currencies localCurrencies = new Currencies();


            // CurrencyId is one-based and the currency list zero-based, so CurrencyId 1 picks the
            // first entry; a total of 12.5 prints as that symbol followed by "12.50".
            alertPopupBuilder.Title = string.Format("{0}{1:0.00}", localCurrencies[_parkingGetCostResult.SessionRate.CurrencyId - 1].Symbol,
                _parkingGetCostResult.SessionRate.PriceWithAdminCharges);

            string t = string.Empty;

            // Equal prices mean no admin charges, so the shorter message is used; otherwise the
            // base price and PriceDescription are shown as price plus charge.
            if (_parkingGetCostResult.SessionRate.PriceWithAdminCharges == _parkingGetCostResult.SessionRate.Price)
            {
                alertPopupBuilder.Message =
                    string.Format("{0}Click OK to purchase this parking pass\n\nExpires : {1:dd/MM/yyyy HH:mm:ss}", t,
                    _parkingGetCostResult.SessionRate.EndTime);
            }
            else
            {
                alertPopupBuilder.Message =
                    string.Format("{0}Click OK to purchase this parking pass\n\nParking cost : {1}{2:0.00} + {3}\n\nExpires : {4:dd/MM/yyyy HH:mm:ss}", t,
                    localCurrencies[_parkingGetCostResult.SessionRate.CurrencyId - 1].Symbol,
                    _parkingGetCostResult.SessionRate.Price,
                    _parkingGetCostResult.SessionRate.PriceDescription,
                    _parkingGetCostResult.SessionRate.EndTime);
            }

            alertPopupBuilder.MessageCenter = true;
            alertPopupBuilder.Button1Text = "OK";
            alertPopupBuilder.Button2Text = "Cancel";
            alertPopupBuilder.AlertType = AlertTypes.Question;
            alertPopupBuilder.MessageTextSize = AlertTextSizes.Standard;

            // Button 1 is OK and button 2 is Cancel; AlertPaymentCallback receives the choice.
            Mvx.Resolve<IAlertPopup>().DisplayAlert(this, alertPopupBuilder, AlertPaymentCallback);
        }

        public void AlertPaymentCallback(object sender, AlertPopupResult e)
        {
            // Only the Cancel button stops here; any other result goes on to payment.
            if (e.ButtonSelected == 2) return;

            MakePayment();
        }

        /// <summary>
        /// Books the priced pass: native device payment hands off to the device payment sheet and
        /// finishes in ApplePayMakePaymentCallback, while a stored card is charged directly on a
        /// background task.
        /// </summary>
        public async void MakePayment()
        {
            _parkingCreateBookingResult = _parkingCreateBookingResult ?? new ParkingCreateBookingResult();

            if (_userProfileStore.RequestedParkingSessionDetails.PaymentCardId == -7)
            {
                // ApplePay ...
                string expiryLabel = string.Format("expires {0:dd/MM/yy HH:mm}", _parkingGetCostResult.SessionRate.EndTime);

                // The last two amounts are the base price and the admin charge, computed as the
                // difference, e.g. 10.50 with charges and 10.00 without gives 0.50.
                Mvx.Resolve<INativeDevicePayment>().InitiatePayment(ApplePayMakePaymentCallback, expiryLabel, "Admin charges", "Harbourtown Parking", _parkingGetCostResult.SessionRate.Price, (_parkingGetCostResult.SessionRate.PriceWithAdminCharges - _parkingGetCostResult.SessionRate.Price));
                // Returns without setting the in-progress flag; the token callback sets it when
                // the booking request actually starts.
                return;
            }

            // The flag is set before the busy indicator so repeated taps on the cost button are
            // ignored while the booking runs.
            _bookingInProgress = true;
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Making payment ... Please wait");
            await Task.Factory.StartNew(() => { MakePaymentAsync(); });
            ProcessParkingCreateBookingResult();
        }

        /// <summary>
        /// Finishes every booking attempt: clears the in-progress flag, records and announces a
        /// successful booking or shows the failure text, and finally hides the busy indicator shown
        /// by the caller.
        /// </summary>
        private void ProcessParkingCreateBookingResult()
        {
            _bookingInProgress = false;

            if (_parkingCreateBookingResult.Success)
            {
                Currencies localCurrencies = new Currencies();
                // Combines the quantity and unit, e.g. quantity 3 gives "3 Months"; the total cost
                // text uses the same one-based currency lookup as the cost alert.
                string durationText = string.Format("{0} {1}", _userProfileStore.RequestedParkingSessionDetails.Quantity, RateTypeName);
                string totalCostText = string.Format("{0}{1:0.00}",
                    localCurrencies[_parkingCreateBookingResult.BookingResponse.CurrencyId - 1].Symbol,
                    _parkingCreateBookingResult.BookingResponse.PriceWithAdminCharges);

                string startLabel;
                // An extension is labelled "Extended"; otherwise a start time still in the future
                // reads "Starts" and one already passed reads "Started".
                if (_parkingCreateBookingResult.BookingResponse.Extension)
                {
                    startLabel = "Extended";
                }
                else
                {
                    if (_parkingCreateBookingResult.BookingResponse.StartTime > DateTime.Now)
                    {
                        startLabel = "Starts";
                    }
                    else
                    {
                        startLabel = "Started";
                    }
                }

                // Inserting at index 0 keeps the newest booking first in the store's session list.
                // PreviousTransactionId is 1 for an extension and -1 otherwise, and EndLabel
                // compares the end time with the current time.
                _userProfileStore.ParkingSessions.Insert(0, new ParkingSessionBasic()
                {
                    TransactionId = _parkingCreateBookingResult.BookingResponse.TransactionId,
                    ParkingLocationCode = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Reference,
                    OrderReference = _parkingCreateBookingResult.BookingResponse.OrderReference,
                    ParkingLocationId = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.LocationId,
                    Quantity = _userProfileStore.RequestedParkingSessionDetails.Quantity,
                    RateTypeId = _userProfileStore.RequestedParkingSessionDetails.RateTypeId,
                    VehicleId = _userProfileStore.RequestedParkingSessionDetails.VehicleId,
                    ParkingLocationName = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Name,
                    Duration = durationText,
                    Start = _parkingCreateBookingResult.BookingResponse.StartTime,
                    Expiry = _parkingCreateBookingResult.BookingResponse.EndTime,
                    PaymentDateTime = DateTime.Now,
                    Vehicles = "n/a",
                    IsActiveImage = "res:lorvonia_icon_72_active",
                    TotalCost = totalCostText,
                    DurationAndCost = durationText + " - " + totalCostText,
                    TotalCostDecimal = _parkingCreateBookingResult.BookingResponse.PriceWithAdminCharges,
                    PreviousTransactionId = _parkingCreateBookingResult.BookingResponse.Extension == true ? 1 : -1,
                    StartLabel = startLabel,
                    EndLabel = _parkingCreateBookingResult.BookingResponse.EndTime > DateTime.Now ? "Expires" : "Expired",
                    ProductTypeId = 6,
                    TransactionStatusId = 4
                }
                    );

                string enableNotificationsMsg = "";
                // A local notification is scheduled only when notifications are enabled; otherwise
                // the enable-notifications message is read from the same service.
                if (Mvx.Resolve<INotifications>().AreLocalNotificationsEnabled())
                {
                    // Uses notification id 1, the transaction id as its key and a fire time five
                    // seconds from now; the message text reads format slots 2 to 4, the end time,
                    // cost text and order reference.
                    Mvx.Resolve<INotifications>().LocalNotification(1,
                        "Pass purchased", String.Format("Pass expires {2:dd/MM/yy HH:mm}. Cost {3}. Ref : {4}", _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Reference, _parkingCreateBookingResult.BookingResponse.StartTime, _parkingCreateBookingResult.BookingResponse.EndTime, totalCostText, _parkingCreateBookingResult.BookingResponse.OrderReference),
                        _parkingCreateBookingResult.BookingResponse.TransactionId.ToString(), DateTime.Now.AddSeconds(5),
                        0);
                }
                else
                {
                    enableNotificationsMsg = Mvx.Resolve<INotifications>().EnableNotificationsMessage;
                }

                ShowBookingSuccessfulView();
            }
            else
            {
                AlertPopupBuilder alertPopupBuilder = new AlertPopupBuilder();
                alertPopupBuilder.Title = "Make booking";
                alertPopupBuilder.Message = _parkingCreateBookingResult.Result;
                alertPopupBuilder.AlertType = AlertTypes.Error;

                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, alertPopupBuilder, null);
            }
            // Hides the indicator for both success and failure, since the callers leave it
            // showing.
            Mvx.Resolve<IBusyIndicator>().HideBusy();
        }

        /// <summary>
        /// Configures the generic web view with a confirmation page built from the location's
        /// client id, coordinates, reference and the presenter's background colour, plus the order
        /// reference and auth code as text, then opens it.
        /// </summary>
        private void ShowBookingSuccessfulView()
        {
            // A location without an address sends 0 for both latitude and longitude.
            _userProfileStore.SetGenericWebView("Pass purchase successful", false,
                string.Format("https://mobile.parkapp.example/Noticeboard?clientid={0}&lat={1}&lng={2}&backgroundcolour={3}&productreference={4}",
                _userProfileStore.RequestedParkingSessionDetails.LocationDetails.ClientId,
                _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Address == null ? 0 : _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Address.Latitude,
                _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Address == null ? 0 : _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Address.Longitude,
                Mvx.Resolve<IPresenter>().GetBackgroundColourHex(), _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Reference), "",
                string.Format("Order ref : {0}\nAuth code : {1}", _parkingCreateBookingResult.BookingResponse.OrderReference, _parkingCreateBookingResult.BookingResponse.AuthCode),
                1, "Done", MainViews.LorvoniaParking);

            Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromLeft, MainViews.Undefined, -1);
        }

        /// <summary>
        /// Receives the native payment token, books with it on a background task and clears the
        /// token straight afterwards so it is not sent again.
        /// </summary>
        private async void ApplePayMakePaymentCallback(object sender, string applePayToken)
        {
            // With no request object there is nothing to book, so the token is ignored and no busy
            // indicator is shown.
            if (_userProfileStore.RequestedParkingSessionDetails != null)
            {
                _userProfileStore.RequestedParkingSessionDetails.ApplePayToken = applePayToken;
                _bookingInProgress = true;
                Mvx.Resolve<IBusyIndicator>().DisplayBusy("Making payment ... Please wait");
                await Task.Factory.StartNew(() => { MakePaymentAsync(); });
                _userProfileStore.RequestedParkingSessionDetails.ApplePayToken = string.Empty;
                ProcessParkingCreateBookingResult();
            }
        }

        /// <summary>
        /// Runs the booking call; native device payment (card id -7) is sent as card id -1 together
        /// with the token, and a thrown exception is written into the result created in
        /// MakePayment.
        /// </summary>
        private void MakePaymentAsync()
        {
            try
            {
                long paymentCardId = _userProfileStore.RequestedParkingSessionDetails.PaymentCardId == -7 ? -1 : _userProfileStore.RequestedParkingSessionDetails.PaymentCardId;

                // The device's current coordinates are read from IGeoData at booking time and
                // passed with the request.
                double longitude = Mvx.Resolve<IGeoData>().longitude;
                double latitude = Mvx.Resolve<IGeoData>().latitude;

				_parkingCreateBookingResult = _parkingService.CreateBooking(_userProfileStore.AccessToken,
                    _userProfileStore.RequestedParkingSessionDetails.LocationDetails.LocationId,
                    _userProfileStore.RequestedParkingSessionDetails.StartDateTime,
                    _userProfileStore.RequestedParkingSessionDetails.Quantity,
                    _userProfileStore.RequestedParkingSessionDetails.RateTypeId,
                    _userProfileStore.RequestedParkingSessionDetails.VehicleId,
                    paymentCardId,
                    -1,
                    latitude,
                    longitude,
                    _userProfileStore.RequestedParkingSessionDetails.ApplePayToken,
                    false);
            }
            catch (Exception e)
            {
                _parkingCreateBookingResult.Success = false;
                _parkingCreateBookingResult.Result = e.Message;
            }
        }

        private void BookingSuccessfulAndRequestAppRatingUserPermission()
        {
            AlertPopupBuilder alertPopupBuilder = new AlertPopupBuilder();
            alertPopupBuilder.Title = "Booking successful";
            alertPopupBuilder.Message = String.Format("Order ref : {0}\nAuth code : {1}\n\nIf you're finding {2} useful, would you like to rate it in the Play Store?", _parkingCreateBookingResult.BookingResponse.OrderReference, _parkingCreateBookingResult.BookingResponse.AuthCode, "Harbourtown Parking");
            alertPopupBuilder.MessageCenter = true;
            alertPopupBuilder.Button1Text = "Yes";
            alertPopupBuilder.Button2Text = "No";
            alertPopupBuilder.AlertType = AlertTypes.Info;
            alertPopupBuilder.MessageTextSize = AlertTextSizes.Standard;
            Mvx.Resolve<IAlertPopup>().DisplayAlert(null, alertPopupBuilder, RequestAppRatingUserPermissionAlertCallBack);
        }

        private void RequestAppRatingUserPermissionAlertCallBack(object sender, AlertPopupResult e)
        {
            ShowBookingSuccessfulView();

            if (e.ButtonSelected == 1)
            {
                Mvx.Resolve<IAppRating>().RequestReview();
            }
        }

        #endregion
        #endregion

        #region info button callback

        public IMvxCommand AboutParkingPassInfoCommand
        {
            get
            {
                // Created once on first read and reused, like the other commands.
                _aboutParkingPassInfoCommand = _aboutParkingPassInfoCommand ?? new MvxCommand(AboutParkingPassInfoCommandClicked);
                return _aboutParkingPassInfoCommand;
            }
        }
        private void AboutParkingPassInfoCommandClicked()
        {
            // Points the generic web view at the pass information page and opens it, coming back
            // to the pass screen afterwards; ViewTermsCommandClicked does the same for the terms
            // page.
            _userProfileStore.SetGenericWebView("About Harbourtown Pass", true,
                "https://mobile.parkapp.example/app/parkingpass/harbourtown.htm",
                "", "", 0, "", MainViews.Undefined);

            Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromRight, MainViews.ParkingPass);
        }

        public IMvxCommand ViewTermsCommand
        {
            get
            {
                _viewTermsCommand = _viewTermsCommand ?? new MvxCommand(ViewTermsCommandClicked);
                return _viewTermsCommand;
            }
        }
        private void ViewTermsCommandClicked()
        {
            _userProfileStore.SetGenericWebView("Harbourtown Parking terms", true,
                "https://mobile.parkapp.example/app/parkingpass/harbourtownterms.htm",
                "", "", 0, "", MainViews.Undefined);

            Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromRight, MainViews.ParkingPass);
        }

        #endregion 

        /// <summary>
        /// Closes this view model whatever button was pressed in the alert.
        /// </summary>
        public void AlertCallBack(object sender, AlertPopupResult e)
        {
            Close(this);
        }
    }
}
