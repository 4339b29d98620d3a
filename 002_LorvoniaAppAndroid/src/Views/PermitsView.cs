/*
 * Lists permits. A tap highlights the row and opens a popup menu whose archive entry asks the view
 * model to archive the permit at that row's position. Choosing an item or dismissing the menu
 * returns the row to white.
 */
using Android.App;
using Android.OS;
using AndroidX.Core.Content;
using Android.Widget;
using Lorvonia.Core.ViewModels;
using Android.Content;
using Android.Content.PM;
using Context = Android.Content.Context;
using Android.Views;
using Android.Util;

namespace Lorvonia.AppAndroid.Views
{
    [Activity(Label = "Permits", Icon = "@drawable/icon_visitor", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PermitsView : _LorvoniaBaseMvxActivity
    {

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Permits);

            var listView = FindViewById<ListView>(Resource.Id.PermitsListView);
            listView.ItemClick += OnItemClick;
        }

        /// <summary>
        /// Runs for each view the activity inflates, so the always-hidden mode is in place before
        /// the window takes focus and the keyboard does not open on entry.
        /// </summary>
        public override View OnCreateView(View parent, string name, Context context, IAttributeSet attrs)
        {
            Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
            return base.OnCreateView(parent, name, context, attrs);
        }

        public void OnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Light grey marks the row while its menu is open.
            e.View.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.lightgrey)));
            
            var pupupMenu = new PopupMenu(this,e.View);
            pupupMenu.Inflate(Resource.Menu.permits_row_menu);
            
            pupupMenu.MenuItemClick += (s1, arg1) =>
            {
                System.Console.WriteLine("{0} selected", arg1.Item.TitleFormatted);

                e.View.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.cwwhite)));
                var viewModel = (PermitsViewModel)ViewModel;

                // Only the archive item has a case; any other item just resets the row colour.
                var action = arg1.Item.ItemId;
                switch (action)
                {
                    case Resource.Id.permits_menu_archive:
                        // e.Position is the row index captured at tap time and passed straight to
                        // ArchivePermit.
                        viewModel.ArchivePermit(e.Position);
                        break;
                }

            };

            pupupMenu.DismissEvent += (s2, arg2) =>
            {
                System.Console.WriteLine("menu dismissed");
                // Closing the menu without a choice, for example by tapping outside it, also
                // returns the row to white.
                e.View.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.cwwhite)));
            };
            
            pupupMenu.Show();
        }


    }
}
