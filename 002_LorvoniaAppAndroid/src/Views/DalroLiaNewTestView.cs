/*
 * Records a test result as three result marks that are toggled independently, plus a camera photo
 * and a scanned barcode number, each written into the cast DalroLiaNewTestViewModel as the user
 * acts. OnCreate wires the tick images and buttons, then hands SetResultButtons to the view model
 * as a callback, so both sides can switch between the checked and unchecked button groups. The
 * photo and barcode handlers await their plugins and update the view only when a result comes
 * back. OnWindowFocusChanged measures two layout blocks and stores their positions, minus the
 * status bar, and half a width on the view model.
 */
using System;
using System.Diagnostics;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Cirrious.CrossCore;
using Lorvonia.AppAndroid.UiHelpers;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.ViewModels;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using ZXing.Mobile;
using AndroidColor = Android.Graphics.Color;
using Debug = System.Diagnostics.Debug;

namespace Lorvonia.AppAndroid.Views
{
    [Activity (Label = "Record test", Icon = "@drawable/icon_settings",  ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class DalroLiaNewTestView : _LorvoniaBaseMvxActivity
    {
        #region LifeCycle

        /// <summary>
        /// SetContentView runs before every FindViewById, because views can only be found once the
        /// layout has been inflated.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.DalroLiaNewTest);
            DalroLiaNewTestViewModel vm = (DalroLiaNewTestViewModel) ViewModel;
            vm.SetResultButtonsCallback = SetResultButtons;

            // Each result has a tick image and a "_back" image that share one index, so a tap on
            // either toggles that result: tapping the C back image while C is off sets ResultC
            // true and shows the C tick.
            ImageView tickC = FindViewById<ImageView>(Resource.Id.quikresult_C);
            tickC.Click += (o, e) =>
            {
                SetSelectedItem(1);
            };
            ImageView tickIgG = FindViewById<ImageView>(Resource.Id.quikresult_IgG);
            tickIgG.Click += (o, e) =>
            {
                SetSelectedItem(2);
            };
            ImageView tickIgM = FindViewById<ImageView>(Resource.Id.quikresult_IgM);
            tickIgM.Click += (o, e) =>
            {
                SetSelectedItem(3);
            };
            ImageView unCheckC = FindViewById<ImageView>(Resource.Id.quikresult_C_back);
            unCheckC.Click += (o, e) =>
            {
                SetSelectedItem(1);
            };
            ImageView unCheckIgG = FindViewById<ImageView>(Resource.Id.quikresult_IgG_back);
            unCheckIgG.Click += (o, e) =>
            {
                SetSelectedItem(2);
            };
            ImageView unCheckIgM = FindViewById<ImageView>(Resource.Id.quikresult_IgM_back);
            unCheckIgM.Click += (o, e) =>
            {
                SetSelectedItem(3);
            };

            Button btnBarCode = FindViewById<Button>(Resource.Id.btnBarcodeNumber);
            btnBarCode.Click += btnBarCodeNumber_Click;

            Button btnResultPhoto = FindViewById<Button>(Resource.Id.btnResultPhoto);
            btnResultPhoto.Click += BtnResultPhoto_Click;

            // Starts with the unchecked button group visible and the checked group gone.
            SetResultButtons(null, false);
        }

        /// <summary>
        /// Camera permission is requested only when it is not already granted. If it stays refused,
        /// or the device cannot take photos, the handler returns with nothing changed. Any
        /// exception ends the handler without touching the view or the view model.
        /// </summary>
        private async void BtnResultPhoto_Click(object sender, EventArgs e)
        {
            try
            {
                var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
                if (status != PermissionStatus.Granted)
                {
                    var results = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Camera);
                    status = results[Permission.Camera];
                }

                if (status == PermissionStatus.Granted)
                {
                    // Initialize is awaited before IsCameraAvailable and IsTakePhotoSupported are
                    // read.
                    await CrossMedia.Current.Initialize();

                    if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                    {
                        return;
                    }

                    var file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                    {
                        Name = "test.jpg",
                        AllowCropping = true,
                        PhotoSize = PhotoSize.Medium
                    });

                    // A null file means no photo came back, so the hint, preview and PhotoByteData
                    // keep their earlier values.
                    if (file != null)
                    {
                        Button btnResultPhoto = FindViewById<Button>(Resource.Id.btnResultPhoto);
                        btnResultPhoto.Hint = "";
                        ImageView preview = FindViewById<ImageView>(Resource.Id.ImgDalroLiaPhoto);
                        preview.SetImageBitmap(Android.Graphics.BitmapFactory.DecodeFile(file.Path));
                        DalroLiaNewTestViewModel vm = (DalroLiaNewTestViewModel)ViewModel;
                        // The preview is decoded from the saved file path, while the view model
                        // receives a separate byte copy read from the file's stream.
                        vm.PhotoByteData = ReadFully(file.GetStream());
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies a stream from its current position to its end in chunks of up to 16,384 bytes. A
        /// 40,000-byte stream whose reads fill the buffer is written as 16,384 + 16,384 + 7,232
        /// bytes. The stream is not closed here, and an empty stream yields a zero-length array.
        /// </summary>
        public static byte[] ReadFully(Stream input)
        {
            byte[] buffer = new byte[16*1024];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                // Read returns 0 only at the end of the stream and may return fewer bytes than
                // asked, so only the count actually read is written.
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// The scanner is initialised with the Application on every tap. A null result leaves the
        /// button text and BarcodeNumber unchanged; otherwise both get the same scanned text.
        /// </summary>
        private async void btnBarCodeNumber_Click(object sender, EventArgs e)
        {
            MobileBarcodeScanner.Initialize(Application);
            MobileBarcodeScanner scanner = new MobileBarcodeScanner();
            scanner.TopText = "Please hold the bar-code found on side of the test kit under the red line to scan. ";
            var result = await scanner.Scan();

            if (result != null)
            {
                Button btn = FindViewById<Button>(Resource.Id.btnBarcodeNumber);
                btn.Text = result.Text;
                DalroLiaNewTestViewModel vm = (DalroLiaNewTestViewModel)ViewModel;
                vm.BarcodeNumber = result.Text;
            }

        }

        #endregion

        #region Buttons

        /// <summary>
        /// Index 1, 2 and 3 pick C, IgG and IgM. Each flips the chosen flag and shows its tick only
        /// while that flag is true, so any combination of the three can be set; tapping twice
        /// returns to the start. Invisible keeps the tick's space in the layout. Any other index
        /// changes nothing, and every call ends by showing the unchecked group.
        /// </summary>
        public void SetSelectedItem(int result)
        {
            DalroLiaNewTestViewModel vm = (DalroLiaNewTestViewModel) ViewModel;
            ImageView tickC = FindViewById<ImageView>(Resource.Id.quikresult_C);
            ImageView tickIgG = FindViewById<ImageView>(Resource.Id.quikresult_IgG);
            ImageView tickIgM = FindViewById<ImageView>(Resource.Id.quikresult_IgM);
            switch (result)
            {
                case 1:
                    vm.ResultC = !vm.ResultC;
                    tickC.Visibility = vm.ResultC ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Invisible;
                    break;
                case 2:
                    vm.ResultIgG = !vm.ResultIgG;
                    tickIgG.Visibility = vm.ResultIgG ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Invisible;;
                    break;
                case 3:
                    vm.ResultIgM = !vm.ResultIgM;
                    tickIgM.Visibility = vm.ResultIgM ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Invisible;
                    break;
            }
            SetResultButtons(null, false);
        }

        /// <summary>
        /// Exactly one group is visible: true shows the checked group and false shows the unchecked
        /// one. Gone also frees the hidden group's layout space. sender is not read; the parameters
        /// match the callback stored on the view model.
        /// </summary>
        public void SetResultButtons(object sender, bool display)
        {
            LinearLayout unchecked_buttons = FindViewById<LinearLayout>(Resource.Id.quik_new_test_unchecked_buttons);
            LinearLayout checked_buttons = FindViewById<LinearLayout>(Resource.Id.quik_new_test_checked_buttons);
            if (display)
            {
                unchecked_buttons.Visibility = Android.Views.ViewStates.Gone;
                checked_buttons.Visibility = Android.Views.ViewStates.Visible;
            }
            else
            {
                unchecked_buttons.Visibility = Android.Views.ViewStates.Visible;
                checked_buttons.Visibility = Android.Views.ViewStates.Gone;
            }
        }

        #endregion

        /// <summary>
        /// Runs on each focus gain and loss, when the blocks normally have measured sizes, and
        /// re-assigns the callback every time. Y values are window coordinates minus the status bar
        /// height: a block at window y 300 under a 72 px bar stores 228.
        /// </summary>
        public override void OnWindowFocusChanged(bool hasFocus)
        {
            base.OnWindowFocusChanged(hasFocus);
            DalroLiaNewTestViewModel vm = (DalroLiaNewTestViewModel)ViewModel;
            vm.SetResultButtonsCallback = SetResultButtons;
            int statusbarheight = getStatusBarHeight();
            // The array is reused. The first block's values are copied out before the second
            // GetLocationInWindow overwrites both entries.
            int[] location = new int[2];
            RelativeLayout btnResultCircle = FindViewById<RelativeLayout>(Resource.Id.rlDalroLiaNewTest_Reason);
            btnResultCircle.GetLocationInWindow(location);
            // Integer division drops the remainder, so a 481 px wide block stores 240.
            vm.ButtonWidth = btnResultCircle.Width / 2;
            vm.ButtonReasonX = location[0];
            vm.ButtonReasonY = location[1] - statusbarheight;

            RelativeLayout btnRadioOption = FindViewById<RelativeLayout>(Resource.Id.rlDalroLiaNewTest_Symptoms);
            btnRadioOption.GetLocationInWindow(location);
            vm.ButtonSymptomsX = location[0];
            vm.ButtonSymptomsY = location[1] - statusbarheight;



        }

        /// <summary>
        /// Return with the status bar height.
        /// </summary>
        public int getStatusBarHeight()
        {
            // Stays 0 when the platform defines no such dimension, so the stored Y values are then
            // the raw window coordinates.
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
    }
}
