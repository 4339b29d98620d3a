/*
 * Shows the payment card list from the layout bindings and handles taps on its rows. Each tap
 * builds a new popup menu anchored to the tapped row. The chosen item calls PaymentCardsViewModel
 * with that row's list position, and a menu item id that the switch does not match does nothing.
 */
using Android.App;
using Android.OS;
using AndroidX.Core.Content;
using Android.Widget;
using Lorvonia.Core.ViewModels;
using Android.Content.PM;

namespace Lorvonia.AppAndroid.Views
{
    [Activity(Label = "Payment cards", Icon = "@drawable/menuicon4", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PaymentCardsView : _LorvoniaBaseMvxActivity
    {

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.PaymentCards);

            var listView = FindViewById<ListView>(Resource.Id.PaymentCardsListView);
            // Hooked once per OnCreate; the handler builds a fresh menu on every tap.
            listView.ItemClick += OnItemClick;
        }

        /// <summary>
        /// A tap on a card opens its menu: delete it, or make it the primary card.
        /// </summary>
        public void OnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Grey marks the row while its menu is open. Choosing an item or dismissing the menu
            // sets it back to white.
            e.View.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.lightgrey)));

            var pupupMenu = new PopupMenu(this, e.View);
            pupupMenu.Inflate(Resource.Menu.payment_cards_row_menu);

            // The lambda captures e, so it acts on the row and position of the tap that opened
            // this menu.
            pupupMenu.MenuItemClick += (s1, arg1) =>
            {
                e.View.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.cwwhite)));
                var viewModel = (PaymentCardsViewModel)ViewModel;

                switch (arg1.Item.ItemId)
                {
                    case Resource.Id.payment_cards_menu_archive:
                        // The view model gets the list index, not a card id.
                        viewModel.ArchivePaymentCard(e.Position);
                        break;
                    case Resource.Id.payment_cards_menu_makedefault:
                        viewModel.DefaultPaymentCard(e.Position);
                        break;
                }
            };

            pupupMenu.DismissEvent += (s2, arg2) =>
            {
                // This also fires after an item is chosen, so the reset runs twice then.
                e.View.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(this, Resource.Color.cwwhite)));
            };

            pupupMenu.Show();
        }
    }
}
