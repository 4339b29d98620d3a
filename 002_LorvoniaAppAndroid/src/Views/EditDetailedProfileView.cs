/*
 * An Android activity inflates the detailed profile layout and hands its view model a series of
 * on-screen button positions. OnCreate sets the layout and calls the view model's Setup. Each time
 * window focus changes, OnWindowFocusChanged reads the window coordinates of seven buttons and
 * writes an X and Y pair for each into the view model. One shared X and half of one button's width
 * are also stored. Every Y has the status bar height subtracted from it. OnStart plays the entry
 * transition.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Cirrious.CrossCore.Droid.Platform;
using Lorvonia.Core.ViewModels;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using Lorvonia.Core.Enums;
using Lorvonia.Core;
using Lorvonia.Core.Services;
using Cirrious.CrossCore;
using Lorvonia.AppAndroid.UiHelpers;

namespace Lorvonia.AppAndroid.Views
{
    [Activity (Label = "Risk profile", Icon = "@drawable/icon_register", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class EditDetailedProfileView : _LorvoniaBaseMvxActivity
    {
        #region LifeCycle

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.EditDetailedProfile);
            // The cast throws if the bound view model is of any other type. Setup runs only after
            // the layout has been set.
            EditDetailedProfileViewModel vm = (EditDetailedProfileViewModel)this.ViewModel;
            vm.Setup();
        }

        #endregion

        #region Other Methods

        /// <summary>
        /// This runs whether focus is gained or lost, so the positions are recomputed and
        /// overwritten every time. Layout is finished by then, so widths and coordinates are real
        /// values rather than zero.
        /// </summary>
        public override void OnWindowFocusChanged(bool hasFocus)
        {
            base.OnWindowFocusChanged(hasFocus);
            EditDetailedProfileViewModel vm = (EditDetailedProfileViewModel)this.ViewModel;
            int statusbarheight = getStatusBarHeight();
            int[] location = new int[2];
            int locationX = 0;

            Button btnShowAgeOption = FindViewById<Button>(Resource.Id.row_profile_detail_age_radio_group_show);
            btnShowAgeOption.GetLocationInWindow(location);
            // Every button below reuses this one X. From each later GetLocationInWindow call, only
            // index 1 of the shared array is read.
            locationX = location[0];
            vm.ButtonWidth = btnShowAgeOption.Width / 2;

            Button btnShowAge = FindViewById<Button>(Resource.Id.btnYearOfBirth);
            btnShowAge.GetLocationInWindow(location);
            vm.ButtonAgeX = locationX;
            // For example, a button at window Y 300 with a 72-pixel status bar is stored as 228.
            vm.ButtonAgeY = location[1] - statusbarheight;

            Button btnVeryHighRisk = FindViewById<Button>(Resource.Id.btnVeryHighRisk);
            btnVeryHighRisk.GetLocationInWindow(location);
            vm.ButtonVeryHighRiskX = locationX;
            vm.ButtonVeryHighRiskY = location[1] - statusbarheight;

            Button btnHighRisk = FindViewById<Button>(Resource.Id.btnHighRisk);
            btnHighRisk.GetLocationInWindow(location);
            vm.ButtonHighRiskX = locationX;
            vm.ButtonHighRiskY = location[1] - statusbarheight;

            Button btnKeyWorker = FindViewById<Button>(Resource.Id.btnKeyWorker);
            btnKeyWorker.GetLocationInWindow(location);
            vm.ButtonKeyWorkerX = locationX;
            vm.ButtonKeyWorkerY = location[1] - statusbarheight;

            Button btnHealthWorker = FindViewById<Button>(Resource.Id.btnHealthWorker);
            btnHealthWorker.GetLocationInWindow(location);
            vm.ButtonHealthWorkerX = locationX;
            vm.ButtonHealthWorkerY = location[1] - statusbarheight;

            Button btnEthnicity = FindViewById<Button>(Resource.Id.btnEthnicity);
            btnEthnicity.GetLocationInWindow(location);
            vm.ButtonEthnicityX = locationX;
            vm.ButtonEthnicityY = location[1] - statusbarheight;

            Button btnGender = FindViewById<Button>(Resource.Id.btnGender);
            btnGender.GetLocationInWindow(location);
            vm.ButtonGenderX = locationX;
            vm.ButtonGenderY = location[1] - statusbarheight;
        }

        /// <summary>
        /// This looks up the platform's "status_bar_height" dimension. It returns 0 when no such
        /// resource id exists, and then the Y values go unadjusted.
        /// </summary>
        public int getStatusBarHeight()
        {
            int result = 0;
            //1) Get the resource-ID of the status height
            int resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
            //2) Return the value of this recource=ID
            if (resourceId > 0)
            {
                result = Resources.GetDimensionPixelSize(resourceId);
            }
            return result;
        }
        #endregion

        #region Animation

        protected override void OnStart()
        {
            base.OnStart();

            // The transition is applied on every start, including when the activity returns from
            // the background.
            OverridePendingTransition(Resource.Animation.lefttoright, Resource.Animation.from_right);
        }

        #endregion
    }
}
