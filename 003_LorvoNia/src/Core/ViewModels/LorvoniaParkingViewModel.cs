/*
 * Presents the user's parking sessions, which are held in the user profile store's ParkingSessions
 * collection, and turns taps and menu choices into navigation, receipt requests and refunds.
 * Tapping a session whose ProductTypeId is 1 loads vehicles, payment cards and location details on
 * a worker task, then fills RequestedParkingSession and opens the create-parking view.
 * ParkingSessionsClick2 records the chosen row and shows a popup menu, and its callback dispatches
 * to receipt, refund, repeat/extend or terms. Receipt and refund each show a confirm alert first.
 * The alert callback runs the service call on a worker task behind a busy indicator, stores the
 * outcome in a result field and then reports it. Two index fields carry the chosen row from the
 * menu to these later callbacks, so they must be set before the callbacks run.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using Lorvonia.Core.API;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Services;
using Lorvonia.Core.UiHelpers;
using Lorvonia.Core.Utilities;

namespace Lorvonia.Core.ViewModels
{
	public class LorvoniaParkingViewModel : MvxViewModel, 
		ICacheableViewModel, 
		IRemove
	{
		#region Ctor

		private IMvxCommand _newParkingSessionCommand;
		private IMvxCommand _newVisitorSessionCommand;
		private IMvxCommand _parkingSessionsCommand;
		private IMvxCommand _parkingPassCommand;
		private readonly IUserProfileStore _userProfileStore;
		private readonly IParkingService _parkingService;
		/// <summary>
		/// Written by ParkingSessionsClickAsync on the worker task and read by ParkingSessionsClick
		/// after the await; it may be replaced by the service's returned object.
		/// </summary>
		private ParkingGetLocationDetailsResult _parkingGetLocationDetailsResult;
		/// <summary>
		/// Row chosen by GetReceipt or GetRefund, read later by their alert callbacks and worker
		/// methods after the user confirms.
		/// </summary>
		private int _indexPosition;
		/// <summary>
		/// Holds the receipt outcome, following the same pattern as the location result: it is
		/// written on the worker and read after the await.
		/// </summary>
		private ParkingReceiptGenerateResult _parkingReceiptGenerateResult;
		private ParkingRefundBookingResult _parkingRefundResult;

		/// <summary>
		/// Stays -1 until a menu is opened, and while it is -1 the menu callback ignores any
		/// selection.
		/// </summary>
		private int _parkingSessionIndexSelected = -1;

		/// <summary>
		/// Each value is cast to long as a ListItem id and compared with idSelected in the
		/// callback; Unused takes 0, so no menu entry uses id 0.
		/// </summary>
		private enum MenuItem
		{
			Unused,
			Receipt,
			Refund,
			Repeat,
			ViewParkingPassTerms
		}

		public LorvoniaParkingViewModel(IParkingService parkingService, IUserProfileStore userProfileStore)
		{
			_userProfileStore = userProfileStore;
			_parkingService = parkingService;
		}

		#endregion

		/// <summary>
		/// The store owns the collection, so this property only forwards to it and raises a change
		/// notification when it is replaced.
		/// </summary>
		public ObservableCollection<ParkingSessionBasic> ParkingSessions
		{
			get { return _userProfileStore.ParkingSessions; }
			set
			{
				_userProfileStore.ParkingSessions = value;
				RaisePropertyChanged(() => ParkingSessions);
			}
		}

		public IMvxCommand ParkingSessionsCommand
		{
			get
			{
				// Created on first access and reused after that, so bindings always see the same
				// command instance.
				_parkingSessionsCommand = _parkingSessionsCommand ?? new MvxCommand<ParkingSessionBasic>(ParkingSessionsClick);
				return _parkingSessionsCommand;
			}
		}

		/// <summary>
		/// Only ProductTypeId 1 is acted on; any other session is ignored. The result object is
		/// created first so that the worker's failure paths have an object to write into. Awaiting
		/// the task keeps the busy indicator up until loading ends. On success the tapped session's
		/// vehicle, quantity, rate type and card are copied alongside fresh location details, which
		/// is how the repeat/extend menu entry prefills a new booking.
		/// </summary>
		public async void ParkingSessionsClick(ParkingSessionBasic selectedParkingSessionBasic)
		{
			if (selectedParkingSessionBasic.ProductTypeId == 1)
			{
				_parkingGetLocationDetailsResult = _parkingGetLocationDetailsResult ?? new ParkingGetLocationDetailsResult();
				Mvx.Resolve<IBusyIndicator>().DisplayBusy("Loading ... Please wait");
				await Task.Factory.StartNew(() =>
				{
					ParkingSessionsClickAsync(selectedParkingSessionBasic.ParkingLocationCode);
				});
				Mvx.Resolve<IBusyIndicator>().HideBusy();
				if (_parkingGetLocationDetailsResult.Success)
				{
                    _userProfileStore.RequestedParkingSessionDetails = new RequestedParkingSession
                    {
                        LocationDetails = _parkingGetLocationDetailsResult.LocationDetails,
                        VehicleId = selectedParkingSessionBasic.VehicleId,
                        Quantity = selectedParkingSessionBasic.Quantity,
                        RateTypeId = selectedParkingSessionBasic.RateTypeId,
                        PaymentCardId = selectedParkingSessionBasic.PaymentCardId
                    };
					Mvx.Resolve<IPresenter>().LaunchView(MainViews.CreateParking, SlideMode.FromRight, MainViews.LorvoniaParking, -1);
				}
				else
				{
					Mvx.Resolve<IAlertPopup>().DisplayAlert(this,
						new AlertPopupBuilder
						{
							Title = "Location details",
							Message = _parkingGetLocationDetailsResult.Result,
							AlertType = AlertTypes.Error
						}, null);
				}
			}
		}

		/// <summary>
		/// Saves the index for the callback, then builds a menu anchored at the given position and
		/// width. Receipt is always offered. For ProductTypeId 1, Refund appears only when the cost
		/// is above zero, and Extend or Repeat is offered depending on whether Expiry is still in
		/// the future; both use the same Repeat id. For example, a session costing 0 that expired
		/// yesterday gets Receipt and Repeat booking.
		/// </summary>
		public void ParkingSessionsClick2(int posX, int posY, int index, int buttonWidth)
		{
			_parkingSessionIndexSelected = index;
			var listPopUpBuilder = new ListPopupBuilder();
			listPopUpBuilder.Title = string.Empty;
			listPopUpBuilder.ListItems.Add(new ListItem("Request receipt", (long)MenuItem.Receipt, IconTypes.Visitor, false));
			if (_userProfileStore.ParkingSessions[index].ProductTypeId == 1)
			{
				if (_userProfileStore.ParkingSessions[index].TotalCostDecimal > 0.0M)
					listPopUpBuilder.ListItems.Add(new ListItem("Request refund", (long)MenuItem.Refund, IconTypes.Delete, false));
				if (ParkingSessions[index].Expiry.CompareTo(DateTime.Now) > 0)
					listPopUpBuilder.ListItems.Add(new ListItem("Extend booking", (long)MenuItem.Repeat, IconTypes.Repeat, false));
				else
					listPopUpBuilder.ListItems.Add(new ListItem("Repeat booking", (long)MenuItem.Repeat, IconTypes.Repeat, false));
			}
			if (_userProfileStore.ParkingSessions[index].ProductTypeId == 6)
				listPopUpBuilder.ListItems.Add(new ListItem("Terms and conditions", (long)MenuItem.ViewParkingPassTerms, IconTypes.Visitor, false));

			listPopUpBuilder.X = posX;
			listPopUpBuilder.Y = posY;
			listPopUpBuilder.Width = buttonWidth;
			listPopUpBuilder.Centred = false;
			Mvx.Resolve<IListPopup>().DisplayListPopup(this, listPopUpBuilder, ParkingSessionsClick2CallBack, false);
		}

		/// <summary>
		/// Each branch returns, so one selection triggers exactly one action. Repeat reuses the tap
		/// handler with the stored row.
		/// </summary>
		public void ParkingSessionsClick2CallBack(object sender, ListPopupResult e)
		{
			if (_parkingSessionIndexSelected > -1)
			{
				if (e.idSelected == (long)MenuItem.Receipt)
				{
                    GetReceipt(_parkingSessionIndexSelected);
					return;
				}
				if (e.idSelected == (long)MenuItem.Refund)
				{
					GetRefund(_parkingSessionIndexSelected);
                    return;
				}
				if (e.idSelected == (long)MenuItem.Repeat)
				{
					ParkingSessionsClick(ParkingSessions[_parkingSessionIndexSelected]);
					return;
				}
				if (e.idSelected == (long)MenuItem.ViewParkingPassTerms)
				{
			        // The web view settings are stored before LaunchView so the generic web view
			        // can read them when it opens.
			        _userProfileStore.SetGenericWebView("Harbourside Parking terms", true,
			            "https://mobile.parkapp.example/app/parkingpass/harboursideterms.htm", "", "", 0, "",
			            MainViews.Undefined);
			        Mvx.Resolve<IPresenter>().LaunchView(MainViews.GenericWeb, SlideMode.FromRight, MainViews.ParkingPass, -1);
				}
			}
		}

		/// <summary>
		/// Runs on the worker task and stops at the first failure: a non-empty message from
		/// LoadVehicles or LoadPaymentCards becomes Result with Success false. Only when both loads
		/// succeed is the field replaced by the service result. Exceptions are written into the
		/// existing field.
		/// </summary>
		private void ParkingSessionsClickAsync(string locationCode)
		{
			try
			{
				var vehicleMessage = _userProfileStore.LoadVehicles();
				if (!string.IsNullOrEmpty(vehicleMessage))
				{
					_parkingGetLocationDetailsResult.Success = false;
					_parkingGetLocationDetailsResult.Result = vehicleMessage;
					return;
				}
				var paymentCardMessage = _userProfileStore.LoadPaymentCards();
				if (!string.IsNullOrEmpty(paymentCardMessage))
				{
					_parkingGetLocationDetailsResult.Success = false;
					_parkingGetLocationDetailsResult.Result = paymentCardMessage;
					return;
				}

                _parkingGetLocationDetailsResult = _parkingService.GetLocationDetails(locationCode);
			}
			catch (Exception ex)
			{
				_parkingGetLocationDetailsResult.Success = false;
				_parkingGetLocationDetailsResult.Result = ex.Message;
			}
		}

		public IMvxCommand NewParkingSessionCommand
		{
			get
			{
				_newParkingSessionCommand = _newParkingSessionCommand ?? new MvxCommand(NewParkingSession);
				return _newParkingSessionCommand;
			}
		}

		public IMvxCommand ParkingPassCommand
		{
			get
			{
				_parkingPassCommand = _parkingPassCommand ?? new MvxCommand(ParkingPass);
				return _parkingPassCommand;
			}
		}

		public IMvxCommand NewVisitorSessionCommand
		{
			get
			{
				_newVisitorSessionCommand = _newVisitorSessionCommand ?? new MvxCommand(NewVisitorSession);
				return _newVisitorSessionCommand;
			}
		}

		private void ParkingPass()
        {
			Mvx.Resolve<IPresenter>().LaunchView(MainViews.ParkingPass, SlideMode.FromRight, MainViews.LorvoniaParking, -1);
        }

		private void NewParkingSession()
		{
			Mvx.Resolve<IPresenter>().LaunchView(MainViews.LocationSearch, SlideMode.FromRight, MainViews.LorvoniaParking, -1);
		}

		private void NewVisitorSession()
		{
			Mvx.Resolve<IPresenter>().LaunchView(MainViews.VisitorVouchers, SlideMode.FromRight, MainViews.VisitorVouchers, -1);
		}

		public ICommand RemoveCommand
		{
			get { return null; }
		}

		public ICommand SelectedCommand
		{
			get { return null; }
		}

		#region Receipt

		/// <summary>
		/// Stores the row for the later callbacks. If the stored email fails validation, the user
		/// is offered Update, which leads to profile editing. Otherwise the alert asks them to
		/// confirm sending the receipt to that address.
		/// </summary>
		public void GetReceipt(int indexPosition)
		{
			_indexPosition = indexPosition;
			var alertPopupBuilder = new AlertPopupBuilder();

			if (!ValidateFormData.EmailAddressIsValid(_userProfileStore.EmailAddress))
			{
				alertPopupBuilder.Title = "Request receipt";
	            alertPopupBuilder.Message = "Your account does not have a valid email address, click Update to edit your details first.";

				alertPopupBuilder.MessageCenter = true;
				alertPopupBuilder.Button1Text = "Update";
				alertPopupBuilder.Button2Text = "Cancel";
				alertPopupBuilder.AlertType = AlertTypes.Info;
				alertPopupBuilder.MessageTextSize = AlertTextSizes.Standard;
				Mvx.Resolve<IAlertPopup>().DisplayAlert(this, alertPopupBuilder, AlertUpdateEmailCallback);
			}
			else
			{
	            alertPopupBuilder.Title = "Request receipt";
                alertPopupBuilder.Message = string.Format("Click OK to have a receipt emailed to {0}" , _userProfileStore.EmailAddress);

				alertPopupBuilder.MessageCenter = true;
				alertPopupBuilder.Button1Text = "OK";
				alertPopupBuilder.Button2Text = "Cancel";
				alertPopupBuilder.AlertType = AlertTypes.Question;
				alertPopupBuilder.MessageTextSize = AlertTextSizes.Standard;
				Mvx.Resolve<IAlertPopup>().DisplayAlert(this,
					alertPopupBuilder,
					AlertReceiveEmailCallback);
			}
		}

        public void AlertUpdateEmailCallback(object sender, AlertPopupResult e)
		{
            // Button 2 is Cancel in the builder above; any other button opens the profile editor.
            if (e.ButtonSelected == 2)
                return;
			Mvx.Resolve<IPresenter>().LaunchView(MainViews.EditProfile, SlideMode.FromRight, MainViews.LorvoniaParking, -1);
		}
		/// <summary>
		/// After a non-Cancel choice, the receipt is generated on a worker task, and the success or
		/// failure alert is chosen from the stored result; on failure the service's Result text is
		/// shown.
		/// </summary>
		public async void AlertReceiveEmailCallback(object sender, AlertPopupResult e)
		{
            if (e.ButtonSelected == 2)
                return;
			_parkingReceiptGenerateResult = _parkingReceiptGenerateResult ?? new ParkingReceiptGenerateResult();
			Mvx.Resolve<IBusyIndicator>().DisplayBusy("Sending receipt ... Please wait");
			await Task.Factory.StartNew(() =>
			{
				GetReceiptAsync();
			});
			Mvx.Resolve<IBusyIndicator>().HideBusy();

			if (_parkingReceiptGenerateResult.Success)
			{
				Mvx.Resolve<IAlertPopup>().DisplayAlert(this,
					new AlertPopupBuilder
					{
						Title = "Request receipt",
                        Message = "Receipt successfully sent by email.",
						AlertType = AlertTypes.Success
					}, null);
			}
			else
			{
				Mvx.Resolve<IAlertPopup>().DisplayAlert(this,
					new AlertPopupBuilder
					{
						Title = "Request receipt",
						Message = _parkingReceiptGenerateResult.Result,
						AlertType = AlertTypes.Error
					}, null);
			}
		}

		/// <summary>
		/// Uses the row stored by GetReceipt and passes the access token with that session's
		/// transaction id.
		/// </summary>
		private void GetReceiptAsync()
		{
			try
			{
				_parkingReceiptGenerateResult = _parkingService.ReceiptGenerate(_userProfileStore.AccessToken, ParkingSessions[_indexPosition].TransactionId);
			}
			catch (Exception ex)
			{
				_parkingReceiptGenerateResult.Success = false;
				_parkingReceiptGenerateResult.Result = ex.Message;
			}
		}

		#endregion



		#region Refund

		/// <summary>
		/// The choice depends on a window of 10 minutes after PaymentDateTime. Inside it the refund
		/// is confirmed and requested directly; after it the user is sent to the support form. For
		/// example, with payment at 14:00, a request at 14:09 is direct, while one at 14:10 goes to
		/// support.
		/// </summary>
		public void GetRefund(int indexPosition)
		{
			_indexPosition = indexPosition;
			var alertPopupBuilder = new AlertPopupBuilder();

			var autoRefundTs = ParkingSessions[indexPosition].PaymentDateTime.AddMinutes(10);
			if (DateTime.Now.CompareTo(autoRefundTs) < 0)
			{
				alertPopupBuilder.Title = "Request refund";
                alertPopupBuilder.Message = string.Format("{0}\n\nClick OK to confirm you wish to cancel and obtain a refund for this booking.", ParkingSessions[indexPosition].TotalCost);
				alertPopupBuilder.MessageCenter = true;
				alertPopupBuilder.Button1Text = "OK";
				alertPopupBuilder.Button2Text = "Cancel";
				alertPopupBuilder.AlertType = AlertTypes.Question;
				alertPopupBuilder.MessageTextSize = AlertTextSizes.Standard;
				Mvx.Resolve<IAlertPopup>().DisplayAlert(this,
					alertPopupBuilder,
					AlertRequestRefundCallback);
			}
			else
			{
				// The support form fields are filled before the alert so the Support view finds
				// them if the user clicks OK.
				_userProfileStore.SupportFormCategoryIndex = 6;
				_userProfileStore.SupportFormVRM = ParkingSessions[indexPosition].Vehicles;
                _userProfileStore.SupportFormOrderReference = ParkingSessions[indexPosition].OrderReference;
				_userProfileStore.SupportFormBody = string.Empty;

				alertPopupBuilder.Title = "Request refund";
                alertPopupBuilder.Message = string.Format("{0}\n\nYou will be requested to provide details and reason for cancellation on the refund request form. Click OK to proceed.", ParkingSessions[indexPosition].TotalCost);
				alertPopupBuilder.MessageCenter = true;
				alertPopupBuilder.Button1Text = "OK";
				alertPopupBuilder.Button2Text = "Cancel";
				alertPopupBuilder.AlertType = AlertTypes.Question;
				alertPopupBuilder.MessageTextSize = AlertTextSizes.Standard;
				Mvx.Resolve<IAlertPopup>().DisplayAlert(this,
					alertPopupBuilder,
					AlertRequestRefundSupportQueryCallback);
			}
		}

		/// <summary>
		/// Cancel resets the prefilled support fields to 0 and empty strings so a later visit to
		/// the support form does not reuse them; any other button opens Support.
		/// </summary>
		public void AlertRequestRefundSupportQueryCallback(object sender, AlertPopupResult e)
		{
			if (e.ButtonSelected == 2)
			{
				_userProfileStore.SupportFormCategoryIndex = 0;
				_userProfileStore.SupportFormVRM = string.Empty;
                _userProfileStore.SupportFormOrderReference = string.Empty;
				_userProfileStore.SupportFormBody = string.Empty;
			}
			else
			{
				Mvx.Resolve<IPresenter>().LaunchView(MainViews.Support, SlideMode.FromRight, MainViews.LorvoniaParking, -1);
			}
		}

		/// <summary>
		/// On success the cached session is updated in place. Setting Expiry to 1 January 1900
		/// makes the menu's expiry comparison treat the session as past, so it offers Repeat
		/// booking. Assigning the item back through the ObservableCollection indexer raises a
		/// Replace change so bound lists refresh. The failure alert shows fixed text, not the
		/// service's Result.
		/// </summary>
		public async void AlertRequestRefundCallback(object sender, AlertPopupResult e)
		{
            if (e.ButtonSelected == 2)
                return;
			_parkingRefundResult = _parkingRefundResult ?? new ParkingRefundBookingResult();
			Mvx.Resolve<IBusyIndicator>().DisplayBusy("Refunding booking ... Please wait");
			await Task.Factory.StartNew(() =>
			{
				GetRefundAsync();
			});
			Mvx.Resolve<IBusyIndicator>().HideBusy();

			if (_parkingRefundResult.Success)
			{
			    var parkingSessionBasic = _userProfileStore.ParkingSessions[_indexPosition];
			    parkingSessionBasic.TransactionStatusId = 5;
			    parkingSessionBasic.EndLabel = "";
			    parkingSessionBasic.Expiry = new DateTime(1900, 1, 1);
                _userProfileStore.ParkingSessions[_indexPosition] = parkingSessionBasic;
				Mvx.Resolve<IAlertPopup>().DisplayAlert(this,
					new AlertPopupBuilder
					{
						Title = "Request refund",
						Message = "Your booking has been cancelled and a refund has been issued back to your payment card.",
						AlertType = AlertTypes.Success
					}, null);
			}
			else
			{
				Mvx.Resolve<IAlertPopup>().DisplayAlert(this,
					new AlertPopupBuilder
					{
						Title = "Request refund",
						Message = "There was a problem cancelling this booking. Please contact us for assistance.",
						AlertType = AlertTypes.Error
					}, null);
			}
		}

		/// <summary>
		/// Requests a refund of the session's full TotalCostDecimal for the stored row, passing 12
		/// and the reason text unchanged; exceptions are written into the existing result field.
		/// </summary>
		private void GetRefundAsync()
		{
			try
			{
                _parkingRefundResult = _parkingService.RefundBooking(_userProfileStore.AccessToken, ParkingSessions[_indexPosition].TransactionId, ParkingSessions[_indexPosition].TotalCostDecimal, 12, "customer self-refunded");
			}
			catch (Exception ex)
			{
				_parkingRefundResult.Success = false;
				_parkingRefundResult.Result = ex.Message;
			}
		}

		#endregion

	}
}
