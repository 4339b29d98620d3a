/*
 * The visitors screen. Once its window has focus and its layout is measured, it records the
 * vehicle button's width and the window positions of five buttons in the view model, with Y
 * reduced by the status bar height.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Lorvonia.Core.ViewModels;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.CrossCore;

namespace Lorvonia.AppAndroid.Views
{
	[Activity( Label = "Visitors", Icon ="@drawable/icon_visitor", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class VisitorVouchers : _LorvoniaBaseMvxActivity
    {
        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);

			// The view model is cast to its concrete type, and Setup runs only after the layout is
			// inflated.
			var viewModel = (VisitorVouchersViewModel)ViewModel;

			SetContentView (Resource.Layout.VisitorVouchers);

			viewModel.Setup();
		}

		/// <summary>
		/// Runs on every focus gain and loss, after layout, when widths and positions are no longer
		/// zero as they are during OnCreate.
		/// </summary>
		public override void OnWindowFocusChanged(bool hasFocus)
		{
			base.OnWindowFocusChanged(hasFocus);

			var viewModel = (VisitorVouchersViewModel)ViewModel;

			Button buttonVehicles = FindViewById<Button>(Resource.Id.VisitorVehicleButton);
			Button buttonPaymentCards = FindViewById<Button>(Resource.Id.PaymentCardsButton);
			Button buttonPermitList = FindViewById<Button>(Resource.Id.PermitListButton);
			Button buttonAvailableCredit = FindViewById<Button>(Resource.Id.AvailableCreditButton);
			Button buttonPurchaseOptions = FindViewById<Button>(Resource.Id.PurchaseOptionsButton);

			// Only the vehicle button's width is recorded.
			viewModel.ButtonWidth = buttonVehicles.Width;

			int statusBarHeight = getStatusBarHeight();

			int[] location = new int[2];

			buttonVehicles.GetLocationInWindow(location);
			viewModel.ButtonVehiclesX = location[0];
			// Window Y includes the status bar, so it is subtracted. A button at window Y 400 with
			// a 63 pixel status bar is stored as 337, and the shared array is read right after
			// each call.
			viewModel.ButtonVehiclesY = location[1] - statusBarHeight;

			buttonPaymentCards.GetLocationInWindow(location);
			viewModel.ButtonPaymentCardsX = location[0];
			viewModel.ButtonPaymentCardsY = location[1] - statusBarHeight;

			buttonPermitList.GetLocationInWindow(location);
			viewModel.ButtonPermitListX = location[0];
			viewModel.ButtonPermitListY = location[1] - statusBarHeight;

			buttonPurchaseOptions.GetLocationInWindow(location);
			viewModel.ButtonPurchaseOptionsX = location[0];
			viewModel.ButtonPurchaseOptionsY = location[1] - statusBarHeight;

			buttonAvailableCredit.GetLocationInWindow(location);
			viewModel.ButtonAvailableCreditX = location[0];
			viewModel.ButtonAvailableCreditY = location[1] - statusBarHeight;

		}
	
		public int getStatusBarHeight()
		{
			int result = 0;
			// Asks the platform for its status bar height dimension. If the lookup returns 0, the
			// height is taken as 0.
			int resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
			if (resourceId > 0)
			{
				result = Resources.GetDimensionPixelSize (resourceId);
			}
			return result;
		}

	}
}
