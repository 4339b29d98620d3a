/*
 * Drives the visitor-parking screen. It loads the user's vehicles, payment cards, permits,
 * purchasable credit types and unused visitor credits from the injected profile store, shows the
 * current choice for each as bound text, and lets the user change any choice through a list popup
 * opened at that button's position. Every choice is written to the store's
 * RequestedParkingSessionDetails as an id or a list index, and later steps read it back from
 * there. Two flows end in a service call, booking a visitor from an unused credit and buying more
 * credits: each runs a validation step on a worker task, asks for confirmation, calls the service,
 * then inserts a local session at the front of ParkingSessions. Setup must run before the commands
 * are used, because it builds the option lists that the popups and callbacks index into, and
 * _bookingInProgress makes clicks and reloads return early while a service call is running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;

using Lorvonia.Core.Services;
using Lorvonia.Core.API;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Local;
using Lorvonia.Core.UiHelpers;
using Lorvonia.Core.Interfaces;

namespace Lorvonia.Core.ViewModels
{
    //
    // Visitor Vouchers View Model
    //
    public class VisitorVouchersViewModel : MvxViewModel
    {
        #region Attributes

        /// <summary>
        /// One display string per entry of the store's PermitTypes, in the same order, so a popup
        /// position is also a PermitTypes index. Stays null until LoadPurchaseOptionsAsync has run.
        /// </summary>
        private List<string> _purchaseOptions;
        /// <summary>
        /// One display string per entry of the store's VisitorPermitsUnused, in the same order; the
        /// chosen position is kept as VisitorBookingOptionIndex.
        /// </summary>
        private List<string> _availableCredit;

        // Button StackLayout coords
        private int _buttonPermitListX;
        private int _buttonPermitListY;
        private int _buttonPurchaseOptionsX;
        private int _buttonPurchaseOptionsY;
        private int _buttonAvailableCreditX;
        private int _buttonAvailableCreditY;
        private int _buttonVehiclesX;
        private int _buttonVehiclesY;
        private int _buttonPaymentCardsX;
        private int _buttonPaymentCardsY;
        /// <summary>
        /// Screen positions are written by the view through the public properties and copied into
        /// each popup builder so the list opens at its own button; this one width is shared by
        /// every popup.
        /// </summary>
        private int _buttonWidth;

        /// <summary>
        /// Labels for the five selector buttons. SetupAsync and the callbacks assign both the field
        /// and its property; the property setter stores the same value again and raises the change
        /// notification.
        /// </summary>
        private string _selectedPermitText;
        private string _selectedPurchaseOptionsText;
        private string _selectedAvailableCreditText;
        private string _selectedVisitorVehicleText;
        private string _selectedPaymentCardText;

        // Button Commands
        private IMvxCommand _permitButtonCommand;
        /// <summary>
        /// Commands are created lazily on their property's first read and then reused.
        /// </summary>
        private IMvxCommand _visitorVouchersMakeBookingCommand;
        private IMvxCommand _visitorVehicleButtonCommand;
        private IMvxCommand _purchaseOptionsButtonCommand;
        private IMvxCommand _availableCreditButtonCommand;
        private IMvxCommand _paymentCardButtonCommand;
        private IMvxCommand _visitorVouchersBuyCreditsCommand;

        /// <summary>
        /// True only while MakeVisitorBooking or BuyVisitorCredits waits on its service call; the
        /// click handlers and the reload wrappers return early while it is set.
        /// </summary>
        private bool _bookingInProgress;

        // Relevant Services
        private readonly IUserProfileStore _userProfileStore;
        private readonly IUserManagementService _userManagementService;
        private readonly IParkingService _parkingService;
        private readonly IPermitsService _permitsService;

        //
        // Results
        //
        private String _setupResult;
        /// <summary>
        /// Validation outcome shared by both confirmation flows: Success picks the confirm dialog
        /// or the error alert, and Result carries the error text.
        /// </summary>
        private ParkingGetCostResult _parkingGetCostResult;
        /// <summary>
        /// Last service results. They are written on the worker task and read back on the calling
        /// side once the await returns.
        /// </summary>
        private PermitsBuyCreditsResult _permitsBuyCreditsResult;
        /// <summary>
        /// Read by MakeVisitorBooking after the worker finishes; the catch in
        /// MakeVisitorBookingAsync makes sure it is not null at that point.
        /// </summary>
        private PermitsBookVisitorResult _permitsBookVisitorResult;
       
        #endregion

        #region Constructor

        /// <summary>
        /// Stores the services only; nothing loads until Setup is called.
        /// </summary>
        public VisitorVouchersViewModel
            (IUserProfileStore userProfileStore,
             IUserManagementService userManagementService, 
             IParkingService parkingService,
             IPermitsService permitsService)
        {
            // Store injected singleton services
            _userProfileStore = userProfileStore;
            _userManagementService = userManagementService;
            _parkingService = parkingService;
            _permitsService = permitsService;

            // Initialise
            _bookingInProgress = false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the busy indicator, runs SetupAsync on a worker task, hides the indicator, then
        /// shows an error alert only if _setupResult holds text. Because it is async void, callers
        /// cannot await it, so the lists may still be null right after it returns.
        /// </summary>
        public async void Setup()
        {
            _setupResult = "";

            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Loading ... Please wait");

            // SetupAsync is synchronous, so the task it runs in, and therefore this await,
            // completes only when all loading and selection is done.
            await Task.Factory.StartNew(() => SetupAsync());

            Mvx.Resolve<IBusyIndicator>().HideBusy();

            if (! String.IsNullOrEmpty(_setupResult))
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(
                    this,
                    new AlertPopupBuilder
                    {
                        Title = "Visitors",
                        Message = _setupResult,
                        AlertType = AlertTypes.Error
                    });
            }
        }

        /// <summary>
        /// Runs on the worker task. It loads the four store lists first, so the lookups below
        /// search current data, then resolves the vehicle, card and permit choices in turn, and
        /// finally builds both option lists.
        /// </summary>
        private void SetupAsync()
        {
            _bookingInProgress = false;

            _userProfileStore.LoadVehicles();
            _userProfileStore.LoadPaymentCards();
            _userProfileStore.LoadPermits();
            _userProfileStore.LoadUnusedVisitorPermits();

            // If session details exist, use those, otherwise load default details and update session details.

            // Vehicle details
            Vehicle vehicle;

            // An id of zero or more means an earlier choice exists; -1 means none. If that id is
            // no longer found, the default is used instead.
            if (_userProfileStore.RequestedParkingSessionDetails.VehicleId >= 0)
            {
                vehicle = _userProfileStore.GetVehicle(_userProfileStore.RequestedParkingSessionDetails.VehicleId);

                //
                // If vehicle can't be found, use default vehicle instead.
                //
                if (vehicle == null)
                {
                    vehicle = _userProfileStore.GetDefaultVehicle();
                }
            }
            else
            {
                vehicle = _userProfileStore.GetDefaultVehicle();
            }

            // Example: a stored vehicle id of 7 that no longer exists falls back to the default;
            // if there is no default either, the button shows the add prompt and the id becomes
            // -1.
            if (vehicle != null)
            {
                _selectedVisitorVehicleText = vehicle.VRM;
                SelectedVisitorVehicleText = vehicle.VRM;
                _userProfileStore.RequestedParkingSessionDetails.VehicleId = vehicle.VehicleId;
            }
            else
            {
                _selectedVisitorVehicleText = "Add new vehicle ...";
                SelectedVisitorVehicleText = "Add new vehicle ...";
                // -1 is the marker CheckVisitorBookingRequestAsync rejects with the
                // missing-registration message.
                _userProfileStore.RequestedParkingSessionDetails.VehicleId = -1;
            }

            // Payment card details
            PaymentCard paymentCard;

            // Ids of zero or more are saved cards. The two device-payment constants are tested
            // only after that test fails, so they can match only if they are below zero.
            if (_userProfileStore.RequestedParkingSessionDetails.PaymentCardId >= 0)
            {
                paymentCard = _userProfileStore.GetPaymentCard(_userProfileStore.RequestedParkingSessionDetails.PaymentCardId);
                //
                // If card can't be found, use default card instead.
                //
                if (paymentCard == null)
                {
                    paymentCard = _userProfileStore.GetDefaultPaymentCard();
                }
            }
            else if (_userProfileStore.RequestedParkingSessionDetails.PaymentCardId == (long)Data.Constants.CreateParking_ApplePay)
            {
                // A placeholder card, not taken from the store, so the shared branch below sets
                // the label and keeps the device-payment id unchanged.
                paymentCard = new PaymentCard();
                paymentCard.MaskedCardNumber = "Apple Pay";
                paymentCard.PaymentCardId = (long)Data.Constants.CreateParking_ApplePay;
            }
            else if (_userProfileStore.RequestedParkingSessionDetails.PaymentCardId == (long)Data.Constants.CreateParking_AndroidPay)
            {
                paymentCard = new PaymentCard();
                paymentCard.MaskedCardNumber = "Android Pay";
                paymentCard.PaymentCardId = (long)Data.Constants.CreateParking_AndroidPay;
            }
            else
            {
                paymentCard = _userProfileStore.GetDefaultPaymentCard();
            }

            if (paymentCard != null)
            {
                _selectedPaymentCardText = paymentCard.MaskedCardNumber;
                SelectedPaymentCardText = paymentCard.MaskedCardNumber;
                _userProfileStore.RequestedParkingSessionDetails.PaymentCardId = paymentCard.PaymentCardId;
            }
            else
            {
                _selectedPaymentCardText = "Add new payment card ...";
                SelectedPaymentCardText = "Add new payment card ...";
                // -1 is the marker CheckVisitorBuyCreditsRequestAsync rejects with the add-card
                // message.
                _userProfileStore.RequestedParkingSessionDetails.PaymentCardId = -1;
            }

            // Permit details
            Permit permit;

            // Same rule as for vehicles: a stored id that is no longer found falls back to the
            // default permit.
            if (_userProfileStore.RequestedParkingSessionDetails.PermitId >= 0)
            {
                permit = _userProfileStore.GetPermit(_userProfileStore.RequestedParkingSessionDetails.PermitId);
                if (permit == null)
                {
                    permit = _userProfileStore.GetDefaultPermit();
                }
            }
            else
            {
                permit = _userProfileStore.GetDefaultPermit();
            }

            if (permit != null)
            {
                _selectedPermitText = permit.Description;
                SelectedPermitText = permit.Description;
                _userProfileStore.RequestedParkingSessionDetails.PermitId = permit.PermitId;
            }
            else
            {
                _selectedPermitText = "Link and manage permits ...";
                SelectedPermitText = "Link and manage permits ...";
                // -1 is the marker CheckVisitorBuyCreditsRequestAsync rejects as having no linked
                // permits.
                _userProfileStore.RequestedParkingSessionDetails.PermitId = -1;
            }

            // Load purchase options and available credit.
            LoadPurchaseOptionsAsync();
            // Both loaders are called directly rather than through their busy-indicator wrappers
            // because this already runs on the worker task. Each one resets its own selection to
            // the first entry, or to -1 when its list is empty.
            LoadUnusedVisitorPermitsAsync();

            // Stamped when the screen is set up, not when a booking is made.
            _userProfileStore.RequestedParkingSessionDetails.StartDateTime = DateTime.Now;
        }

        /// <summary>
        /// Busy-indicator wrapper used by PermitCallBack after a permit change. It does nothing
        /// while a booking or purchase is running.
        /// </summary>
        private async void LoadPurchaseOptions()
        {
            if (_bookingInProgress == true)
            {
                return;
            }

            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Loading ... Please wait");

            await Task.Factory.StartNew(() => LoadPurchaseOptionsAsync());

            Mvx.Resolve<IBusyIndicator>().HideBusy();

        }

        /// <summary>
        /// Reloads the permit types and rebuilds the purchase list in PermitTypes order. Example:
        /// PermitName "10 visits" with Cost 12.5 gives "10 visits - £12.50". The selection resets
        /// to index 0, so an earlier purchase choice is not kept.
        /// </summary>
        public void LoadPurchaseOptionsAsync()
        {
            _userProfileStore.LoadPermitTypes();

            _purchaseOptions = new List<string>();

            // With no types, the list stays empty, the label shows the placeholder and the index
            // becomes -1, which the buy-credits check rejects.
            if (_userProfileStore.PermitTypes.Count > 0)
            {
                foreach (LorvoNia.Common.DomainEntities.Permit.PermitType p in _userProfileStore.PermitTypes)
                {
                    _purchaseOptions.Add(string.Format("{0} - £{1:0.00}", p.PermitName, p.Cost));
                }

                SelectedPurchaseOptionsText = _purchaseOptions[0];
                _selectedPurchaseOptionsText = _purchaseOptions[0];

                _userProfileStore.RequestedParkingSessionDetails.VisitorCreditPurchaseOptionIndex = 0;

            }
            else
            {
                SelectedPurchaseOptionsText = "No available credit options";
                _selectedPurchaseOptionsText = "No available credit options";

                _userProfileStore.RequestedParkingSessionDetails.VisitorCreditPurchaseOptionIndex = -1;

            }
        }

        /// <summary>
        /// Busy-indicator wrapper around LoadUnusedVisitorPermitsAsync, with the same in-progress
        /// guard as LoadPurchaseOptions.
        /// </summary>
        private async void LoadUnusedVisitorPermits()
        {
            if (_bookingInProgress == true)
            {
                return;
            }

            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Loading ... Please wait");

            await Task.Factory.StartNew(() => LoadUnusedVisitorPermitsAsync());

            Mvx.Resolve<IBusyIndicator>().HideBusy();

        }

        /// <summary>
        /// Reloads the unused credits from the store, then rebuilds the display list from them.
        /// </summary>
        public void LoadUnusedVisitorPermitsAsync()
        {
            _userProfileStore.LoadUnusedVisitorPermits();

            UpdateUnusedVisitorPermitsList();
        }

        /// <summary>
        /// Rebuilds the display list from the store's current VisitorPermitsUnused without
        /// reloading. MakeVisitorBooking uses this after lowering a quantity locally. Example:
        /// RateName "Day" with Quantity 3 gives "Day booking - 3 available". The selection always
        /// resets to index 0, or to -1 when the list is empty.
        /// </summary>
        public void UpdateUnusedVisitorPermitsList()
        { 
            _availableCredit = new List<string>();

            if (_userProfileStore.VisitorPermitsUnused.Count > 0)
            {
                foreach (VisitorPermitUnused p in _userProfileStore.VisitorPermitsUnused)
                {
                    _availableCredit.Add(string.Format("{0} booking - {1} available", p.RateName, p.Quantity));
                }

                SelectedAvailableCreditText = _availableCredit[0];
                _selectedAvailableCreditText = _availableCredit[0];

                _userProfileStore.RequestedParkingSessionDetails.VisitorBookingOptionIndex = 0;
            }
            else
            {
                SelectedAvailableCreditText = "No available credit";
                _selectedAvailableCreditText = "No available credit";

                _userProfileStore.RequestedParkingSessionDetails.VisitorBookingOptionIndex = -1;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Plain layout values with no change notification; the view sets them before a popup is
        /// opened.
        /// </summary>
        public int ButtonVehiclesX { get { return _buttonVehiclesX; } set { _buttonVehiclesX = value; } }
        public int ButtonVehiclesY { get { return _buttonVehiclesY; } set { _buttonVehiclesY = value; } }
        public int ButtonPaymentCardsX { get { return _buttonPaymentCardsX; } set { _buttonPaymentCardsX = value; } }
        public int ButtonPaymentCardsY { get { return _buttonPaymentCardsY; } set { _buttonPaymentCardsY = value; } }
        public int ButtonPermitListX { get { return _buttonPermitListX; } set { _buttonPermitListX = value; } }
        public int ButtonPermitListY { get { return _buttonPermitListY; } set { _buttonPermitListY = value; } }
        public int ButtonPurchaseOptionsX { get { return _buttonPurchaseOptionsX; } set { _buttonPurchaseOptionsX = value; } }
        public int ButtonPurchaseOptionsY { get { return _buttonPurchaseOptionsY; } set { _buttonPurchaseOptionsY = value; } }
        public int ButtonAvailableCreditX { get { return _buttonAvailableCreditX; } set { _buttonAvailableCreditX = value; } }
        public int ButtonAvailableCreditY { get { return _buttonAvailableCreditY; } set { _buttonAvailableCreditY = value; } }
        public int ButtonWidth { get { return _buttonWidth; } set { _buttonWidth = value; } }

        /// <summary>
        /// Returns 0 when the store's list is null, so a binding can read these counts before
        /// loading has happened.
        /// </summary>
        public int PaymentCardsTotal
        {
            get
            {
                if (_userProfileStore.PaymentCards != null)
                    return _userProfileStore.PaymentCards.Count;

                return 0;
            }
        }

        public int VehiclesTotal
        {
            get
            {
                if (_userProfileStore.Vehicles != null)
                    return _userProfileStore.Vehicles.Count;

                return 0;
            }
        }

        public int PermitsTotal
        {
            get
            {
                if (_userProfileStore.Permits != null)
                    return _userProfileStore.Permits.Count;

                return 0;
            }
        }

        /// <summary>
        /// Exposes the same list instances the popups and callbacks index into; the setters replace
        /// them outright.
        /// </summary>
        public List<string> PurchaseOptionsList { get { return _purchaseOptions; } set { _purchaseOptions = value; } }
        public List<string> AvailableList { get { return _availableCredit; } set { _availableCredit = value; } }

        /// <summary>
        /// Each selection property raises its change notification so the bound button label
        /// updates.
        /// </summary>
        public string SelectedAvailableCreditText
        {
            get
            {
                return _selectedAvailableCreditText;
            }
            set
            {
                _selectedAvailableCreditText = value;
                RaisePropertyChanged(() => SelectedAvailableCreditText);
            }
        }

        public string SelectedPurchaseOptionsText
        {
            get
            {
                return _selectedPurchaseOptionsText;
            }
            set
            {
                _selectedPurchaseOptionsText = value;
                RaisePropertyChanged(() => SelectedPurchaseOptionsText);
            }
        }

        public string SelectedPermitText
        {
            get
            {
                return _selectedPermitText;
            }
            set
            {
                _selectedPermitText = value;
                RaisePropertyChanged(() => SelectedPermitText);
            }
        }

        public string SelectedPaymentCardText
        {
            get
            {
                return _selectedPaymentCardText;
            }
            set
            {
                _selectedPaymentCardText = value;
                RaisePropertyChanged(() => SelectedPaymentCardText);
            }
        }

        public string SelectedVisitorVehicleText
        {
            get
            {
                return _selectedVisitorVehicleText;
            }
            set
            {
                _selectedVisitorVehicleText = value;
                RaisePropertyChanged(() => SelectedVisitorVehicleText);
            }
        }

        public IMvxCommand AvailableCreditButtonCommand
        {
            get
            {
                return _availableCreditButtonCommand ??
                       (_availableCreditButtonCommand = new MvxCommand(AvailableCreditButtonClicked));
            }
        }

        /// <summary>
        /// Every item is given the id 1, so the callback must use the item's position, not its id.
        /// This needs _availableCredit, which only exists after Setup has run.
        /// </summary>
        void AvailableCreditButtonClicked()
        {
            var listPopupBuilder = new ListPopupBuilder();

            listPopupBuilder.Title = "Available credit";
            listPopupBuilder.ListItems = _availableCredit.Select(i => new ListItem(i.ToString(), 1, IconTypes.None, false)).ToList();
            listPopupBuilder.X = _buttonAvailableCreditX;
            listPopupBuilder.Y = _buttonAvailableCreditY;
            listPopupBuilder.Width = _buttonWidth;
            listPopupBuilder.Centred = false;

            Mvx.Resolve<IListPopup>().DisplayListPopup(
                    this,
                    listPopupBuilder,
                    AvailableCreditButtonCallback);
        }

        public void AvailableCreditButtonCallback(object sender, ListPopupResult e)
        {
            // The position maps straight onto VisitorPermitsUnused because the display list is
            // built in that same order.
            _selectedAvailableCreditText = _availableCredit[e.itemSelected];
            SelectedAvailableCreditText = _availableCredit[e.itemSelected];
            _userProfileStore.RequestedParkingSessionDetails.VisitorBookingOptionIndex = e.itemSelected;
        }

        public IMvxCommand PurchaseOptionsButtonCommand
        {
            get
            {
                return _purchaseOptionsButtonCommand ??
                       (_purchaseOptionsButtonCommand = new MvxCommand(PurchaseOptionsButtonClicked));
            }
        }

        /// <summary>
        /// As with available credit, every item has id 1 and positions follow PermitTypes order.
        /// </summary>
        void PurchaseOptionsButtonClicked()
        {
            var listPopupBuilder = new ListPopupBuilder();

            listPopupBuilder.Title = "Purchase options";
            listPopupBuilder.ListItems = _purchaseOptions.Select(i => new ListItem(i.ToString(), 1, IconTypes.None, false)).ToList();
            listPopupBuilder.X = _buttonPurchaseOptionsX;
            listPopupBuilder.Y = _buttonPurchaseOptionsY;
            listPopupBuilder.Width = _buttonWidth;
            listPopupBuilder.Centred = false;

            Mvx.Resolve<IListPopup>().DisplayListPopup(
                    this,
                    listPopupBuilder,
                    PurchaseOptionsButtonCallBack);
        }

        public void PurchaseOptionsButtonCallBack(object sender, ListPopupResult e)
        {
            // The stored index is later used to read PermitName, Cost and the purchase fields from
            // PermitTypes.
            _selectedPurchaseOptionsText = _purchaseOptions[e.itemSelected];
            SelectedPurchaseOptionsText = _purchaseOptions[e.itemSelected];
            
            _userProfileStore.RequestedParkingSessionDetails.VisitorCreditPurchaseOptionIndex = e.itemSelected;
        }

        public IMvxCommand VisitorVehicleButtonCommand
        {
            get
            {
                return _visitorVehicleButtonCommand ??
                       (_visitorVehicleButtonCommand = new MvxCommand(VisitorVehicleButtonClicked));
            }
        }

        /// <summary>
        /// With no vehicles there is nothing to choose from, so it opens the vehicles screen
        /// directly, passing this screen as the third argument.
        /// </summary>
        void VisitorVehicleButtonClicked()
        {
            if (_userProfileStore.Vehicles.Count == 0)
            {
                Mvx.Resolve<IPresenter>().LaunchView(MainViews.Vehicles, SlideMode.FromRight, MainViews.VisitorVouchers, -1);
                return;
            }

            var listPopupBuilder = new ListPopupBuilder();

            listPopupBuilder.Title = "Select vehicle";
            // Item ids are VehicleIds, shown as "VRM - Colour Make", and the add entry is appended
            // last with the marker id -2.
            listPopupBuilder.ListItems = new List<ListItem>(_userProfileStore.Vehicles.Select(a => new ListItem(a.VRM + " - " + a.Colour + " " + a.Make, a.VehicleId, IconTypes.None, false)));
            listPopupBuilder.ListItems.Add(new ListItem("Add new vehicle ...", -2, IconTypes.None, false));
            listPopupBuilder.X = _buttonVehiclesX;
            listPopupBuilder.Y = _buttonVehiclesY;
            listPopupBuilder.Width = _buttonWidth;
            listPopupBuilder.Centred = false;

            Mvx.Resolve<IListPopup>().DisplayListPopup(
                    this,
                    listPopupBuilder,
                    VisitorVehicleCallBack);
        }

        public void VisitorVehicleCallBack(object sender, ListPopupResult e)
        {
                // The -2 marker opens the vehicles screen. Any other choice is a vehicle row, and
                // since those rows come first and in store order, itemSelected indexes Vehicles
                // directly.
                if (e.idSelected == -2)
                {
                    Mvx.Resolve<IPresenter>().LaunchView(MainViews.Vehicles, SlideMode.FromRight, MainViews.VisitorVouchers, -1);
                    return;
                }
                
                _selectedVisitorVehicleText = _userProfileStore.Vehicles[e.itemSelected].VRM;
                SelectedVisitorVehicleText = _userProfileStore.Vehicles[e.itemSelected].VRM;
                _userProfileStore.RequestedParkingSessionDetails.VehicleId = _userProfileStore.Vehicles[e.itemSelected].VehicleId;
         
        }

        public IMvxCommand PaymentCardButtonCommand
        {
            get
            {
                return _paymentCardButtonCommand ??
                       (_paymentCardButtonCommand = new MvxCommand(PaymentCardButtonClicked));
            }
        }

        void PaymentCardButtonClicked()
        {
            // The device-payment details decide both whether the popup is skipped and whether a
            // device-payment entry is offered.
            NativeDevicePaymentDetails details = Mvx.Resolve<INativeDevicePayment>().GetNativeDeviceDetails();

            // Goes straight to the card screen only when there are no saved cards and device
            // payment is unavailable; a null result counts as unavailable.
            if (_userProfileStore.PaymentCards.Count == 0 && (details == null || !details.IsEnabled))
            {
                Mvx.Resolve<IPresenter>().LaunchView(MainViews.PaymentCards, SlideMode.FromRight, MainViews.VisitorVouchers, -1);
                return;
            }

            var listPopupBuilder = new ListPopupBuilder();

            listPopupBuilder.Title = "Select payment method";
            listPopupBuilder.ListItems = new List<ListItem>(_userProfileStore.PaymentCards.Select(a => new ListItem(a.MaskedCardNumber, a.PaymentCardId, IconTypes.None, false)));
            // The card rows come first, in store order, then the add entry with the marker id -3.
            listPopupBuilder.ListItems.Add(new ListItem("Add new payment card ...", -3, IconTypes.None, false));

            // When enabled, the device-payment entry goes after the add entry and carries the
            // device-payment constant as its id.
            if (details != null)
            {
                if (details.IsEnabled == true)
                {
                    listPopupBuilder.ListItems.Add(new ListItem("Apple Pay", (long)Data.Constants.CreateParking_ApplePay, IconTypes.None, false));
                }
            }

            listPopupBuilder.X = _buttonPaymentCardsX;
            listPopupBuilder.Y = _buttonPaymentCardsY;
            listPopupBuilder.Width = _buttonWidth;
            listPopupBuilder.Centred = false;

            Mvx.Resolve<IListPopup>().DisplayListPopup(
                    this,
                    listPopupBuilder,
                    PaymentCardCallBack);
        }

        public void PaymentCardCallBack(object sender, ListPopupResult e)
        {
                // The marker and device-payment ids are checked before indexing, because only the
                // card rows at the top of the list line up with PaymentCards positions.
                if (e.idSelected == -3)
                {
                    Mvx.Resolve<IPresenter>().LaunchView(MainViews.PaymentCards, SlideMode.FromRight, MainViews.VisitorVouchers, -1);
                    return;
                }

                if (e.idSelected == (long)Data.Constants.CreateParking_ApplePay)
                {
                    _selectedPaymentCardText = "Apple Pay";
                    SelectedPaymentCardText = "Apple Pay";
                    _userProfileStore.RequestedParkingSessionDetails.PaymentCardId = (long)Data.Constants.CreateParking_ApplePay;
                    return;
                }
                // A saved card: its masked number becomes the label and its id becomes the
                // requested card.
                _selectedPaymentCardText = _userProfileStore.PaymentCards[e.itemSelected].MaskedCardNumber;
                SelectedPaymentCardText = _userProfileStore.PaymentCards[e.itemSelected].MaskedCardNumber;
                _userProfileStore.RequestedParkingSessionDetails.PaymentCardId = _userProfileStore.PaymentCards[e.itemSelected].PaymentCardId;
        }

        public IMvxCommand PermitButtonCommand
        {
            get
            {
                return _permitButtonCommand ??
                       (_permitButtonCommand = new MvxCommand(PermitButtonClicked));
            }
        }

        void PermitButtonClicked()
        {
            NativeDevicePaymentDetails details = Mvx.Resolve<INativeDevicePayment>().GetNativeDeviceDetails();

            // With no permits it opens the permit list screen instead of an empty popup.
            if (_userProfileStore.Permits.Count == 0)
            {
                Mvx.Resolve<IPresenter>().LaunchView(MainViews.PermitsList, SlideMode.FromRight, MainViews.VisitorVouchers, -1);
                return;
            }

            var listPopupBuilder = new ListPopupBuilder();

            listPopupBuilder.Title = "Select permit";
            listPopupBuilder.ListItems = new List<ListItem>(_userProfileStore.Permits.Select(a => new ListItem(a.Description, a.PermitId, IconTypes.None, false)));
            // The permit rows come first, in store order, then the link-and-manage entry with the
            // marker id -6.
            listPopupBuilder.ListItems.Add(new ListItem("Link and manage permits ...", -6, IconTypes.None, false));

            listPopupBuilder.X = _buttonPermitListX;
            listPopupBuilder.Y = _buttonPermitListY;
            listPopupBuilder.Width = _buttonWidth;
            listPopupBuilder.Centred = false;

            Mvx.Resolve<IListPopup>().DisplayListPopup(
                    this,
                    listPopupBuilder,
                    PermitCallBack);
        }

        public void PermitCallBack(object sender, ListPopupResult e)
        {
             
                // The -6 marker opens the permit list screen; otherwise itemSelected indexes
                // Permits in the same order as the rows.
                if (e.idSelected == -6)
                {
                    Mvx.Resolve<IPresenter>().LaunchView(MainViews.PermitsList, SlideMode.FromRight, MainViews.VisitorVouchers, -1);
                    return;
                }
                
                _selectedPermitText = _userProfileStore.Permits[e.itemSelected].Description;
                SelectedPermitText = _userProfileStore.Permits[e.itemSelected].Description;
                // After storing the new permit id, the purchase options are reloaded below, which
                // resets the purchase choice to the first entry. The reload is skipped while a
                // booking is in progress.
                _userProfileStore.RequestedParkingSessionDetails.PermitId = _userProfileStore.Permits[e.itemSelected].PermitId;

                // Reload available options.
                LoadPurchaseOptions();
        }

        public IMvxCommand VisitorVouchersMakeBookingCommand
        {
            get
            {
                return _visitorVouchersMakeBookingCommand ??
                       (_visitorVouchersMakeBookingCommand = new MvxCommand(VisitorVouchersMakeBookingClicked));
            }
        }

        /// <summary>
        /// The first step of booking: it validates on a worker task, then shows either the
        /// confirmation dialog or an error alert. Repeated taps are ignored while a booking is in
        /// progress.
        /// </summary>
        private async void VisitorVouchersMakeBookingClicked()
        {
            if (_bookingInProgress == true)
            {
                return;
            }

            // The check writes failure text into the existing object, so one must exist before the
            // worker runs.
            _parkingGetCostResult = _parkingGetCostResult ?? new ParkingGetCostResult();

            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Loading ... Please wait");

            await Task.Factory.StartNew(() => CheckVisitorBookingRequestAsync());

            Mvx.Resolve<IBusyIndicator>().HideBusy();

            if (_parkingGetCostResult.Success == true)
            {
                DisplayVisitorBookingRequestMessage();
            }
            else
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(
                       this,
                       new AlertPopupBuilder
                       {
                           Title = "Visitors",
                           Message = _parkingGetCostResult.Result,
                           AlertType = AlertTypes.Error
                       });
            }

        }

        /// <summary>
        /// Checks in order: no credit option (-1), the chosen option has a quantity of 0, and no
        /// vehicle (-1). Success replaces the object so no error text is left over from an earlier
        /// failure, and any exception, such as one from indexing VisitorPermitsUnused, becomes the
        /// failure message.
        /// </summary>
        private void CheckVisitorBookingRequestAsync()
        {
            try
            {
                if (_userProfileStore.RequestedParkingSessionDetails.VisitorBookingOptionIndex == -1)
                {
                    _parkingGetCostResult.Success = false;
                    _parkingGetCostResult.Result = "You do not have any credits.";
                }
                else if (_userProfileStore.VisitorPermitsUnused[_userProfileStore.RequestedParkingSessionDetails.VisitorBookingOptionIndex].Quantity == 0)
                {
                    _parkingGetCostResult.Success = false;
                    _parkingGetCostResult.Result = "You do not have any credits remaining.";
                }
                else if (_userProfileStore.RequestedParkingSessionDetails.VehicleId == -1)
                {
                    _parkingGetCostResult.Success = false;
                    _parkingGetCostResult.Result = "You have not entered a vehicle registration.";
                }
                else
                {
                    _parkingGetCostResult = new ParkingGetCostResult();
                    _parkingGetCostResult.Success = true;
                }
            }
            catch (Exception ex)
            {
                _parkingGetCostResult.Success = false;
                _parkingGetCostResult.Result = ex.Message;
            }
        }

        /// <summary>
        /// Shows the chosen credit's RateName and the vehicle label, with OK and Cancel. The answer
        /// arrives in VisitorBookingRequestMessageCallback.
        /// </summary>
        private void DisplayVisitorBookingRequestMessage()
        {
            AlertPopupBuilder alertPopupBuilder = new AlertPopupBuilder();

            Currencies currencies = new Currencies();

            alertPopupBuilder.Title = "Confirm visitor parking";
            alertPopupBuilder.Message = string.Format("Click OK to make this booking\n\n{0}\nVehicle : {1}",
                                                       _userProfileStore.VisitorPermitsUnused[_userProfileStore.RequestedParkingSessionDetails.VisitorBookingOptionIndex].RateName,
                                                      _selectedVisitorVehicleText
                                                       );

            alertPopupBuilder.MessageCenter = true;
            alertPopupBuilder.Button1Text = "OK";
            alertPopupBuilder.Button2Text = "Cancel";
            alertPopupBuilder.AlertType = AlertTypes.Question;
            alertPopupBuilder.MessageTextSize = AlertTextSizes.Standard;

            Mvx.Resolve<IAlertPopup>().DisplayAlert(
                this,
                alertPopupBuilder,
                VisitorBookingRequestMessageCallback);
        }

        /// <summary>
        /// Any button other than Cancel counts as confirmation and starts the booking.
        /// </summary>
        public void VisitorBookingRequestMessageCallback(object sender, AlertPopupResult e)
        {
            //
            // Button 1 = OK
            // Button 2 = Cancel
            //

            if (e.ButtonSelected == (int)DialogButtons.Cancel)
            {
                // Cancel has been selected
                return;
            }

            //
            // User has confirmed selection
            //

            MakeVisitorBooking();
        }

        /// <summary>
        /// Sets the in-progress flag around the service call. On success it adds a local session,
        /// lowers the chosen credit's quantity by one, rebuilds the credit list and shows the order
        /// reference; on failure it shows the service's Result text. The busy indicator is hidden
        /// only after either alert has been requested.
        /// </summary>
        public async void MakeVisitorBooking()
        {
            _bookingInProgress = true;

            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Making booking ... Please wait");

            await Task.Factory.StartNew(() => MakeVisitorBookingAsync());

            _bookingInProgress = false;

            if (_permitsBookVisitorResult.Success == true)
            {
                Currencies currencies = new Currencies();
                // Formats zero with the symbol of the first Currencies entry; with a symbol of
                // "£", this gives "£0.00".
                string cost = String.Format("{0}{1:0.00}", currencies[0].Symbol, 0);
                string activeName = "Active";

                //
                // Add local transient session
                //

                _userProfileStore.RequestedParkingSessionDetails.Quantity = 1;

                // Inserted at index 0 so the new booking is listed first. EndLabel compares the
                // returned EndTime with the current time, and Quantity was forced to 1 just above,
                // so Duration reads, for example, "1 Day".
                _userProfileStore.ParkingSessions.Insert(0, new ParkingSessionBasic
                {
                    TransactionId = _permitsBookVisitorResult.VisitorBooking.TransactionId,
                    OrderReference = _permitsBookVisitorResult.VisitorBooking.OrderReference,
                    ParkingLocationCode = _permitsBookVisitorResult.VisitorBooking.ProductReference,
                    ParkingLocationId = _permitsBookVisitorResult.VisitorBooking.ProductId,
                    Quantity = _userProfileStore.RequestedParkingSessionDetails.Quantity,
                    RateTypeId = _userProfileStore.RequestedParkingSessionDetails.RateTypeId,
                    VehicleId = _userProfileStore.RequestedParkingSessionDetails.VehicleId,
                    ParkingLocationName = "Visitor Booking",
                    Duration = string.Format("{0} {1}", _userProfileStore.RequestedParkingSessionDetails.Quantity, _permitsBookVisitorResult.VisitorBooking.RateType),
                    Start = _permitsBookVisitorResult.VisitorBooking.StartTime,
                    Expiry = _permitsBookVisitorResult.VisitorBooking.EndTime,
                    PaymentDateTime = DateTime.Now,
                    Vehicles = SelectedVisitorVehicleText,
                    IsActiveImage = "res:lorvonia_icon_72_active",
                    TotalCost = cost,
                    DurationAndCost = (string.Format("{0} {1}", _userProfileStore.RequestedParkingSessionDetails.Quantity, _permitsBookVisitorResult.VisitorBooking.RateType) + " - " + cost),
                    TotalCostDecimal = 0.0m,
                    PreviousTransactionId = _permitsBookVisitorResult.VisitorBooking.Extension == true ? 1 : -1, // 1 == Extended
                    StartLabel = activeName,
                    EndLabel = (_permitsBookVisitorResult.VisitorBooking.EndTime) > DateTime.Now ? "Expires" : "Expired",
                    ProductTypeId = (int)ProductTypes.Parking_Visitor_Booking,
                    TransactionStatusId = 4 // Success

                });

                // Decrement credits
                _userProfileStore.VisitorPermitsUnused[_userProfileStore.RequestedParkingSessionDetails.VisitorBookingOptionIndex].Quantity -= 1;

                // Update displayed credits
                UpdateUnusedVisitorPermitsList();

                // Display result to user
                Mvx.Resolve<IAlertPopup>().DisplayAlert(
                        this,
                        new AlertPopupBuilder
                        {
                            Title = "Make booking",
                            Message = string.Format("Booking successful\n\nOrder ref : {0}\n", _permitsBookVisitorResult.VisitorBooking.OrderReference),
                            AlertType = AlertTypes.Info
                        },
                        AlertMakeVisitorBookingCallback);

            }
            else
            {
                // Failure text comes from the service result, or from an exception message set in
                // MakeVisitorBookingAsync.
                Mvx.Resolve<IAlertPopup>().DisplayAlert(
                       this,
                       new AlertPopupBuilder
                       {
                           Title = "Make booking",
                           Message = _permitsBookVisitorResult.Result,
                           AlertType = AlertTypes.Error
                       });

            }

            Mvx.Resolve<IBusyIndicator>().HideBusy();
        }

        /// <summary>
        /// Runs on the worker task. It reads the current coordinates and books with the access
        /// token, the client id, the current time, the RateId of the chosen unused credit and the
        /// requested vehicle id cast to int.
        /// </summary>
        private void MakeVisitorBookingAsync()
        {
            try
            {
                // Read GPS coordinates
                double longitude = Mvx.Resolve<IGeoData>().longitude;
                double latitude = Mvx.Resolve<IGeoData>().latitude;

                _permitsBookVisitorResult =
                    _permitsService.VisitorPermitsBookVisitorPermit(_userProfileStore.AccessToken,
                                                                   Data.Constants.ClientId,
                                                                   DateTime.Now,
                                                                    _userProfileStore.VisitorPermitsUnused[_userProfileStore.RequestedParkingSessionDetails.VisitorBookingOptionIndex].RateId,
                                                                   (int)_userProfileStore.RequestedParkingSessionDetails.VehicleId,
                                                                   latitude,
                                                                   longitude);

            }
            catch (Exception ex)
            {
                // Reuses an earlier result object if one exists, otherwise creates one, so
                // MakeVisitorBooking always has a result to read after an exception.
                _permitsBookVisitorResult = _permitsBookVisitorResult ?? new PermitsBookVisitorResult();
                _permitsBookVisitorResult.Success = false;
                _permitsBookVisitorResult.Result = ex.Message;
            }
        }

        /// <summary>
        /// Runs when the success alert is closed and leaves this screen for the main parking
        /// screen.
        /// </summary>
        public void AlertMakeVisitorBookingCallback(object sender, AlertPopupResult e)
        {
            Mvx.Resolve<IPresenter>().LaunchView(MainViews.LorvoniaParking, SlideMode.FromLeft, MainViews.Undefined, -1);
        }

        public IMvxCommand VisitorVouchersBuyCreditsCommand
        {
            get
            {
                return _visitorVouchersBuyCreditsCommand ??
                       (_visitorVouchersBuyCreditsCommand = new MvxCommand(VisitorVouchersBuyCreditsClicked));
            }
        }

        /// <summary>
        /// The first step of buying credits, following the same pattern as booking: a guard,
        /// validation on a worker task, then the confirmation dialog or an error alert.
        /// </summary>
        private async void VisitorVouchersBuyCreditsClicked()
        {
            if (_bookingInProgress == true)
            {
                return;
            }

            _parkingGetCostResult = _parkingGetCostResult ?? new ParkingGetCostResult();

            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Loading ... Please wait");
            await Task.Factory.StartNew(() => CheckVisitorBuyCreditsRequestAsync());
            Mvx.Resolve<IBusyIndicator>().HideBusy();

            if (_parkingGetCostResult.Success == true)
            {
                DisplayVisitorBuyCreditsRequestMessage();
            }
            else
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(
                       this,
                       new AlertPopupBuilder
                       {
                           Title = "Visitors",
                           Message = _parkingGetCostResult.Result,
                           AlertType = AlertTypes.Error
                       });
            }

        }

        /// <summary>
        /// Checks in order: no permit (-1), no purchase option (-1), and no card (-1).
        /// Device-payment ids are not -1, so they pass this check, and success replaces the object
        /// so no error text is left over.
        /// </summary>
        private void CheckVisitorBuyCreditsRequestAsync()
        {
            try
            {
                if (_userProfileStore.RequestedParkingSessionDetails.PermitId == -1)
                {
                    _parkingGetCostResult.Success = false;
                    _parkingGetCostResult.Result = "You do not have any linked permits.";
                }
                else if (_userProfileStore.RequestedParkingSessionDetails.VisitorCreditPurchaseOptionIndex == -1)
                {
                    _parkingGetCostResult.Success = false;
                    _parkingGetCostResult.Result = "You have no credit purchase options.";
                }
                else if (_userProfileStore.RequestedParkingSessionDetails.PaymentCardId == -1)
                {
                    _parkingGetCostResult.Success = false;
                    _parkingGetCostResult.Result = "Please add a payment card.";

                }           
                else
                {
                    _parkingGetCostResult = new ParkingGetCostResult();
                    _parkingGetCostResult.Success = true;
                }
            }
            catch (Exception ex)
            {
                _parkingGetCostResult.Success = false;
                _parkingGetCostResult.Result = ex.Message;
            }
        }

        /// <summary>
        /// Shows the chosen PermitType's name and cost. Example: a Cost of 12.5 is shown as "Cost :
        /// £12.50". The answer arrives in VisitorBuyCreditsMessageCallback.
        /// </summary>
        private void DisplayVisitorBuyCreditsRequestMessage()
        {
            AlertPopupBuilder alertPopupBuilder = new AlertPopupBuilder();

            Currencies currencies = new Currencies();

            alertPopupBuilder.Title = "Confirm credits purchase";
            alertPopupBuilder.Message = string.Format("Click OK to buy these credits\n\n{0}\n\nCost : £{1:0.00}",
                                                        _userProfileStore.PermitTypes[_userProfileStore.RequestedParkingSessionDetails.VisitorCreditPurchaseOptionIndex].PermitName,
                                                        _userProfileStore.PermitTypes[_userProfileStore.RequestedParkingSessionDetails.VisitorCreditPurchaseOptionIndex].Cost
                                                         );

            alertPopupBuilder.MessageCenter = true;
            alertPopupBuilder.Button1Text = "OK";
            alertPopupBuilder.Button2Text = "Cancel";
            alertPopupBuilder.AlertType = AlertTypes.Question;
            alertPopupBuilder.MessageTextSize = AlertTextSizes.Standard;

            Mvx.Resolve<IAlertPopup>().DisplayAlert(
                this,
                alertPopupBuilder,
                VisitorBuyCreditsMessageCallback);
        }

        /// <summary>
        /// Any button other than Cancel counts as confirmation and starts the purchase.
        /// </summary>
        public void VisitorBuyCreditsMessageCallback(object sender, AlertPopupResult e)
        {
            //
            // Button 1 = OK
            // Button 2 = Cancel
            //

            if (e.ButtonSelected == (int)DialogButtons.Cancel)
            {
                // Cancel has been selected
                return;
            }

            //
            // User has confirmed selection
            //

            BuyVisitorCredits();
        }

        /// <summary>
        /// Sets the in-progress flag around the purchase call. On success it adds a zero-cost local
        /// session, reloads the unused credits and shows the order reference and auth code; on
        /// failure it shows the Result text. Either way, the busy indicator is hidden last.
        /// </summary>
        public async void BuyVisitorCredits()
        {
            _bookingInProgress = true;

            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Making purchase ... Please wait");

            await Task.Factory.StartNew(() => BuyVisitorCreditsAsync());

            _bookingInProgress = false;

            if (_permitsBuyCreditsResult.Success == true)
            {
                Currencies currencies = new Currencies();
                // This is the same zero amount with the first currency's symbol as in
                // MakeVisitorBooking, not the price that was paid.
                string cost = String.Format("{0}{1:0.00}", currencies[0].Symbol, 0);
                // The session inserted below takes its Quantity and DurationAndCost from the
                // returned CreditBooking, its vehicle from the request and an empty Vehicles
                // label, and goes at index 0 so it is listed first.
                string activeName = "Active";

                //
                // Update transaction list with transient transaction!
                //

                _userProfileStore.ParkingSessions.Insert(0, new ParkingSessionBasic
                {
                    TransactionId = _permitsBuyCreditsResult.CreditBooking.TransactionId,
                    ParkingLocationCode = _permitsBuyCreditsResult.CreditBooking.ProductReference,
                    ParkingLocationId = _permitsBuyCreditsResult.CreditBooking.ProductId,
                    Quantity = _permitsBuyCreditsResult.CreditBooking.Quantity,
                    RateTypeId = _userProfileStore.RequestedParkingSessionDetails.RateTypeId,
                    VehicleId = _userProfileStore.RequestedParkingSessionDetails.VehicleId,
                    ParkingLocationName = "Visitor Credits",
                    Duration = string.Format("{0} {1}", _userProfileStore.RequestedParkingSessionDetails.Quantity, _permitsBuyCreditsResult.CreditBooking.RateType),
                    Start = _permitsBuyCreditsResult.CreditBooking.StartTime,
                    Expiry = _permitsBuyCreditsResult.CreditBooking.EndTime,
                    PaymentDateTime = DateTime.Now,
                    Vehicles = "",
                    IsActiveImage = "res:lorvonia_icon_72_active",
                    TotalCost = cost,
                    DurationAndCost = (string.Format("{0} {1}", _permitsBuyCreditsResult.CreditBooking.Quantity, _permitsBuyCreditsResult.CreditBooking.RateType) + " - " + cost),
                    TotalCostDecimal = 0.0m,
                    PreviousTransactionId = _permitsBuyCreditsResult.CreditBooking.Extension == true ? 1 : -1, // 1 == Extended
                    StartLabel = activeName,
                    EndLabel = (_permitsBuyCreditsResult.CreditBooking.EndTime) > DateTime.Now ? "Expires" : "Expired",
                    ProductTypeId = (int)ProductTypes.Parking_Visitor_Credit,
                    TransactionStatusId = 4 // Success

                });

                //
                // Refresh credits
                //

                _userProfileStore.UnusedVisitorPermitsLoaded = false;
                // The store's loaded flag is cleared just before this reload. The rebuilt list
                // resets the credit choice to the first entry.
                LoadUnusedVisitorPermitsAsync();

                 // There is no callback, so the user stays on this screen after a purchase, unlike
                 // after a booking.
                 Mvx.Resolve<IAlertPopup>().DisplayAlert(
                        this,
                        new AlertPopupBuilder
                        {
                            Title = "Visitor Credits",
                            Message = string.Format("Purhcase successful\n\nOrder ref : {0}\nPayment Autcode : {1}", _permitsBuyCreditsResult.CreditBooking.OrderReference, _permitsBuyCreditsResult.CreditBooking.AuthCode),
                            AlertType = AlertTypes.Info
                        }
                   );

            }
            else
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(
                       this,
                       new AlertPopupBuilder
                       {
                           Title = "Visitor Credits",
                           Message = _permitsBuyCreditsResult.Result,
                           AlertType = AlertTypes.Error
                       });

            }

            Mvx.Resolve<IBusyIndicator>().HideBusy();
        }

        /// <summary>
        /// Runs on the worker task and sends the chosen PermitType's PermitTypeID, DurationType,
        /// Cost and Quantity, together with the requested permit id, a fixed -1, the card id and
        /// the current coordinates.
        /// </summary>
        private void BuyVisitorCreditsAsync()
        {
            try
            {
                long paymentCardId;

                if (_userProfileStore.RequestedParkingSessionDetails.PaymentCardId == (long)Data.Constants.CreateParking_ApplePay)
                {
                    // A device-payment choice is sent as card id -1. For example, a saved card id
                    // of 12 is passed through unchanged, cast to int.
                    paymentCardId = -1;
                }
                else
                {
                    paymentCardId = _userProfileStore.RequestedParkingSessionDetails.PaymentCardId;
                }
                // Read GPS coordinates
                double longitude =  Mvx.Resolve<IGeoData>().longitude;
                double latitude = Mvx.Resolve<IGeoData>().latitude;

                _permitsBuyCreditsResult =
                    _permitsService.VisitorPermitsBuyCredits(_userProfileStore.AccessToken,
                    _userProfileStore.PermitTypes[_userProfileStore.RequestedParkingSessionDetails.VisitorCreditPurchaseOptionIndex].PermitTypeID,
                    _userProfileStore.RequestedParkingSessionDetails.PermitId,
                    _userProfileStore.PermitTypes[_userProfileStore.RequestedParkingSessionDetails.VisitorCreditPurchaseOptionIndex].DurationType,
                    _userProfileStore.PermitTypes[_userProfileStore.RequestedParkingSessionDetails.VisitorCreditPurchaseOptionIndex].Cost,
                    _userProfileStore.PermitTypes[_userProfileStore.RequestedParkingSessionDetails.VisitorCreditPurchaseOptionIndex].Quantity,
                    -1,
                    (int)paymentCardId,
                    latitude,
                    longitude);

            }
            catch (Exception ex)
            {
                // Reuses an earlier result object if one exists, otherwise creates one, so
                // BuyVisitorCredits can always read Success and Result.
                _permitsBuyCreditsResult = _permitsBuyCreditsResult ?? new PermitsBuyCreditsResult();
                _permitsBuyCreditsResult.Success = false;
                _permitsBuyCreditsResult.Result = ex.Message;
            }
        }

        #endregion
    }
}
