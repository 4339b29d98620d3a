/*
 * Shows the profile editing screen. OnCreate fetches the IUserProfileStore singleton, casts it to
 * UserProfileStore, and uses whether a mobile number is stored to set the summary row's visibility
 * and the instruction text. OnStart applies custom enter and exit animations each time the
 * activity starts.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Lorvonia.Core.Services;
using Lorvonia.Core.ViewModels;
using Mvx = Cirrious.CrossCore;

namespace Lorvonia.AppAndroid.Views
{
    [Activity(Label = "Edit profile", Icon = "@drawable/icon_editprofile", ScreenOrientation = ScreenOrientation.Portrait)]
	public class EditProfileView : _LorvoniaBaseMvxActivity
	{
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.EditProfile);

            // The cast throws if the registered singleton is a different IUserProfileStore
            // implementation.
            var u = (UserProfileStore)Mvx.Mvx.GetSingleton<IUserProfileStore>();
            TableRow summaryMessageRow = FindViewById<TableRow>(Resource.Id.EditProfilePageSummaryMessageRow);
            var Summary = FindViewById<TextView>(Resource.Id.EditProfile_Instructions);

            // A null or empty number shows the summary row with the short text. Otherwise the row
            // is hidden and the text carries the international-format example.
            if (string.IsNullOrEmpty(u.MobileNumber))
            {
                summaryMessageRow.Visibility = ViewStates.Visible;
                Summary.Text = "Edit your profile below";
            }
            else
            {
                summaryMessageRow.Visibility = ViewStates.Gone;
                Summary.Text = "Edit your profile below. Please ensure your mobile number is in international format. For example 447966112233";
            }
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Runs on every start, not only on creation, so the animation also plays when the
            // activity returns to the foreground.
            OverridePendingTransition(Resource.Animation.anim_in, Resource.Animation.anim_out);
        }
    }
}
