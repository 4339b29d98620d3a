/*
 * Wires the form's two buttons to device work that the bound view model cannot do. A camera photo
 * is previewed and stored as bytes, and a bar-code scan is shown on its button and stored as
 * BarcodeNumber. Both handlers cast ViewModel to DalroLiaNewVaccinationViewModel, so this activity
 * must be bound to that type.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Lorvonia.Core.ViewModels;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using ZXing.Mobile;

namespace Lorvonia.AppAndroid.Views
{
    /// <summary>
    /// Records a vaccination; the form is bound to the view model, and the bar-code scan and the
    /// photo are taken here as on the test screens.
    /// </summary>
    [Activity (Label = "Record vaccination", Icon = "@drawable/icon_settings",  ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class DalroLiaNewVaccinationView : _LorvoniaBaseMvxActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The layout must be set before FindViewById, or the button lookups below find
            // nothing.
            SetContentView(Resource.Layout.DalroLiaNewVaccination);

            Button btnBarCode = FindViewById<Button>(Resource.Id.btnBarcodeNumber);
            btnBarCode.Click += btnBarCodeNumber_Click;

            Button btnResultPhoto = FindViewById<Button>(Resource.Id.btnResultPhoto);
            btnResultPhoto.Click += BtnResultPhoto_Click;
        }

        private async void BtnResultPhoto_Click(object sender, EventArgs e)
        {
            try
            {
                var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
                if (status != PermissionStatus.Granted)
                {
                    // Permission is asked for only when it is not already granted; the Camera
                    // entry of the result replaces the status, so a refusal skips the photo.
                    var results = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Camera);
                    status = results[Permission.Camera];
                }

                if (status == PermissionStatus.Granted)
                {
                    // Initialize is awaited first so the capability flags below are read after the
                    // plugin is set up.
                    await CrossMedia.Current.Initialize();

                    if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                    {
                        return;
                    }

                    var file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                    {
                        Name = "vaccination.jpg",
                        AllowCropping = true,
                        PhotoSize = PhotoSize.Medium
                    });

                    // A null file means the camera was left without a photo, so the form stays as
                    // it was.
                    if (file != null)
                    {
                        Button btnResultPhoto = FindViewById<Button>(Resource.Id.btnResultPhoto);
                        btnResultPhoto.Hint = "";
                        ImageView preview = FindViewById<ImageView>(Resource.Id.ImgDalroLiaPhoto);
                        preview.SetImageBitmap(Android.Graphics.BitmapFactory.DecodeFile(file.Path));
                        DalroLiaNewVaccinationViewModel vm = (DalroLiaNewVaccinationViewModel)ViewModel;
                        // The stream is read into one byte array by the same ReadFully helper that
                        // the test screen uses.
                        vm.PhotoByteData = DalroLiaNewTestView.ReadFully(file.GetStream());
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private async void btnBarCodeNumber_Click(object sender, EventArgs e)
        {
            MobileBarcodeScanner.Initialize(Application);
            MobileBarcodeScanner scanner = new MobileBarcodeScanner();
            scanner.TopText = "Please hold the bar-code of the vaccine under the red line to scan. ";
            var result = await scanner.Scan();

            // Scan gives null when the user backs out, which leaves the button text and
            // BarcodeNumber unchanged.
            if (result != null)
            {
                Button btn = FindViewById<Button>(Resource.Id.btnBarcodeNumber);
                btn.Text = result.Text;
                DalroLiaNewVaccinationViewModel vm = (DalroLiaNewVaccinationViewModel)ViewModel;
                vm.BarcodeNumber = result.Text;
            }
        }
    }
}
