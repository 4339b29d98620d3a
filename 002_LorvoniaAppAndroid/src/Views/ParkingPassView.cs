using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Lorvonia.Core.ViewModels;
using System;

namespace Lorvonia.AppAndroid.Views
{
    [Activity(Label = "Parking pass", Icon = "@drawable/icon_parking", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ParkingPassView : _LorvoniaBaseMvxActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ParkingPass);

            var VM = (ParkingPassViewModel)ViewModel;
            // The callback must be set before Setup, which reports whether a pass is active.
            VM.DisplayPassDetailsCallback = new EventHandler<bool>(DisplayPassDetails);
            VM.Setup();
        }

        /// <summary>
        /// Writes the button positions into the view model for popup placement, as
        /// CreateParkingView does.
        /// </summary>
        public override void OnWindowFocusChanged(bool hasFocus)
        {
            base.OnWindowFocusChanged(hasFocus);
            var VM = (ParkingPassViewModel)ViewModel;

            var durationsButton = FindViewById<Button>(Resource.Id.DurationsButton);
            var paymentsButton = FindViewById<Button>(Resource.Id.PaymentCardsButton);

            VM.ButtonWidth = durationsButton.Width;

            int[] location = new int[2];
            durationsButton.GetLocationInWindow(location);
            VM.ButtonDurationsX = location[0];
            VM.ButtonDurationsY = location[1];

            paymentsButton.GetLocationInWindow(location);
            VM.ButtonPaymentCardsX = location[0];
            VM.ButtonPaymentCardsY = location[1];
        }

        /// <summary>
        /// An active pass shows its expiry and hours; otherwise the purchase rows are shown.
        /// </summary>
        public void DisplayPassDetails(object sender, bool passActive)
        {
            FindViewById<LinearLayout>(Resource.Id.tableRowHasPassTitle).Visibility = passActive ? ViewStates.Visible : ViewStates.Gone;
            FindViewById<LinearLayout>(Resource.Id.tableRowParkingPass_InstructionNoPass).Visibility = passActive ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
