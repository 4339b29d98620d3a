/*
 * Shows the vehicle list from the layout bindings and handles taps on its rows. Each tap inflates
 * a fresh popup menu anchored to that row. Its archive and make-default items call
 * VehiclesViewModel with the row's list position, and any other item id is ignored.
 */
using Android.App;
using Android.OS;
using AndroidX.Core.Content;
using Android.Widget;
using Lorvonia.Core.ViewModels;
using Android.Content.PM;

namespace Lorvonia.AppAndroid.Views
{
    [Activity(Label = "Vehicles", Icon = "@drawable/menuicon2", ScreenOrientation = ScreenOrientation.Portrait)]
    public class VehiclesView : _LorvoniaBaseMvxActivity
    {

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Vehicles);

            var listView = FindViewById<ListView>(Resource.Id.VehiclesListView);
            // Only this ListView's taps are handled here; the rest of the screen comes from the
            // bindings.
            listView.ItemClick += OnItemClick;
        }

        /// <summary>
        /// A tap on a vehicle opens its menu: delete it, or make it the primary vehicle.
        /// </summary>
        public void OnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Grey marks the row while its menu is open. Choosing an item or dismissing the menu
            // sets it back to white.
            e.View.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.lightgrey)));

            var pupupMenu = new PopupMenu(this, e.View);
            pupupMenu.Inflate(Resource.Menu.vehicles_row_menu);

            // The handler closes over e, so it acts on the row and position that opened this menu.
            pupupMenu.MenuItemClick += (s1, arg1) =>
            {
                e.View.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.cwwhite)));
                // ViewModel must be a VehiclesViewModel, or this cast throws.
                var viewModel = (VehiclesViewModel)ViewModel;

                switch (arg1.Item.ItemId)
                {
                    case Resource.Id.vehicles_menu_archive:
                        viewModel.ArchiveVehicle(e.Position);
                        break;
                    case Resource.Id.vehicles_menu_makedefault:
                        viewModel.DefaultVehicle(e.Position);
                        break;
                }
            };

            pupupMenu.DismissEvent += (s2, arg2) =>
            {
                // Android also dismisses the menu after an item is chosen, so the reset then runs
                // twice.
                e.View.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.cwwhite)));
            };

            pupupMenu.Show();
        }
    }
}
