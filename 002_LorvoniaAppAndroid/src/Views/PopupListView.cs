/*
 * A popup list dialog for picking one or several items from a ListPopupBuilder. ListPopupDialog
 * fills a ListView through PopupListAdapter. When the popup is not centred, it places the window
 * at the builder's coordinates and grows the list from zero to its measured height with
 * ResizeAnimation. In single-select mode a row click returns that row's position and Id through
 * the callback, while in multi-select mode the Done button returns every checked row.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Lorvonia.Core.UiHelpers;
using Java.Lang;
using Cirrious.CrossCore;

namespace Lorvonia.AppAndroid.Views
{
	// Create our own size animation for using in list popup dialog
	public class ResizeAnimation : Animation
	{
		int startWidth;
		int startHeight;
		int widthDiff;
		int heightDiff;
		View view;

		public ResizeAnimation (View view,int startWidth,int startHeight, int targetWidth, int targetHeight)
		{
			this.view=view;
			this.startWidth=startWidth;
			this.startHeight=startHeight;

			widthDiff = targetWidth - startWidth;
			heightDiff = targetHeight - startHeight;
		}

		protected override void ApplyTransformation (float interpolatedTime, Transformation t)
		{
			// A linear blend from start to target: going from height 0 to 300, an interpolated
			// time of 0.5 gives 150. Because the layout parameters are written directly, the final
			// frame's size stays after the animation ends.
			this.view.LayoutParameters.Width = (int)(startWidth + widthDiff * interpolatedTime);
			this.view.LayoutParameters.Height = (int)(startHeight + heightDiff * interpolatedTime);

			this.view.RequestLayout();
		}

		public override void Initialize(int width, int height, int parentWidth, int parentHeight)
		{
			base.Initialize (width, height, parentWidth, parentHeight);
		}

		/// <summary>
		/// Returning true tells the animation framework that this animation changes the view's
		/// bounds, not just its drawn transform.
		/// </summary>
		public override bool WillChangeBounds()
		{
			return true;
		}
	}

	// First we need to create a custom list adapter for our list
	public class PopupListAdapter : BaseAdapter
	{
		/// <summary>
		/// Must be assigned before the adapter is used, because Count reads it directly.
		/// </summary>
		public List<ListItem> _list;
		private Activity _activity;

		public PopupListAdapter (Activity activity)
		{
			_activity = activity;
		}

		public override int Count 
		{
			get { return _list.Count; } 
		}

		/// <summary>
		/// Returns no item object, so callers work from positions and index the builder's list
		/// themselves.
		/// </summary>
		public override Java.Lang.Object GetItem (int position)
		{
			return null;
		}

		public override long GetItemId (int position)
		{
			return position;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			// Recycled row views are reused, so each field below is set on every call to overwrite
			// values left from a previous row.
			View rowView = convertView ?? _activity.LayoutInflater.Inflate(Resource.Layout.ListPopupRow, parent, false);

			TextView title = rowView.FindViewById<TextView> (Resource.Id.ListPopupRowTextView);
			title.Text = _list [position].Title;

			ImageView iv = rowView.FindViewById<ImageView> (Resource.Id.ListPopupRowIcon);

			// An IconId of -1 hides the icon with Invisible rather than Gone, so the row keeps the
			// icon's space and the titles stay aligned.
			if ((int)_list [position].IconId == -1) {
				iv.Visibility = ViewStates.Invisible;
			} else {
				iv.Visibility = ViewStates.Visible;
				iv.SetImageResource (UiHelpers.Icons.GetIcon (_list [position].IconId));
			}

			return rowView;
		}
	}

	public class ListPopupDialog:Dialog
	{
		private ListPopupBuilder _listPopupBuilder;
		private System.EventHandler<ListPopupResult> _callback;
		private Activity _activity;
		private bool _multiSelect;

		public ListPopupDialog (Activity activity, ListPopupBuilder listPopupBuilder, System.EventHandler<ListPopupResult> e, bool multiSelect) : base(activity)
		{
			_listPopupBuilder = listPopupBuilder;
			_callback = e;
			_activity = activity;
			_multiSelect = multiSelect;
		}

		private void SetFields()
		{
			ListView listView = FindViewById<ListView> (Resource.Id.ListPopupitemsList);
			Button titleBar = FindViewById<Button> (Resource.Id.ListPopupTitle);
			TableRow titleBarY = FindViewById<TableRow> (Resource.Id.ListPopupTitleRow);

			Button btnDoneMultiselect = FindViewById<Button> (Resource.Id.btnDoneMultiselect);

			if (_multiSelect)
			{
				listView.ChoiceMode = ChoiceMode.Multiple;

				btnDoneMultiselect.Visibility = Android.Views.ViewStates.Visible;
			}
			else
			{
				listView.ChoiceMode = ChoiceMode.Single;

				btnDoneMultiselect.Visibility = Android.Views.ViewStates.Gone;
			}

			PopupListAdapter adapter = new PopupListAdapter(_activity);
			adapter._list = _listPopupBuilder.ListItems;

			listView.Adapter = adapter;

			if (string.IsNullOrEmpty (_listPopupBuilder.Title)) {
				// Hide the title bar as there is no text for it...
				titleBarY.Visibility=ViewStates.Gone;
			} 

			titleBar.Text = _listPopupBuilder.Title;

			if (!_listPopupBuilder.Centred)
			{
				int count=adapter.Count;
				int totalHeight=0;

				for (var i = 0; i < count; i++)
				{
					var listItem = adapter.GetView (i, null, listView);
					// Measuring with a zero (unspecified) spec gives each row its natural height,
					// and these are summed into the full list height.
					listItem.Measure (0, 0);

					totalHeight += listItem.MeasuredHeight;
				}

				// Dividers sit only between rows: 5 rows of 100 pixels with 2 pixel dividers give
				// 500 + 8 = 508.
				var divider = listView.DividerHeight * (count - 1); // get the height of the divider

				// Top-left gravity makes X and Y below offsets from the screen's top-left corner.
				Window.SetGravity (GravityFlags.Top | GravityFlags.Left);
				Window.ClearFlags (WindowManagerFlags.DimBehind);			// Have to ensure this flag cleared otherwise levels doesnt apply
				Window.Attributes.X = _listPopupBuilder.X;
				Window.Attributes.Y = _listPopupBuilder.Y;

				listView.LayoutParameters.Width = _listPopupBuilder.Width;

				// The list stops 180 pixels above the screen bottom. On a 1920 pixel display with
				// Y 1400 and 508 needed, 1908 exceeds 1740, so the height becomes 1920 - 1400 -
				// 180 = 340.
				int setHeight=0;

				// ensure popup list doesn't exceed screen height bottom
				if(_listPopupBuilder.Y + totalHeight + divider > (int)Xamarin.Essentials.DeviceDisplay.MainDisplayInfo.Height - 180 )
				{
					setHeight=(int)Xamarin.Essentials.DeviceDisplay.MainDisplayInfo.Height - _listPopupBuilder.Y - 180;
				}
				else
				{
					setHeight=totalHeight + divider;
				}

				// INitially we want to set the height of the listbox to a tiny dimension whilst we carry out the animation
				listView.LayoutParameters.Height = 4;

				// Animates only the height, from 0 to the computed height over 500 ms, with the
				// width fixed at the builder's width.
				ResizeAnimation resizeAnimation = new ResizeAnimation(listView, listView.LayoutParameters.Width, 0, listView.LayoutParameters.Width, setHeight);

				resizeAnimation.Duration=500;
				listView.StartAnimation(resizeAnimation);

				View parentView = (View)listView.Parent;
				parentView.Invalidate ();
			}

			// Set multiselected options
			if (_multiSelect) {
				// Pre-checks the rows the builder marks Selected, so the Done button reports them
				// unless the user unchecks them.
				for (int i = 0; i < _listPopupBuilder.ListItems.Count; i++) {
					if (_listPopupBuilder.ListItems[i].Selected) {
						listView.SetItemChecked (i, true);
					}
				}
			}
		}

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			RequestWindowFeature(Android.Views.WindowFeatures.NoTitle);

			SetContentView(Resource.Layout.ListPopupDialog);

			SetFields ();

			Button btnDoneMultiselect = FindViewById<Button> (Resource.Id.btnDoneMultiselect);
			btnDoneMultiselect.Click += BtnDoneMultiselect_Click;

			ListView listView = FindViewById<ListView> (Resource.Id.ListPopupitemsList);

			listView.ItemClick += delegate(object sender, AdapterView.ItemClickEventArgs e) {

				if (!_multiSelect) {

					ListPopupResult result = new ListPopupResult ();
					// In single mode the click has already checked the row, so CheckedItemPosition
					// is the clicked row. In multi mode clicks only toggle checks.
					result.idSelected = _listPopupBuilder.ListItems [listView.CheckedItemPosition].Id;
					result.itemSelected = listView.CheckedItemPosition;

					if (_callback != null) {
						_callback (this, result);
					}

					Dismiss ();
				}
			};
		}

		private void BtnDoneMultiselect_Click (object sender, System.EventArgs e) {

			ListView listView = FindViewById<ListView> (Resource.Id.ListPopupitemsList);

			ListPopupResult result = new ListPopupResult ();
			result.CompletedDateTime = System.DateTime.Now;
			// NOTE: Passing -1 as we use the multiitem success for processing the state
			result.itemSelected = -1;
			result.idSelected = -1;

			// Walks every row in order, so the two result lists hold positions and matching Ids in
			// ascending position order.
			for (int i = 0; i < listView.Count; i++) {
				if(listView.IsItemChecked(i)) {
					result.multiItemsSelected.Add (i);
					result.multiIdsSelected.Add (_listPopupBuilder.ListItems [i].Id);
				}
			}

			if (_callback != null) {
				_callback (this, result);
			}

			Dismiss ();
		}

	}

}
