using Android.App;
using Android.Gms.Ads;
using Android.Views;
using Cirrious.MvvmCross.Droid.Views;

namespace Lorvonia.AppAndroid.Views
{
	/// <summary>
	/// Base of the app's screens: an MvxActivity with the footer ad banner and the action-bar menu
	/// item that opens the main menu.
	/// </summary>
	public class _LorvoniaBaseMvxActivity : MvxActivity
	{
		/// <summary>
		/// Puts a banner into the container view and asks for an ad. Returns null when the layout
		/// has no such container.
		/// </summary>
		public AdView SetBanner(Activity activity, string adUnitId, int containerViewId)
		{
			var container = activity.FindViewById<ViewGroup>(containerViewId);
			if (container == null)
			{
				return null;
			}

			var adView = new AdView(activity);
			adView.AdUnitId = adUnitId;
			adView.AdSize = getAdSize(container);
			container.AddView(adView);
			adView.LoadAd(new AdRequest.Builder().Build());

			return adView;
		}

		public AdSize getAdSize(View container)
		{
			return AdSize.Banner;
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.main_activity_icon, menu);
			return true;
		}

		/// <summary>
		/// The action bar holds the one menu item, so any item opens the main menu.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			new MainMenuDialog(this).Show();
			return true;
		}
	}
}
