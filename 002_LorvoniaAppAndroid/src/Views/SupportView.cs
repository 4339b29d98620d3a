using Android.App;
using Android.Content.PM;
using Android.OS;
using Lorvonia.Core.ViewModels;

namespace Lorvonia.AppAndroid.Views
{
	[Activity(Label = "Support", Icon = "@drawable/support", ScreenOrientation = ScreenOrientation.Portrait)]
	public class SupportView : _LorvoniaBaseMvxActivity
	{
		/// <summary>
		/// The form is filled from the profile and the saved draft once the layout is bound.
		/// </summary>
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.Support);

			var vm = (SupportViewModel)ViewModel;
			vm.Setup();
		}
	}
}
