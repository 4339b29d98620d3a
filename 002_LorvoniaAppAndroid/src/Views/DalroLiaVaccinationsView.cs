/*
 * Inflates the DalroLiaVaccinations layout over its view model and adds no code; the base activity
 * supplies the main-menu item.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace Lorvonia.AppAndroid.Views
{
    [Activity(Label = "My vaccinations", Icon = "@drawable/icon_settings", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DalroLiaVaccinationsView : _LorvoniaBaseMvxActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.DalroLiaVaccinations);
        }
    }
}
