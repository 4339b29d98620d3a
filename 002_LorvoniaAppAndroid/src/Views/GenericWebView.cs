/*
 * Shows a web page set up from the shared UserProfileStore when the activity is created: the
 * title, an optional instruction, optional action-button text and the URL all come from that
 * store. A custom WebViewClient checks each URL that the page requests or navigates to. A URL
 * holding one of two markers stops loading and becomes an in-app action: either a screen is
 * launched through the presenter, or the text after the marker goes to the store as a new payment
 * card.
 */
using Android.App;
using Android.Webkit;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Lorvonia.AppAndroid.UiHelpers;
using Lorvonia.Core.UiHelpers;
using Lorvonia.Core.Enums;
using Lorvonia.Core.Interfaces;
using Lorvonia.Core.Services;
using Lorvonia.Core.ViewModels;
using System;

namespace Lorvonia.AppAndroid.Views
{
    [Activity (Label = "About Lorvonia", Icon = "@drawable/icon_info", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class GenericWebView : _LorvoniaBaseMvxActivity
    {
        #region LifeCycle

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.GenericWeb);
            // The singleton is cast to the concrete UserProfileStore to reach its GenericWebView
            // settings.
            UserProfileStore _userStore = (UserProfileStore)Mvx.GetSingleton<IUserProfileStore>();

            this.Title = _userStore.GenericWebViewTitle;

            TableRow rowInstruction = FindViewById<TableRow>(Resource.Id.GenericWebtableRowInstructions);
            // A null or empty instruction hides its whole row with Gone. Style 1 sets 10 points;
            // style 0, and any other style, keeps the layout's text size.
            if (!string.IsNullOrEmpty(_userStore.GenericWebViewInstruction))
            {
                TextView instruction = FindViewById<TextView>(Resource.Id.GenericWebtextInstructions);
                instruction.Text = _userStore.GenericWebViewInstruction;
                switch (_userStore.GenericWebViewInstructionStyle)
                {
                    case 0:
                        break;
                    case 1:
                        instruction.SetTextSize(Android.Util.ComplexUnitType.Pt, 10);
                        instruction.RefreshDrawableState();
                        break;
                }
                rowInstruction.Visibility = Android.Views.ViewStates.Visible;
            }
            else
            {
                rowInstruction.Visibility = Android.Views.ViewStates.Gone;
            }

            TableRow rowButton = FindViewById<TableRow>(Resource.Id.GenericWebtableRowAction);
            // The action row follows the same rule and appears only when button text is set.
            if (!string.IsNullOrEmpty(_userStore.GenericWebViewButton))
            {
                Button button = FindViewById<Button>(Resource.Id.GenericWebActionButton);
                button.Text = _userStore.GenericWebViewButton;
                rowButton.Visibility = Android.Views.ViewStates.Visible;
            }
            else
            {
                rowButton.Visibility = Android.Views.ViewStates.Gone;
            }

            var webView = FindViewById<WebView>(Resource.Id.GenericWebView);
            // The client is attached before LoadUrl, so the first navigation already passes
            // through the marker checks; NoCache makes every visit fetch the page again.
            webView.SetWebViewClient(new GenericWebViewClient());
            webView.Settings.CacheMode = Android.Webkit.CacheModes.NoCache;
            webView.Settings.JavaScriptEnabled = true;
            webView.LoadUrl(_userStore.GenericWebViewURL);
        }
        #endregion
    }

    public class GenericWebViewClient : WebViewClient
    {
        /// <summary>
        /// Checks every resource request, not only navigations. The check's result and any
        /// exception from it are ignored, and the request continues through base.
        /// </summary>
        public override WebResourceResponse ShouldInterceptRequest(WebView view, IWebResourceRequest request)
        {
            try
            {
                CheckAndAbortPageLoad(view, request.Url.ToString());
            }
            catch { }

            return base.ShouldInterceptRequest(view, request);
        }

        /// <summary>
        /// Returning true keeps the WebView from loading the URL because the app has acted on it;
        /// false lets the load proceed.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            return CheckAndAbortPageLoad(view, request.Url.ToString());
        }

        /// <summary>
        /// A marker counts only at an index above 0, so a URL that begins with it is not handled.
        /// StopLoading is posted to the top activity's UI thread, because WebView calls belong on
        /// that thread while request interception runs off it.
        /// </summary>
        private bool CheckAndAbortPageLoad(WebView view, string url)
        {
            if (url.IndexOf("lorvonia_") > 0)
            {
                TopActivity.Get().RunOnUiThread(() => {
                    view.StopLoading();
                });

                // 9 is the length of "lorvonia_", so the text after the marker is parsed as an
                // integer. ".../lorvonia_12" gives 12, which is cast to MainViews and launched;
                // text that is not a number makes Int32.Parse throw.
                int toScreenId = Int32.Parse(url.ToString().Substring(url.ToString().IndexOf("lorvonia_") + 9));
                Presenter presenter = (Presenter)Mvx.GetSingleton<IPresenter>();
                presenter.LaunchView((MainViews)toScreenId, SlideMode.Normal, MainViews.Undefined, -1);

                return true;
            }
            if (url.ToString().IndexOf("mobonpayment_") > 0)
            {
                TopActivity.Get().RunOnUiThread(() => {
                    view.StopLoading();
                });

                // 13 is the length of "mobonpayment_"; everything after the marker is passed on
                // unchanged.
                string cardCVV = url.ToString().Substring(url.ToString().IndexOf("mobonpayment_") + 13);
                UserProfileStore _userStore = (UserProfileStore)Mvx.GetSingleton<IUserProfileStore>();
                _userStore.AddNewPaymentCard(cardCVV);

                return true;
            }
            return false;
        }
    }
}
