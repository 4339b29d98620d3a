using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Lorvonia.Core.ViewModels;

namespace Lorvonia.AppAndroid.Views
{
	[Activity(Label = "Parking", Icon = "@drawable/lorvonia_icon_72", ScreenOrientation = ScreenOrientation.Portrait)]
	public class LorvoniaParkingView : _LorvoniaBaseMvxActivity
	{
		/// <summary>
		/// The buttons and the list come from the layout bindings; a row tap opens that row's menu.
		/// </summary>
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.LorvoniaParking);

			var sessionsList = FindViewById<ListView>(Resource.Id.PreviousSessionsListView);
			sessionsList.ItemClick += OnParkingSessionClick;
		}

		/// <summary>
		/// The menu is placed at the tapped row and takes its width.
		/// </summary>
		public void OnParkingSessionClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			int[] location = new int[2];
			e.View.GetLocationInWindow(location);
			((LorvoniaParkingViewModel)ViewModel).ParkingSessionsClick2(location[0], location[1], e.Position, e.View.Width);
		}
	}
}
