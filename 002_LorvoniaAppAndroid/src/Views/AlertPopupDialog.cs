/*
 * A modal alert with a title, message, icon and one or two buttons, all filled from the
 * AlertPopupBuilder passed to the constructor. OnCreate inflates the layout, calls SetFields to
 * apply the builder, and then wires both buttons. A click builds an AlertPopupResult carrying
 * button number 1 or 2, hands it to the optional callback and dismisses the dialog.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Lorvonia.Core.UiHelpers;
using Lorvonia.Core.Enums;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Lorvonia.AppAndroid.Views
{
	public class AlertPopupDialog:Dialog
	{
		private AlertPopupBuilder _alertPopupBuilder;
		/// <summary>
		/// May be null, so both click handlers check it before invoking it.
		/// </summary>
		private System.EventHandler<AlertPopupResult> _callback;

		public AlertPopupDialog (Activity activity, AlertPopupBuilder alertPopupBuilder, System.EventHandler<AlertPopupResult> e) : base(activity)
		{
			_alertPopupBuilder = alertPopupBuilder;
			_callback = e;
		}

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// The no-title feature must be requested before SetContentView, because Android
			// rejects window features once content has been added.
			RequestWindowFeature(Android.Views.WindowFeatures.NoTitle);

			SetContentView(Resource.Layout.AlertPopupDialog);

			Window.Attributes.WindowAnimations = Resource.Style.DialogAnimationTopDown;

			SetFields ();

			Button button1 = FindViewById<Button> (Resource.Id.AlertButton1);

			button1.Click += (object sender, System.EventArgs e) => {

				AlertPopupResult result=new AlertPopupResult();
				result.ButtonSelected=1;

				// The callback runs before Dismiss, while the dialog is still shown.
				if (_callback != null) {
					_callback (this, result);
				}

				Dismiss ();

			};

			Button button2 = FindViewById<Button> (Resource.Id.AlertButton2);

			button2.Click += (object sender, System.EventArgs e) => {

				AlertPopupResult result=new AlertPopupResult();
				result.ButtonSelected=2;

				if (_callback != null) {
					_callback (this, result);
				}

				Dismiss ();

			};
		}

		private void SetFields(){
			Button buttonA = FindViewById<Button> (Resource.Id.AlertButton1);
			Button buttonB = FindViewById<Button> (Resource.Id.AlertButton2);
			TextView textTitle = FindViewById<TextView> (Resource.Id.AlertTitle);
			TextView textMessage = FindViewById<TextView> (Resource.Id.AlertMessage);
			ImageView image = FindViewById<ImageView> (Resource.Id.AlertIcon);

			textTitle.Text= _alertPopupBuilder.Title;
			textMessage.Text = _alertPopupBuilder.Message;



			// As some messages can be longer this allows the text to be aligned to the left..
			if (_alertPopupBuilder.MessageCenter)
			{
				textMessage.Gravity = GravityFlags.Center;
			}

			buttonA.Text= _alertPopupBuilder.Button1Text;

			// With no second text the button is removed from the layout, which leaves a
			// single-button alert. Its click handler stays attached but cannot be reached.
			if (string.IsNullOrEmpty(_alertPopupBuilder.Button2Text))
			{
				buttonB.Visibility = Android.Views.ViewStates.Gone;
			}
			else
			{
				buttonB.Text = _alertPopupBuilder.Button2Text;
			}

			// An AlertType with no case here keeps whatever image the layout defines.
			switch(_alertPopupBuilder.AlertType)
			{
				case AlertTypes.Error:
					image.SetImageDrawable(AndroidX.Core.Content.ContextCompat.GetDrawable (Context, Resource.Drawable.Icon_Warning));
					break;

				case AlertTypes.Success:
					image.SetImageDrawable(AndroidX.Core.Content.ContextCompat.GetDrawable (Context, Resource.Drawable.checkout));
					break;

				case AlertTypes.Info:
					image.SetImageDrawable(AndroidX.Core.Content.ContextCompat.GetDrawable (Context, Resource.Drawable.info));
					break;

				case AlertTypes.Question:
					image.SetImageDrawable(AndroidX.Core.Content.ContextCompat.GetDrawable (Context, Resource.Drawable.support));
					break;
			}

			// Sizes are in density-independent pixels: Large 20, Standard 16, Small 14. Any other
			// value keeps the layout's text size.
			switch(_alertPopupBuilder.MessageTextSize)
			{
				case AlertTextSizes.Large:
					textMessage.SetTextSize (ComplexUnitType.Dip, 20);
					break;

				case AlertTextSizes.Small:
					textMessage.SetTextSize (ComplexUnitType.Dip, 14);
					break;

				case AlertTextSizes.Standard:
					textMessage.SetTextSize (ComplexUnitType.Dip, 16);
					break;
			}
		}
	}
}
