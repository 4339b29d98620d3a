/*
 * Drives the screen where a user sets up and pays for a parking booking at the location held in
 * the profile store's RequestedParkingSessionDetails. Setup runs SetupAsync on a worker task to
 * work out the pass zone and hours, the booking types, the vehicle, the durations, the start time
 * and the payment method. It then tells the view, through the write-only callbacks, which date,
 * time and rail panels to show. Button commands open list or date-time popups whose callbacks
 * write each choice back into RequestedParkingSessionDetails and into the bound text properties.
 * The cost button queries the parking service and shows a confirm alert; on OK the booking is made
 * directly or through the native device payment callback, and ProcessParkingCreateBookingResult
 * then records the session and shows the success view.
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
    /// <summary>
    /// State is shared between the UI thread and worker tasks: SetupAsync, GetParkingCostAsync and
    /// MakePaymentAsync run inside Task.Factory.StartNew and write the same fields and store
    /// objects that the UI code reads once the await returns.
    /// </summary>
    public class CreateParkingViewModel : MvxViewModel
    {
        #region Private Variables
        /// <summary>
        /// Set by the view through DisplaySelectDateCallback. Setup invokes it with true or false
        /// and skips it while it is still null, so the view must assign it before calling Setup.
        /// </summary>
        private EventHandler<bool> _displaySelectDateCallback = null;
        /// <summary>
        /// Same pattern as the date callback, used for the time picker panel.
        /// </summary>
        private EventHandler<bool> _displaySelectTimeCallback = null;
        /// <summary>
        /// Same pattern for the rail panel; Setup passes true when the location description
        /// contains "(Rail".
        /// </summary>
        private EventHandler<bool> _displayRailInfoCallback = null;
        /// <summary>
        /// Screen position of the booking type button, written by the view and copied into the list
        /// popup builder so the popup opens at the button; the other X/Y pairs and _buttonWidth do
        /// the same for their own buttons.
        /// </summary>
        private int _buttonBookingTypesX;
        private int _buttonBookingTypesY;
        private int _buttonDurationsX;
        private int _buttonDurationsY;
        private int _buttonVehiclesX;
        private int _buttonVehiclesY;
        private int _buttonPaymentCardsX;
        private int _buttonPaymentCardsY;
        private int _buttonWidth;
        /// <summary>
        /// Built in SetupAsync from the location's rates in the same order, so an index into this
        /// list is also an index into LocationDetails.Rates, which _selectedRateTypeIndex relies
        /// on.
        /// </summary>
        private List<BookingType> _bookingTypes;
        /// <summary>
        /// Allowed quantities for the selected rate, rebuilt by LoadDurations each time the booking
        /// type changes.
        /// </summary>
        private List<int> _durations;
        private string _selectedBookingTypeText;
        /// <summary>
        /// Index of the chosen rate in both _bookingTypes and LocationDetails.Rates; Setup,
        /// LoadDurations and GetParkingCostAsync read Rates at this index.
        /// </summary>
        private int _selectedRateTypeIndex;
        private string _selectedDurationText;
        private string _selectedVehicleText;
        private string _selectedPaymentCardText;
        private string _selectedDateText;
        private string _selectedTimeText;
        private string _railInfoText;
        private string _parkingLocationText;
        private IMvxCommand _parkingLocationButtonCommand;
        private IMvxCommand _vehicleButtonCommand;
        private IMvxCommand _bookingTypesButtonCommand;
        private IMvxCommand _durationsButtonCommand;
        private IMvxCommand _paymentCardButtonCommand;
        private IMvxCommand _dateSelectButtonCommand;
        private IMvxCommand _timeSelectButtonCommand;
        private IMvxCommand _getParkingCostCommand;

        /// <summary>
        /// True while a booking request is running. ButtonGetParkingCostClicked returns at once
        /// while it is set, and ProcessParkingCreateBookingResult and SetupAsync clear it.
        /// </summary>
        private bool _bookingInProgress;
        private readonly IUserProfileStore _userProfileStore;
        private readonly IUserManagementService _userManagementService;
        private readonly IParkingService _parkingService;
        /// <summary>
        /// Lower-cased zone text taken from the location description by IsParkingPassZone, or null
        /// when there is none; a non-null value is what allows the pass to appear as a payment
        /// option.
        /// </summary>
        private string LocationParkingPassZone;
        /// <summary>
        /// Unused pass hours for LocationParkingPassZone, found in SetupAsync; stays 0 when there
        /// is no zone, no pass response or no matching zone entry.
        /// </summary>
        private int ParkingPassHoursAvailable;
        /// <summary>
        /// Number parsed by IsPreBookLeadDays from the location description, 0 when it is absent or
        /// unreadable.
        /// </summary>
        private int PreBookLeadDays;
        /// <summary>
        /// Created lazily by ButtonGetParkingCostClicked before the worker call, so the catch in
        /// GetParkingCostAsync has an object to write the failure into; a successful call replaces
        /// it with the service result.
        /// </summary>
        private ParkingGetCostResult _parkingGetCostResult;
        /// <summary>
        /// Same lazy pattern for the booking result, created in MakePayment before either payment
        /// path reaches MakePaymentAsync.
        /// </summary>
        private ParkingCreateBookingResult _parkingCreateBookingResult;

        #endregion


        #region Constructor, Init, Setup

        /// <summary>
        /// Only these three dependencies come through the constructor; the busy indicator, popups,
        /// presenter, notifications and native payment services are resolved from Mvx where they
        /// are used.
        /// </summary>
        public CreateParkingViewModel(IUserProfileStore userProfileStore, IUserManagementService userManagementService, IParkingService parkingService)
        {
            _userProfileStore = userProfileStore;
            _userManagementService = userManagementService;
            _parkingService = parkingService;
            _displaySelectDateCallback = null;
            _displaySelectTimeCallback = null;
            _displayRailInfoCallback = null;
            _bookingInProgress = false;
        }

        /// <summary>
        /// Entry point the view calls once its callbacks are set. The busy indicator stays up while
        /// SetupAsync runs on a worker task, and the panel decisions below wait for it because they
        /// read _selectedRateTypeIndex, which SetupAsync sets.
        /// </summary>
        public async void Setup()
        {
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Loading ... Please wait");
            await Task.Factory.StartNew(() => { SetupAsync(); });

            // The rail panel shows when the description contains "(Rail"; IsRail and SetRailInfo
            // look for the longer "(Rail:" marker.
            if (_userProfileStore.RequestedParkingSessionDetails.LocationDetails.Description.Contains("(Rail"))
            {
                if (_displayRailInfoCallback != null)
                {
                    _displayRailInfoCallback(this, true);
                }
            }
            else
            {
                if (_displayRailInfoCallback != null)
                {
                    _displayRailInfoCallback(this, false);
                }
            }

            // The date picker follows the selected rate's AllowPrebook flag, and the time picker
            // also needs RateTypeId below 3. For example, a prebookable rate of type 3 shows a
            // date but no time, and a rate without prebook hides both.
            if (_userProfileStore.RequestedParkingSessionDetails.LocationDetails.Rates[_selectedRateTypeIndex].AllowPrebook)
            {
                if (_displaySelectDateCallback != null)
                {
                    _displaySelectDateCallback(this, true);
                }
                if (_userProfileStore.RequestedParkingSessionDetails.LocationDetails.Rates[_selectedRateTypeIndex].RateTypeId < 3)
                {
                    if (_displaySelectTimeCallback != null)
                    {
                        _displaySelectTimeCallback(this, true);
                    }
                }
                else
                {
                    if (_displaySelectTimeCallback != null)
                    {
                        _displaySelectTimeCallback(this, false);
                    }
                }
            }
            else
            {
                if (_displaySelectDateCallback != null)
                {
                    _displaySelectDateCallback(this, false);
                }
                if (_displaySelectTimeCallback != null)
                {
                    _displaySelectTimeCallback(this, false);
                }
            }

            // Users with no stored parking sessions first get an explanatory alert, and
            // RequestLocalNotificationsCallback makes the permission request once it closes; in
            // every other case the request is made directly.
            if (!Mvx.Resolve<INotifications>().AreLocalNotificationsEnabled())
            {
                if ((_userProfileStore.ParkingSessions == null) || (_userProfileStore.ParkingSessions.Count == 0))
                {

                    Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder
                    {
                        Title = "Booking notifications",
                        Message = "To receive booking confirmation messages, we advise you allow for notification messages to your device.",
                        AlertType = AlertTypes.Info,
                    }, RequestLocalNotificationsCallback);
                }
                else
                {
                    Mvx.Resolve<INotifications>().RequestLocalPermissions();
                }
            }
            else
            {
                Mvx.Resolve<INotifications>().RequestLocalPermissions();
            }
            // Hidden only after the panels are set and the notification alert or request has been
            // issued.
            Mvx.Resolve<IBusyIndicator>().HideBusy();
        }

        /// <summary>
        /// Does the non-UI setup work. Order matters here: the pass is loaded and the zone and
        /// hours are found before LoadDurations runs, because LoadDurations ends by calling
        /// SetDefaultPaymentMethod, which reads them.
        /// </summary>
        public void SetupAsync()
        {
            PreBookLeadDays = IsPreBookLeadDays();
            _userProfileStore.LoadParkingPass();
            LocationParkingPassZone = IsParkingPassZone();
            ParkingPassHoursAvailable = 0;
            if (LocationParkingPassZone != null && _userProfileStore.ParkingPassResponse != null)
            {
                // Zones are compared in lower case on both sides, since IsParkingPassZone
                // lower-cases its result. If several unused entries match, the hours of the last
                // one are kept.
                foreach (LorvoNia.Common.DomainEntities.Parking.ParkingPassResponse.UnusedHours unusedHours in _userProfileStore.ParkingPassResponse.Unused)
                {
                    if (LocationParkingPassZone == unusedHours.Zone.ToLower())
                    {
                        ParkingPassHoursAvailable = (int)unusedHours.Hours;
                    }
                }
            }
            // Reset
            _userProfileStore.RequestedParkingSessionDetails.ApplePayToken = string.Empty;
            // Clears any booking flag left from an earlier visit to this screen, alongside the
            // native payment token reset just above.
            _bookingInProgress = false;
            // Each displayed value is written to the field and then through the property; the
            // property setter is what raises the change notification for binding.
            _parkingLocationText = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Name;
            ParkingLocationText = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Name;
            // Set booking types
            _bookingTypes = new List<BookingType>();
            int count = 0;
            _selectedRateTypeIndex = 0;
            // Example: rates with RateTypeId 1, 2 and 3 and a requested RateTypeId of 2 give
            // _selectedRateTypeIndex 1. If no rate matches, the index stays 0 and the first rate
            // becomes the requested one below, so at least one rate is needed.
            foreach(LorvoNia.Common.DomainEntities.Parking.Rate rates in _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Rates)
            {
                _bookingTypes.Add(new BookingType(rates.RateTypeId, rates.RateTypeName));
                if (_userProfileStore.RequestedParkingSessionDetails.RateTypeId == rates.RateTypeId)
                {
                    _selectedRateTypeIndex = count;
                }
                count++;
            }
            // Set selected RateTypeId
            _userProfileStore.RequestedParkingSessionDetails.RateTypeId = _bookingTypes[_selectedRateTypeIndex ].RateTypeId;
            // The name is shown on the booking type button; the rate type id has already been
            // written back to the request.
            _selectedBookingTypeText = _bookingTypes[_selectedRateTypeIndex ].Name;
            SelectedBookingTypeText = _bookingTypes[_selectedRateTypeIndex ].Name;
            // Set vehicle
            Vehicle requestedVehicle = null;
            // A stored VehicleId of 0 or more is looked up and falls back to the default vehicle
            // if it is not found; a negative id goes straight to the default.
            if (_userProfileStore.RequestedParkingSessionDetails.VehicleId >= 0)
            {
                requestedVehicle = _userProfileStore.GetVehicle(_userProfileStore.RequestedParkingSessionDetails.VehicleId);
                if (requestedVehicle == null)
                {
                    requestedVehicle = _userProfileStore.GetDefaultVehicle();
                }
            }
            else
            {
                requestedVehicle = _userProfileStore.GetDefaultVehicle();
            }
            // With no vehicle at all the id becomes -1 and the button text invites adding one.
            if (requestedVehicle != null)
            {
                _selectedVehicleText = requestedVehicle.VRM;
                SelectedVehicleText = requestedVehicle.VRM;
                _userProfileStore.RequestedParkingSessionDetails.VehicleId = requestedVehicle.VehicleId;
            }
            else
            {
                _selectedVehicleText = "Add new vehicle ...";
                SelectedVehicleText = "Add new vehicle ...";
                _userProfileStore.RequestedParkingSessionDetails.VehicleId = -1;
            }
            // Durations
            LoadDurations();
        }

        /// <summary>
        /// Chooses the payment method shown when the screen loads or the booking type changes. The
        /// pass is chosen only when the location has a pass zone, the rate type is 2 and hours
        /// remain, and it is marked by PaymentCardId -8.
        /// </summary>
        private void SetDefaultPaymentMethod()
        {
            if (LocationParkingPassZone != null)
            {
                if ((_userProfileStore.RequestedParkingSessionDetails.RateTypeId == 2) && (ParkingPassHoursAvailable > 0))
                {

                    _selectedPaymentCardText = string.Format("Obdavan Pass - {0} hours available", ParkingPassHoursAvailable);
                    SelectedPaymentCardText = string.Format("Obdavan Pass - {0} hours available", ParkingPassHoursAvailable);
                    _userProfileStore.RequestedParkingSessionDetails.PaymentCardId = -8;
                    return;
                }
            }
        
            // Otherwise a stored id of 0 or more is looked up, falling back to the default card.
            // Id -7 is rebuilt as a placeholder card titled by the native device payment service,
            // and any other id, including an earlier -8, falls back to the default card.
            PaymentCard requestedPaymentCard = null;
            if (_userProfileStore.RequestedParkingSessionDetails.PaymentCardId >= 0)
            {
                requestedPaymentCard = _userProfileStore.GetPaymentCard(_userProfileStore.RequestedParkingSessionDetails.PaymentCardId);
                if (requestedPaymentCard == null)
                {
                    requestedPaymentCard = _userProfileStore.GetDefaultPaymentCard();
                }
            }
            else if (_userProfileStore.RequestedParkingSessionDetails.PaymentCardId == -7)
            {
                // This card is never stored; it only carries the title and the -7 id through the
                // shared branch below.
                requestedPaymentCard = new PaymentCard();
                requestedPaymentCard.MaskedCardNumber = Mvx.Resolve<INativeDevicePayment>().GetTitle();
                requestedPaymentCard.PaymentCardId = -7;
            }
            else
            {
                requestedPaymentCard = _userProfileStore.GetDefaultPaymentCard();
            }
            // With no card found, PaymentCardId becomes -1 and the text asks for a card, also
            // naming the native option when the device reports it enabled.
            if (requestedPaymentCard != null)
            {
                _selectedPaymentCardText = requestedPaymentCard.MaskedCardNumber;
                SelectedPaymentCardText = requestedPaymentCard.MaskedCardNumber;
                _userProfileStore.RequestedParkingSessionDetails.PaymentCardId = requestedPaymentCard.PaymentCardId;
            }
            else
            {
                NativeDevicePaymentDetails nativeDevicePaymentDetails = Mvx.Resolve<INativeDevicePayment>().GetNativeDeviceDetails();
                if (nativeDevicePaymentDetails != null && nativeDevicePaymentDetails.IsEnabled)
                {
                    _selectedPaymentCardText = string.Format("Add card or choose {0}", Mvx.Resolve<INativeDevicePayment>().GetTitle());
                    SelectedPaymentCardText = string.Format("Add card or choose {0}", Mvx.Resolve<INativeDevicePayment>().GetTitle());
                }
                else
                {
                    _selectedPaymentCardText = "Add new payment card ...";
                    SelectedPaymentCardText = "Add new payment card ...";
                }
                _userProfileStore.RequestedParkingSessionDetails.PaymentCardId = -1;
            }
        }

        /// <summary>
        /// Runs after the notifications info alert from Setup closes, whichever button was pressed.
        /// </summary>
        private void RequestLocalNotificationsCallback(object sender, AlertPopupResult e)
        {
            Mvx.Resolve<INotifications>().RequestLocalPermissions();
        }

        #endregion


        #region Properties
        /// <summary>
        /// Write-only; the view supplies the handler Setup uses to show or hide the date picker.
        /// </summary>
        public EventHandler<bool> DisplaySelectDateCallback
        {
            set
            {
                _displaySelectDateCallback = value;
            }
        }

        public EventHandler<bool> DisplaySelectTimeCallback
        {
            set
            {
                _displaySelectTimeCallback = value;
            }
        }

        public EventHandler<bool> DisplayRailInfoCallback
        {
            set
            {
                _displayRailInfoCallback = value;
            }
        }

        /// <summary>
        /// Plain stored values with no change notification; the view writes them so the popups can
        /// be placed next to their buttons.
        /// </summary>
        public int ButtonVehiclesX
        {
            get { return _buttonVehiclesX; }
            set
            {
                _buttonVehiclesX = value;
            }
        }

        public int ButtonVehiclesY
        {
            get { return _buttonVehiclesY; }
            set
            {
                _buttonVehiclesY = value;
            }
        }

        public int ButtonPaymentCardsX
        {
            get { return _buttonPaymentCardsX; }
            set
            {
                _buttonPaymentCardsX = value;
            }
        }

        public int ButtonPaymentCardsY
        {
            get { return _buttonPaymentCardsY; }
            set
            {
                _buttonPaymentCardsY = value;
            }
        }

        public int ButtonBookingTypesX
        {
            get { return _buttonBookingTypesX; }
            set
            {
                _buttonBookingTypesX = value;
            }
        }

        public int ButtonBookingTypesY
        {
            get { return _buttonBookingTypesY; }
            set
            {
                _buttonBookingTypesY = value;
            }
        }

        public int ButtonDurationsX
        {
            get { return _buttonDurationsX; }
            set
            {
                _buttonDurationsX = value;
            }
        }

        public int ButtonDurationsY
        {
            get { return _buttonDurationsY; }
            set
            {
                _buttonDurationsY = value;
            }
        }

        public int ButtonWidth
        {
            get { return _buttonWidth; }
            set
            {
                _buttonWidth = value;
            }
        }

        /// <summary>
        /// Read from the store on each get; a null list counts as 0.
        /// </summary>
        public int PaymentCardsTotal
        {
            get
            {
                if (_userProfileStore.PaymentCards != null)
                {
                    return _userProfileStore.PaymentCards.Count;
                }
                return 0;
            }
        }

        public int VehiclesTotal
        {
            get
            {
                if (_userProfileStore.Vehicles != null)
                {
                    return _userProfileStore.Vehicles.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Read by the booking type popup and indexed by the popup's selected position.
        /// </summary>
        public List<BookingType> BookingTypeList
        {
            get { return _bookingTypes; }
            set { _bookingTypes = value; }
        }

        public List<int> DurationList
        {
            get { return _durations; }
            set { _durations = value; }
        }

        /// <summary>
        /// Bound to the duration button; LoadDurations and DurationsCallBack set it.
        /// </summary>
        public string SelectedDurationText
        {
            get
            {
                return _selectedDurationText;
            }
            set
            {
                _selectedDurationText = value;
                RaisePropertyChanged(() => SelectedDurationText);   // Manually raise property as setting variable directly
            }
        }

        public string SelectedBookingTypeText
        {
            get
            {
                return _selectedBookingTypeText;
            }
            set
            {
                _selectedBookingTypeText = value;
                RaisePropertyChanged(() => SelectedBookingTypeText);   // Manually raise property as setting variable directly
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

        public string SelectedVehicleText
        {
            get
            {
                return _selectedVehicleText;
            }
            set
            {
                _selectedVehicleText = value;
                RaisePropertyChanged(() => SelectedVehicleText);
            }
        }

        /// <summary>
        /// Holds the start date as "dd MMM yyyy" text; the time text uses "hh:mm tt", a 12-hour
        /// clock with an AM/PM designator.
        /// </summary>
        public string SelectedDateSelectText
        {
            get
            {
                return _selectedDateText;
            }
            set
            {
                _selectedDateText = value;
                RaisePropertyChanged(() => SelectedDateSelectText);
            }
        }

        public string SelectedTimeSelectText
        {
            get
            {
                return _selectedTimeText;
            }
            set
            {
                _selectedTimeText = value;
                RaisePropertyChanged(() => SelectedTimeSelectText);
            }
        }

        public string ParkingLocationText
        {
            get
            {
                return _parkingLocationText;
            }
            set
            {
                _parkingLocationText = value;
                RaisePropertyChanged(() => ParkingLocationText);
            }
        }

        /// <summary>
        /// Filled by SetRailInfo with the joined departure entries or a not-available message.
        /// </summary>
        public string RailInfoText
        {
            get
            {
                return _railInfoText;
            }
            set
            {
                _railInfoText = value;
                RaisePropertyChanged(() => RailInfoText);
            }
        }


        /// <summary>
        /// Each command is created on first get and reused by later bindings.
        /// </summary>
        public IMvxCommand BookingTypesButtonCommand
        {
            get
            {
                _bookingTypesButtonCommand = _bookingTypesButtonCommand ?? new MvxCommand(BookingTypesButtonClicked);
                return _bookingTypesButtonCommand;
            }
        }

        public IMvxCommand ParkingLocationButtonCommand
        {
            get
            {
                _parkingLocationButtonCommand = _parkingLocationButtonCommand ?? new MvxCommand(ParkingLocationButtonClicked);
                return _parkingLocationButtonCommand;
            }
        }

        /// <summary>
        /// Opens the location details view with CreateParking as the view to return to, the same
        /// third argument used by every LaunchView call here except the one for the success view.
        /// </summary>
        private void ParkingLocationButtonClicked()
        {
            Mvx.Resolve<IPresenter>().LaunchView(MainViews.LocationDetails, SlideMode.FromRight, MainViews.CreateParking);
        }

        // Button clicked - display popup
        private void BookingTypesButtonClicked()
        {
            // Each item carries the rate type id, but BookingTypesCallBack uses the popup's
            // itemSelected index, which lines up with _bookingTypes because the items are built in
            // the same order.
            ListPopupBuilder builder = new ListPopupBuilder();
            builder.Title = "Select booking type";
            builder.ListItems = new List<ListItem>(_bookingTypes.Select(i => new ListItem(i.Name, i.RateTypeId)).ToList());
            builder.X = _buttonBookingTypesX;
            builder.Y = _buttonBookingTypesY;
            builder.Width = _buttonWidth;
            builder.Centred = false;
            Mvx.Resolve<IListPopup>().DisplayListPopup(this, builder, BookingTypesCallBack);
        }

        /// <summary>
        /// User selects the booking type from the list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">the index of the selected booking type</param>
        public void BookingTypesCallBack(object sender, ListPopupResult e)
        {
            // A new booking type re-runs LoadDurations, which also keeps or resets the quantity
            // for the new range, resets the start date and time to now, and picks the default
            // payment method again.
            _selectedBookingTypeText = _bookingTypes[(int)e.itemSelected].Name;
            SelectedBookingTypeText = _bookingTypes[(int)e.itemSelected].Name;
            _userProfileStore.RequestedParkingSessionDetails.RateTypeId = _bookingTypes[(int)e.itemSelected].RateTypeId;
            _selectedRateTypeIndex = (int)e.itemSelected;
            LoadDurations();
        }

        // Duration
        public void LoadDurations()
        {
            // Builds the quantity list for the selected rate from LowerLimit to UpperLimit
            // inclusive and keeps the current Quantity if it appears. Example: rate type 1 with
            // limits 10 and 30 steps by 5, giving 10, 15, 20, 25, 30, while any other type steps
            // by 1. A requested Quantity of 17 is not in that list, so 10 is selected and written
            // back.
            bool isSelected = false;
            int increment = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Rates[_selectedRateTypeIndex].RateTypeId == 1 ? 5 : 1;
            _durations = new List<int>();
            for(int i= _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Rates[_selectedRateTypeIndex].LowerLimit; i<=_userProfileStore.RequestedParkingSessionDetails.LocationDetails.Rates[_selectedRateTypeIndex].UpperLimit; i += increment)
            {
                _durations.Add(i);
                if (_userProfileStore.RequestedParkingSessionDetails.Quantity == i)
                {
                    _selectedDurationText = i.ToString();
                    SelectedDurationText = i.ToString();
                    isSelected = true;
                }
            }
         
            // The list needs at least one entry here, since the first one is read when nothing
            // matched.
            if (!isSelected)
            {
                _selectedDurationText = _durations[0].ToString();
                SelectedDurationText = _durations[0].ToString();
                _userProfileStore.RequestedParkingSessionDetails.Quantity = _durations[0];
            }

            // The start time is reset to the presenter's local time on every call, so a date or
            // time picked earlier is replaced whenever the booking type changes.
            _userProfileStore.RequestedParkingSessionDetails.StartDateTime = Mvx.Resolve<IPresenter>().GetLocalDateTime();

            _selectedDateText = string.Format("{0:dd MMM yyyy}", _userProfileStore.RequestedParkingSessionDetails.StartDateTime);
            SelectedDateSelectText = string.Format("{0:dd MMM yyyy}", _userProfileStore.RequestedParkingSessionDetails.StartDateTime);
            _selectedTimeText = string.Format("{0:hh:mm tt}", _userProfileStore.RequestedParkingSessionDetails.StartDateTime);
            SelectedTimeSelectText = string.Format("{0:hh:mm tt}", _userProfileStore.RequestedParkingSessionDetails.StartDateTime);
            // Runs last so the payment choice reflects the newly selected rate type, which decides
            // whether the pass is offered.
            SetDefaultPaymentMethod();
        }

        public IMvxCommand DurationsButtonCommand
        {
            get
            {
                _durationsButtonCommand = _durationsButtonCommand ?? new MvxCommand(DurationsButtonClicked);
                return _durationsButtonCommand;
            }
        }

        // Button clicked - display popup
        private void DurationsButtonClicked()
        {
            // The item ids are the durations themselves, but DurationsCallBack reads itemSelected
            // as an index into _durations.
            ListPopupBuilder builder = new ListPopupBuilder();
            builder.Title = "Select duration";
            builder.ListItems = new List<ListItem>(_durations.Select(i => new ListItem(i.ToString(), i)).ToList());
            builder.X = _buttonDurationsX;
            builder.Y = _buttonDurationsY;
            builder.Width = _buttonWidth;
            builder.Centred = false;
            Mvx.Resolve<IListPopup>().DisplayListPopup(this, builder, DurationsCallBack);
        }

        /// <summary>
        /// User selects the duration from the list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">the index of the selected duration</param>
        public void DurationsCallBack(object sender, ListPopupResult e)
        {
            // Only the quantity changes; the start time and payment method stay as they are.
            _selectedDurationText = _durations[(int)e.itemSelected].ToString();
            SelectedDurationText = _durations[(int)e.itemSelected].ToString();
            _userProfileStore.RequestedParkingSessionDetails.Quantity = _durations[(int)e.itemSelected];
        }

        // Vehicle
        public IMvxCommand VehicleButtonCommand
        {
            get
            {
                _vehicleButtonCommand = _vehicleButtonCommand ?? new MvxCommand(VehicleButtonClicked);
                return _vehicleButtonCommand;
            }
        }

        // Vehicle button clicked - display popup
        private void VehicleButtonClicked()
        {
            // With no saved vehicles the vehicles view opens instead of an empty list.
            if (_userProfileStore.Vehicles.Count == 0)
            {
                Mvx.Resolve<IPresenter>().LaunchView(MainViews.Vehicles, SlideMode.FromRight, MainViews.CreateParking);
            }
            else
            {
                ListPopupBuilder builder = new ListPopupBuilder();
                builder.Title = "Select vehicle";
                // Items read "VRM - Colour Make" and carry the vehicle id. The add entry with id
                // -2 is appended last, so the saved vehicles keep the positions VehicleCallBack
                // indexes by.
                builder.ListItems = new List<ListItem>(_userProfileStore.Vehicles.Select(a => new ListItem(a.VRM + " - " + a.Colour + " " + a.Make, a.VehicleId)).ToList());
                builder.ListItems.Add(new ListItem("Add new vehicle ...", -2));
                builder.X = _buttonVehiclesX;
                builder.Y = _buttonVehiclesY;
                builder.Width = _buttonWidth;
                builder.Centred = false;
                Mvx.Resolve<IListPopup>().DisplayListPopup(this, builder, VehicleCallBack);
            }
        }

        // User selected from the vehicle list
        public void VehicleCallBack(object sender, ListPopupResult e)
        {
            // Id -2 is the appended add-vehicle entry; any other choice is read by position from
            // Vehicles, which matches the popup order.
            if (e.idSelected == -2)
            {
                Mvx.Resolve<IPresenter>().LaunchView(MainViews.Vehicles, SlideMode.FromRight, MainViews.CreateParking);
            }
            else
            {
                _selectedVehicleText = _userProfileStore.Vehicles[(int)e.itemSelected].VRM;
                SelectedVehicleText = _userProfileStore.Vehicles[(int)e.itemSelected].VRM;
                _userProfileStore.RequestedParkingSessionDetails.VehicleId = _userProfileStore.Vehicles[(int)e.itemSelected].VehicleId;
            }
        }

        // Payment cards
        public IMvxCommand PaymentCardButtonCommand
        {
            get
            {
                _paymentCardButtonCommand = _paymentCardButtonCommand ?? new MvxCommand(PaymentCardButtonClicked);
                return _paymentCardButtonCommand;
            }
        }

        // Payment card button clicked - display popup
        private void PaymentCardButtonClicked()
        {
            // The pass option depends only on the location having a pass zone and the current rate
            // type being 2, not on hours remaining.
            NativeDevicePaymentDetails nativeDevicePaymentDetails = Mvx.Resolve<INativeDevicePayment>().GetNativeDeviceDetails();
            bool isPassAvailable = false;
            if (LocationParkingPassZone != null)
            {
                if (_userProfileStore.RequestedParkingSessionDetails.RateTypeId == 2)
                {
                    isPassAvailable = true;
                }
            }

            // The popup is skipped and the payment cards view opened only when there are no saved
            // cards, no enabled native device payment and no pass option.
            if ((_userProfileStore.PaymentCards.Count == 0) && (nativeDevicePaymentDetails == null || nativeDevicePaymentDetails.IsEnabled == false) && (isPassAvailable == false))
            {
                Mvx.Resolve<IPresenter>().LaunchView(MainViews.PaymentCards, SlideMode.FromRight, MainViews.CreateParking);
            }
            else
            {
                ListPopupBuilder builder = new ListPopupBuilder();
                builder.Title = "Select payment method";
                // The list holds saved cards first, then the native entry (-7) if enabled, then
                // add card (-3), then the pass entry; keeping the cards first is what lets
                // PaymentCardCallBack index PaymentCards by itemSelected.
                builder.ListItems = new List<ListItem>(_userProfileStore.PaymentCards.Select(a => new ListItem(a.MaskedCardNumber, a.PaymentCardId)).ToList());
                if (nativeDevicePaymentDetails != null && nativeDevicePaymentDetails.IsEnabled)
                {
                    builder.ListItems.Add(new ListItem(Mvx.Resolve<INativeDevicePayment>().GetTitle(), -7));
                }
                builder.ListItems.Add(new ListItem("Add new payment card ...", -3));
                // With pass details loaded, the entry shows the remaining hours and uses id -8;
                // without them it offers to obtain a pass with id -9.
                if (isPassAvailable)
                {
                    if (_userProfileStore.ParkingPassResponse != null)
                    {
                        builder.ListItems.Add(new ListItem(string.Format("Obdavan Pass - {0} hours available", ParkingPassHoursAvailable), -8));
                    }
                    else
                    {
                        builder.ListItems.Add(new ListItem("Obtain Obdavan Pass ...", -9));
                    }
                }

                builder.X = _buttonPaymentCardsX;
                builder.Y = _buttonPaymentCardsY;
                builder.Width = _buttonWidth;
                builder.Centred = false;
                Mvx.Resolve<IListPopup>().DisplayListPopup(this, builder, PaymentCardCallBack);
            }
        }

        // User selected from the payment card list
        public void PaymentCardCallBack(object sender, ListPopupResult e)
        {
            // The ids added by PaymentCardButtonClicked are checked first; only a saved card
            // reaches the index lookup at the end.
            if (e.idSelected == -3)
            {
                Mvx.Resolve<IPresenter>().LaunchView(MainViews.PaymentCards, SlideMode.FromRight, MainViews.CreateParking);
            }
            else if (e.idSelected == -9)
            {
                Mvx.Resolve<IPresenter>().LaunchView(MainViews.ParkingPass, SlideMode.FromRight, MainViews.CreateParking);
            }
            else if (e.idSelected == -8)
            {
                _selectedPaymentCardText = string.Format("Obdavan Pass - {0} hours available", ParkingPassHoursAvailable);
                SelectedPaymentCardText = string.Format("Obdavan Pass - {0} hours available", ParkingPassHoursAvailable);
                _userProfileStore.RequestedParkingSessionDetails.PaymentCardId = -8;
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
                _selectedPaymentCardText = _userProfileStore.PaymentCards[(int)e.itemSelected].MaskedCardNumber;
                SelectedPaymentCardText = _userProfileStore.PaymentCards[(int)e.itemSelected].MaskedCardNumber;
                _userProfileStore.RequestedParkingSessionDetails.PaymentCardId = _userProfileStore.PaymentCards[(int)e.itemSelected].PaymentCardId;
            }
        }

        // Date button clicked - display date time popup
        public IMvxCommand DateSelectButtonCommand
        {
            get
            {
                _dateSelectButtonCommand = _dateSelectButtonCommand ?? new MvxCommand(DateSelectButtonClicked);
                return _dateSelectButtonCommand;
            }
        }

        // Date button clicked - display date time popup
        private void DateSelectButtonClicked()
        {
            // Opens at the current start time; the callback replaces only the date part.
            Mvx.Resolve<IDateTimePopup>().DisplayDate(this, _userProfileStore.RequestedParkingSessionDetails.StartDateTime, DateSelectedCallback);
        }

        // User selects the date from the date time popup
        private void DateSelectedCallback(object sender, DateTimePopupResult e)
        {
            // Acts only when the popup reports a value as set. The hour and minute of the current
            // start are kept and seconds set to 0, so choosing another day for a 14:35 start gives
            // that day at 14:35:00.
            if (e.DateTimeSet)
            {
                _selectedDateText = string.Format("{0:dd MMM yyyy}", e.SelectedDateTime);
                SelectedDateSelectText = string.Format("{0:dd MMM yyyy}", e.SelectedDateTime);
                _userProfileStore.RequestedParkingSessionDetails.StartDateTime = new DateTime(e.SelectedDateTime.Year, e.SelectedDateTime.Month, e.SelectedDateTime.Day,
                    _userProfileStore.RequestedParkingSessionDetails.StartDateTime.Hour, _userProfileStore.RequestedParkingSessionDetails.StartDateTime.Minute, 0);
            }
        }

        // Time button clicked - display date time popup
        public IMvxCommand TimeSelectButtonCommand
        {
            get
            {
                _timeSelectButtonCommand = _timeSelectButtonCommand ?? new MvxCommand(TimeSelectButtonClicked);
                return _timeSelectButtonCommand;
            }
        }

        // Time button clicked - display date time popup
        private void TimeSelectButtonClicked()
        {
            Mvx.Resolve<IDateTimePopup>().DisplayTime(this, _userProfileStore.RequestedParkingSessionDetails.StartDateTime, TimeSelectedCallback);
        }

        // User selects the time from the date time popup
        private void TimeSelectedCallback(object sender, DateTimePopupResult e)
        {
            // Mirror of the date callback: the date is kept, hour and minute come from the picker
            // and seconds become 0. The text uses the 12-hour form, for example 02:35 PM.
            if (e.DateTimeSet)
            {
                _selectedTimeText = string.Format("{0:hh:mm tt}", e.SelectedDateTime);
                SelectedTimeSelectText = string.Format("{0:hh:mm tt}", e.SelectedDateTime);
                _userProfileStore.RequestedParkingSessionDetails.StartDateTime = new DateTime(_userProfileStore.RequestedParkingSessionDetails.StartDateTime.Year, _userProfileStore.RequestedParkingSessionDetails.StartDateTime.Month, _userProfileStore.RequestedParkingSessionDetails.StartDateTime.Day,
                    e.SelectedDateTime.Hour, e.SelectedDateTime.Minute, 0);
            }
        }

        public IMvxCommand ButtonGetParkingCostCommand
        {
            get
            {
                _getParkingCostCommand = _getParkingCostCommand ?? new MvxCommand(ButtonGetParkingCostClicked);
                return _getParkingCostCommand;
            }
        }

        /// <summary>
        /// Returns at once while a booking is running. Otherwise it clears any native payment token
        /// left from an earlier attempt, runs the cost query on a worker task, then shows either
        /// the confirm alert or an error alert holding the result text.
        /// </summary>
        private async void ButtonGetParkingCostClicked()
        {
            if (_bookingInProgress) return; // Double pressed
            _userProfileStore.RequestedParkingSessionDetails.ApplePayToken = string.Empty;
            _parkingGetCostResult = _parkingGetCostResult ?? new ParkingGetCostResult();
            Mvx.Resolve<IBusyIndicator>().DisplayBusy("Getting cost ... Please wait");
            await Task.Factory.StartNew(() => { GetParkingCostAsync(); });
            Mvx.Resolve<IBusyIndicator>().HideBusy();
            if (_parkingGetCostResult.Success)
            {
                DisplayPaymentCostMessage();
            }
            else
            {
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, new AlertPopupBuilder
                {
                    Title = "Parking cost",
                    Message = _parkingGetCostResult.Result,
                    AlertType = AlertTypes.Error,
                }, null);
            }
        }

        /// <summary>
        /// Runs on a worker task. Any exception becomes a failed result whose Result is the
        /// exception message, which ButtonGetParkingCostClicked then shows.
        /// </summary>
        private void GetParkingCostAsync()
        {
            try
            {
                // Truncate to 00:00 so that we don't hit same parking limit errors if later in day
                if (_userProfileStore.RequestedParkingSessionDetails.LocationDetails.Rates[_selectedRateTypeIndex].RateTypeId == 3)
                {
                    // Only start dates after today are moved to midnight; a start later today
                    // keeps its time. Example: a later day at 15:20 becomes 00:00 on that day.
                    if (_userProfileStore.RequestedParkingSessionDetails.StartDateTime.Date > DateTime.Now.Date)
                    {
                        _userProfileStore.RequestedParkingSessionDetails.StartDateTime = new DateTime(_userProfileStore.RequestedParkingSessionDetails.StartDateTime.Year, _userProfileStore.RequestedParkingSessionDetails.StartDateTime.Month, _userProfileStore.RequestedParkingSessionDetails.StartDateTime.Day, 0, 0, 0);
                    }
                }

                // Sends the stored location, start, quantity, rate type and vehicle; the seventh
                // argument is the literal -1, and the last is true only when the pass (-8) is the
                // payment method.
                _parkingGetCostResult = _parkingService.GetCost(_userProfileStore.AccessToken, _userProfileStore.RequestedParkingSessionDetails.LocationDetails.LocationId, 
                    _userProfileStore.RequestedParkingSessionDetails.StartDateTime, _userProfileStore.RequestedParkingSessionDetails.Quantity, _userProfileStore.RequestedParkingSessionDetails.RateTypeId, 
                    _userProfileStore.RequestedParkingSessionDetails.VehicleId, -1, _userProfileStore.RequestedParkingSessionDetails.PaymentCardId == -8);

            }
            catch (Exception ex)
            {
                _parkingGetCostResult.Success = false;
                _parkingGetCostResult.Result = ex.Message;
            }
        }

        /// <summary>
        /// Builds the confirm dialog. Currencies is indexed from 0 while CurrencyId counts from 1,
        /// so CurrencyId 1 reads entry 0; amounts use two decimals, so 3.5 shows as 3.50.
        /// </summary>
        private void DisplayPaymentCostMessage()
        {
            AlertPopupBuilder builder = new AlertPopupBuilder();

            Currencies Currencies = new Currencies();
            builder.Title = string.Format("{0}{1:0.00}", Currencies[_parkingGetCostResult.SessionRate.CurrencyId - 1].Symbol, _parkingGetCostResult.SessionRate.PriceWithAdminCharges);

            string futureMessage = string.Empty;
            // A session starting after now gets the advance booking notice placed before the rest
            // of the message.
            if (_parkingGetCostResult.SessionRate.StartTime.CompareTo(DateTime.Now) > 0)
            {
                futureMessage += "Please note, this is an advanced booking and does not guarantee a parking space and a refund will not be issued.\n\n";
            }

            string paymentMethodMessage = string.Empty;
            if (_userProfileStore.RequestedParkingSessionDetails.PaymentCardId == -8)
            {
                paymentMethodMessage += "The parking cost is covered by your Obdavan Pass credit.\n\nDid you know, with your Obdavan Pass, you can move between locations within the same zone during an active parking session, allowing you to make full use of your entire parking period.\n\n";
            }
            // When the admin charges add nothing, only vehicle, start and expiry are listed.
            // Otherwise the base price and its PriceDescription are listed too, while the title
            // shows the total with charges in both cases.
            if (_parkingGetCostResult.SessionRate.PriceWithAdminCharges == _parkingGetCostResult.SessionRate.Price)
            {
                builder.Message = string.Format("{0}Click OK to make this booking\n\nVehicle : {1}\n\nStart : {2:dd/MM/yyyy HH:mm:ss}\nExpires : {3:dd/MM/yyyy HH:mm:ss}", futureMessage + paymentMethodMessage, SelectedVehicleText, _parkingGetCostResult.SessionRate.StartTime, _parkingGetCostResult.SessionRate.EndTime);

            }
            else
            {
                builder.Message = string.Format("{0}Click OK to make this booking\n\nVehicle : {1}\n\n Parking cost : {2}{3:0.00} + {4}\n\nStart : {5:dd/MM/yyyy HH:mm:ss}\nExpires : {6:dd/MM/yyyy HH:mm:ss}", futureMessage + paymentMethodMessage, SelectedVehicleText, Currencies[_parkingGetCostResult.SessionRate.CurrencyId - 1].Symbol, _parkingGetCostResult.SessionRate.Price, _parkingGetCostResult.SessionRate.PriceDescription, _parkingGetCostResult.SessionRate.StartTime, _parkingGetCostResult.SessionRate.EndTime);
            }

            builder.MessageCenter = true;
            builder.Button1Text = "OK";
            builder.Button2Text = "Cancel";
            builder.AlertType = AlertTypes.Question;
            builder.MessageTextSize = AlertTextSizes.Standard;
            Mvx.Resolve<IAlertPopup>().DisplayAlert(this, builder, AlertPaymentCallback);
        }

        /// <summary>
        /// Button 2 is Cancel in the confirm dialog; any other result goes on to payment.
        /// </summary>
        public void AlertPaymentCallback(object sender, AlertPopupResult e)
        {
            if (e.ButtonSelected == 2)
            {
                return;
            }
            MakePayment();
        }

        /// <summary>
        /// Called from the confirm alert's callback. PaymentCardId -7 hands over to the native
        /// device payment sheet with the base price and, as the admin charge, the difference
        /// between the two prices, and booking continues in ApplePayMakePaymentCallback; every
        /// other method books at once on a worker task.
        /// </summary>
        public async void MakePayment()
        {
            _parkingCreateBookingResult = _parkingCreateBookingResult ?? new ParkingCreateBookingResult();
            if (_userProfileStore.RequestedParkingSessionDetails.PaymentCardId == -7)
            {
                string billingDescription = string.Format("{0} expires {1:dd/MM/yy HH:mm}", SelectedVehicleText, _parkingGetCostResult.SessionRate.EndTime);
                Mvx.Resolve<INativeDevicePayment>().InitiatePayment(ApplePayMakePaymentCallback, billingDescription, "Admin charges", "Obdavan Parking", _parkingGetCostResult.SessionRate.Price, _parkingGetCostResult.SessionRate.PriceWithAdminCharges - _parkingGetCostResult.SessionRate.Price);
            }
            else
            {
                // Setting the flag before the await makes a second press of the cost button return
                // at once while this booking runs.
                _bookingInProgress = true;
                Mvx.Resolve<IBusyIndicator>().DisplayBusy("Making payment ... Please wait");
                // ProcessParkingCreateBookingResult runs only after the worker task has stored its
                // result.
                await Task.Factory.StartNew(() => { MakePaymentAsync(); });
                ProcessParkingCreateBookingResult();
            }
        }

        /// <summary>
        /// Shared end of both payment paths: it clears the in-progress flag, records or reports the
        /// result, and hides the busy indicator shown before the booking began.
        /// </summary>
        private void ProcessParkingCreateBookingResult()
        {
            _bookingInProgress = false;
            if (_parkingCreateBookingResult.Success)
            {
                Currencies Currencies = new Currencies();
                // Add to local parking session display
                string parkingDurationQuick = string.Format("{0} {1}", _userProfileStore.RequestedParkingSessionDetails.Quantity, SelectedBookingTypeText);
                // Uses the same CurrencyId - 1 lookup and two-decimal format as the cost dialog.
                string parkingCost = string.Format("{0}{1:0.00}", Currencies[_parkingCreateBookingResult.BookingResponse.CurrencyId - 1].Symbol, _parkingCreateBookingResult.BookingResponse.PriceWithAdminCharges);
                
                string startLabel = string.Empty;
                // An extension is labelled "Extended"; otherwise the label depends on whether the
                // returned start is still after now.
                if (_parkingCreateBookingResult.BookingResponse.Extension)
                {
                    startLabel = "Extended";
                }
                else
                {
                    startLabel = _parkingCreateBookingResult.BookingResponse.StartTime > DateTime.Now ? "Starts" : "Started";
                }

                // Inserted at index 0, so the new session comes first in the stored list.
                // PreviousTransactionId is -1 for a new booking and 1 for an extension.
                _userProfileStore.ParkingSessions.Insert(0, new ParkingSessionBasic
                {
                    TransactionId = _parkingCreateBookingResult.BookingResponse.TransactionId,
                    ParkingLocationCode = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Reference,
                    OrderReference = _parkingCreateBookingResult.BookingResponse.OrderReference,
                    ParkingLocationId = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.LocationId,
                    Quantity = _userProfileStore.RequestedParkingSessionDetails.Quantity,
                    RateTypeId = _userProfileStore.RequestedParkingSessionDetails.RateTypeId,
                    VehicleId = _userProfileStore.RequestedParkingSessionDetails.VehicleId,
                    ParkingLocationName = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Name,
                    Duration = parkingDurationQuick,
                    Start = _parkingCreateBookingResult.BookingResponse.StartTime,
                    Expiry = _parkingCreateBookingResult.BookingResponse.EndTime,
                    PaymentDateTime = DateTime.Now,
                    Vehicles = SelectedVehicleText,
                    IsActiveImage = "res:lorvonia_icon_72_active",
                    TotalCost = parkingCost,
                    DurationAndCost = parkingDurationQuick + " - " + parkingCost,
                    TotalCostDecimal = _parkingCreateBookingResult.BookingResponse.PriceWithAdminCharges,
                    PreviousTransactionId = _parkingCreateBookingResult.BookingResponse.Extension == false ? -1 : 1,
                    StartLabel = startLabel,
                    EndLabel = _parkingCreateBookingResult.BookingResponse.EndTime > DateTime.Now ? "Expires" : "Expired",
                    ProductTypeId = 1,
                    TransactionStatusId = 4
                });

                // Opportunity to request an app rating on booking success. Only request once every 3 months since the last request
                string notificationsEnableMessage = "";
                // With notifications enabled, a booking confirmation is scheduled five seconds
                // from now, tagged with the transaction id.
                if (Mvx.Resolve<INotifications>().AreLocalNotificationsEnabled())
                {
                    Mvx.Resolve<INotifications>().LocalNotification(1, "Booking confirmation", string.Format("{0} parked at location {1}. From {2:dd/MM/yy HH:mm} until {3:dd/MM/yy HH:mm}. Cost {4}. Ref : {5}", SelectedVehicleText, _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Reference,
                        _parkingCreateBookingResult.BookingResponse.StartTime, _parkingCreateBookingResult.BookingResponse.EndTime, parkingCost, _parkingCreateBookingResult.BookingResponse.OrderReference), _parkingCreateBookingResult.BookingResponse.TransactionId.ToString(), DateTime.Now.AddSeconds(5));

                }
                else
                {
                    notificationsEnableMessage = Mvx.Resolve<INotifications>().EnableNotificationsMessage;
                }

                // A rating request is considered only while LoggedInDateTime plus two minutes is
                // still after now. When it goes ahead, the new request time is saved before any
                // prompt, so a dismissed prompt still counts as a request.
                if (_userProfileStore.LoggedInDateTime.AddMinutes(2).CompareTo(DateTime.Now) > 0)
                {
                    if (_userProfileStore.LocalUserData.LastAppRatingRequest.AddMonths(3).CompareTo(DateTime.Now) < 0)
                    {
                        _userProfileStore.LocalUserData.LastAppRatingRequest = DateTime.Now;
                        _userProfileStore.SaveLocalUserData();

                        // This platform requires user permission to get the current rating which involves them being prompted 
                        if (Mvx.Resolve<IAppRating>().RequiresUserPermission())
                        {
                            BookingSuccessfulAndRequestAppRatingUserPermission();
                        }
                        else
                        {
                            // Without a permission step the success view opens first and the
                            // review request follows.
                            ShowBookingSuccessfulView();
                            Mvx.Resolve<IAppRating>().RequestReview();
                        }
                    }
                    else
                    {
                        // Too soon since the last request: the success view opens with no rating
                        // prompt.
                        ShowBookingSuccessfulView();
                    }
                }
                else
                {
                    ShowBookingSuccessfulView();
                }
            }
            else
            {
                // Failure shows the service result or the exception text; the busy indicator is
                // hidden after this in both branches.
                AlertPopupBuilder alertBuilder = new AlertPopupBuilder();
                alertBuilder.Title = "Booking failed";
                alertBuilder.Message = string.Format("{0}", _parkingCreateBookingResult.Result);
                alertBuilder.MessageCenter = true;
                alertBuilder.AlertType = AlertTypes.Error;
                Mvx.Resolve<IAlertPopup>().DisplayAlert(this, alertBuilder, null);
            }
            Mvx.Resolve<IBusyIndicator>().HideBusy();
        }

        /// <summary>
        /// Button 2 dismisses the alert; any other button opens the payment cards view with this
        /// screen as the return target.
        /// </summary>
        public void AlertPaymentFailedCallback(object sender, AlertPopupResult e)
        {
            if (e.ButtonSelected == 2)
            {
                return;
            }
            Mvx.Resolve<IPresenter>().LaunchView(MainViews.PaymentCards, SlideMode.FromRight, MainViews.CreateParking);
        }

        private void ShowBookingSuccessfulView()
        {
            // The address is formatted with the invariant culture, so latitude and longitude
            // always use a dot as the decimal separator whatever the device locale. The generic
            // web view also receives the order reference and auth code text, a Done label and
            // LorvoniaParking.
            _userProfileStore.SetGenericWebView("Booking successful", false, string.Format(System.Globalization.CultureInfo.InvariantCulture, "https://noticeboard.example/Noticeboard?clientid={0}&lat={1}&lng={2}&backgroundcolour={3}&productreference={4}&orderreference={5}", _userProfileStore.RequestedParkingSessionDetails.LocationDetails.ClientId, _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Address.Latitude, _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Address.Longitude, Mvx.Resolve<IPresenter>().GetBackgroundColourHex(),
                _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Reference, _parkingCreateBookingResult.BookingResponse.OrderReference), "", string.Format("Order ref : {0}\nAuth code : {1}", _parkingCreateBookingResult.BookingResponse.OrderReference, _parkingCreateBookingResult.BookingResponse.AuthCode), 1, "Done", MainViews.LorvoniaParking);
            Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromLeft, MainViews.Undefined);
        }

        /// <summary>
        /// Called by the native device payment service with the payment token. The token sits on
        /// the request only while MakePaymentAsync runs and is cleared before the result is
        /// processed; with no request details nothing happens.
        /// </summary>
        private async void ApplePayMakePaymentCallback(object sender, string applePayToken)
        {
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


        private void MakePaymentAsync()
        {
            try
            {
                // On the native device path the card id sent is -1 and the token goes in its own
                // argument; the last flag marks pass payment (-8), as in the cost query.
                long paymentCardId = _userProfileStore.RequestedParkingSessionDetails.PaymentCardId;
                if (paymentCardId == -7)
                {
                    paymentCardId = -1;
                }
                // Coordinates are read from IGeoData at the moment of booking and passed with the
                // request.
                double longitude = Mvx.Resolve<IGeoData>().longitude;
                double latitude = Mvx.Resolve<IGeoData>().latitude;


                _parkingCreateBookingResult = _parkingService.CreateBooking(_userProfileStore.AccessToken, _userProfileStore.RequestedParkingSessionDetails.LocationDetails.LocationId,
                    _userProfileStore.RequestedParkingSessionDetails.StartDateTime, _userProfileStore.RequestedParkingSessionDetails.Quantity, _userProfileStore.RequestedParkingSessionDetails.RateTypeId,
                    _userProfileStore.RequestedParkingSessionDetails.VehicleId, paymentCardId, -1, latitude, longitude, _userProfileStore.RequestedParkingSessionDetails.ApplePayToken, _userProfileStore.RequestedParkingSessionDetails.PaymentCardId == -8);
            }
            catch (Exception ex)
            {
                // The same failure pattern as the cost query; MakePayment created this object
                // before the worker task started.
                _parkingCreateBookingResult.Success = false;
                _parkingCreateBookingResult.Result = ex.Message;
            }
        }

        // Booking successful and this platform requires user permission before requesting an app rating
        private void BookingSuccessfulAndRequestAppRatingUserPermission()
        {
            // Reached only on platforms whose rating API needs permission first. The success
            // details are shown in this alert, and the success view opens once it closes.
            AlertPopupBuilder builder = new AlertPopupBuilder();
            builder.Title = "Booking successful";
            builder.Message = string.Format("Order ref : {0}\nAuth code : {1}\n\nIf you're finding {2} useful, would you like to rate it in the Play Store?", _parkingCreateBookingResult.BookingResponse.OrderReference, _parkingCreateBookingResult.BookingResponse.AuthCode, "Obdavan Parking");
            builder.MessageCenter = true;
            builder.Button1Text = "Yes";
            builder.Button2Text = "No";
            builder.AlertType = AlertTypes.Info;
            builder.MessageTextSize = AlertTextSizes.Standard;
            Mvx.Resolve<IAlertPopup>().DisplayAlert(null, builder, RequestAppRatingUserPermissionAlertCallBack);
        }

        /// <summary>
        /// The success view opens whichever button is pressed; button 1 (Yes) also requests a
        /// review.
        /// </summary>
        private void RequestAppRatingUserPermissionAlertCallBack(object sender, AlertPopupResult e)
        {
            ShowBookingSuccessfulView();
            if (e.ButtonSelected == 1)
            {
                Mvx.Resolve<IAppRating>().RequestReview();
            }
        }
        #endregion

        #region Helpers 
        /// <summary>
        /// Returns the lower-cased text between "(Pass:" and the next ")" in the location
        /// description, for example "Car park (Pass:North)" gives "north". It returns null when the
        /// marker is not found, or when no closing bracket follows, because Substring then throws
        /// and the catch returns null.
        /// </summary>
        public string IsParkingPassZone()
        {
            try
            {
                int startIndex = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Description.IndexOf("(Pass:");
                if (startIndex > 0)
                {
                    startIndex = startIndex + 6;
                    var workerCode = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Description.Substring(startIndex);
                    return workerCode.Substring(0, workerCode.IndexOf(")")).ToLower();
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same scan for "(Prebook:": "(Prebook:7)" gives 7, while a non-numeric or unclosed value
        /// makes int.Parse or Substring throw, and that yields 0.
        /// </summary>
        public int IsPreBookLeadDays()
        {
            try
            {
                int startIndex = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Description.IndexOf("(Prebook:");
                if (startIndex > 0)
                {
                    startIndex = startIndex + 9;
                    var workerCode = _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Description.Substring(startIndex);
                    return int.Parse(workerCode.Substring(0, workerCode.IndexOf(")")));
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the three characters after "(Rail:", for example "(Rail:ABC)" gives "ABC", or
        /// null when the marker is not found.
        /// </summary>
        public string IsRail()
        {
            if (_userProfileStore.RequestedParkingSessionDetails.LocationDetails.Description.IndexOf("(Rail:") > 0)
            {
                return _userProfileStore.RequestedParkingSessionDetails.LocationDetails.Description.Substring(_userProfileStore.RequestedParkingSessionDetails.LocationDetails.Description.IndexOf("(Rail:") + 6, 3);
            }
            return null;
        }

        /// <summary>
        /// Fills RailInfoText with departures for the station code from IsRail using the
        /// NationalRail live departure board client. The request asks for up to 10 rows of
        /// departures from the station over the next 60 minutes.
        /// </summary>
        public async void SetRailInfo()
        {
            try
            {
                var apiKey = "YOUR_NATIONAL_RAIL_API_KEY";
                NationalRail.LiveDepartureBoardClient nationalRailClient = new NationalRail.LiveDepartureBoardClient(apiKey);

                NationalRail.Models.LiveDepartureBoard.DepartureBoardRequest.Body request = new NationalRail.Models.LiveDepartureBoard.DepartureBoardRequest.Body();
                string crsRail = IsRail();
                request.GetDepartureBoardRequest.Crs = crsRail;
                request.GetDepartureBoardRequest.NumRows = 10;

                request.GetDepartureBoardRequest.FilterType = "from";
                request.GetDepartureBoardRequest.TimeOffset = 0;
                request.GetDepartureBoardRequest.TimeWindow = 60;

                NationalRail.Models.LiveDepartureBoard.DepartureBoardResponse.Envelope envelope = await nationalRailClient.GetDepartureBoard(request);

                // A null envelope, a board with no train services, or any exception in the try
                // block all lead to the same not-available message.
                if (envelope != null)
                {
                    if (envelope.Body.GetDepartureBoardResponse.GetStationBoardResult.TrainServices != null)
                    {
                        var trainDepartures = "";
                        _railInfoText = "";
                        // Each service is appended as ".. To destination departs time ..", so two
                        // services give two such segments run together with no separator.
                        for (var i = 0; i < envelope.Body.GetDepartureBoardResponse.GetStationBoardResult.TrainServices.Service.Count; i++)
                        {
                            trainDepartures = string.Format(".. To {0} departs {1} ..", envelope.Body.GetDepartureBoardResponse.GetStationBoardResult.TrainServices.Service[i].Destination.Location.LocationName, envelope.Body.GetDepartureBoardResponse.GetStationBoardResult.TrainServices.Service[i].Std);
                            _railInfoText += trainDepartures;
                        }
                    }
                    else
                    {
                        _railInfoText = ".. Trains times currently not available for this station ..";
                    }
                }
                else
                {
                    _railInfoText = ".. Trains times currently not available for this station ..";
                }
            }
            catch 
            {
                _railInfoText = ".. Trains times currently not available for this station ..";
            }
            // RailInfoText is set once at the end, so binding is notified only once, whichever
            // branch produced the text.
            RailInfoText = _railInfoText;
        }

        #endregion
    }
}
