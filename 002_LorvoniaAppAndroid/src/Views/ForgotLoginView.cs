/*
 * The forgot-login screen. It loads a drawable named back1 into its header image with Glide,
 * centre-cropped, and then places an ad banner in the footer row. When a banner is created, it
 * enlarges the scroll view's bottom margin by the banner's height in pixels.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Lorvonia.Core.Enums;
using Android.Gms.Ads;
using Android.Graphics;
using Android.Content.PM;

namespace Lorvonia.AppAndroid.Views
{
	[Activity (Label = "Forgot login details", Icon = "@drawable/icon_password", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class ForgotLoginView : _LorvoniaBaseMvxActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

            SetContentView(Resource.Layout.ForgotLogin);

			if (!string.IsNullOrEmpty("back1"))
			{
				try
				{
					// Any failure to find the view or load the image is swallowed, so the screen
					// still opens without the picture.
					ImageView image=(ImageView)this.FindViewById (Resource.Id.view_forgot_image); 

					Com.Bumptech.Glide.Glide.With (this)
						.Load (Resources.GetIdentifier ("back1", "drawable", PackageName))
						.Apply (new Com.Bumptech.Glide.Request.RequestOptions ().CenterCrop ())
						.Into (image);
				}
				catch{ }
			}

			var adBanner = SetBanner (this, "ca-app-pub-0000000000000000/0000000000", Resource.Id.ForgotBannerLayout);

			// There is ad content
			if (adBanner != null)
			{
				ScrollView scrollView = (ScrollView)this.FindViewById (Resource.Id.view_forgot_scrollview);
				TableRow adFooter = FindViewById<TableRow> (Resource.Id.ForgotBannerLayout);

				// Add some padding to the bottom of the scroll view...
				ViewGroup.MarginLayoutParams newMarginParams = (ViewGroup.MarginLayoutParams)scrollView.LayoutParameters;
				// GetHeightInPixels converts the ad size's height for this device's density, which
				// matches the pixel units of the margin.
				newMarginParams.BottomMargin += this.getAdSize (adFooter).GetHeightInPixels (this);
			}
		}
	}
}
