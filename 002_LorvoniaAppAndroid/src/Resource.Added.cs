/*
 * Declares plain int constants inside partial nested classes of Resource, so that they join the
 * designer's classes of the same names and are read as Resource.Id.X, Resource.Drawable.X and so
 * on. A name declared twice across the pieces of one nested class will not compile.
 */
#pragma warning disable 1591

// The resource constants the views use that the three designer pieces do not hold. New values
// continue after each designer range (Id) or take a range of their own (the other classes).
namespace Lorvonia.AppAndroid {
	
	public partial class Resource {
		
		public partial class Animation {
			/// <summary>
			/// Four consecutive values from 2130771968 to 2130771971; another animation would take
			/// 2130771972. If two names share one value, both refer to the same resource.
			/// </summary>
			public const int anim_in = 2130771968;
			public const int anim_out = 2130771969;
			public const int from_right = 2130771970;
			public const int lefttoright = 2130771971;
		}
		
		public partial class Color {
			/// <summary>
			/// Two consecutive values, 2130771968 style: 2131034112 and 2131034113.
			/// </summary>
			public const int cwwhite = 2131034112;
			public const int lightgrey = 2131034113;
		}
		
		public partial class Drawable {
			/// <summary>
			/// Twenty-five values running without gaps from 2131165184 to 2131165208. Names are
			/// case-sensitive, so Icon_Warning and icon_warning_full are separate constants with
			/// separate values.
			/// </summary>
			public const int checkout = 2131165184;
			public const int icon_delete = 2131165185;
			public const int icon_healthy_full = 2131165186;
			public const int icon_marker = 2131165187;
			public const int icon_repeat = 2131165188;
			public const int icon_stop_full = 2131165189;
			public const int icon_visitor = 2131165190;
			public const int icon_warning_full = 2131165191;
			public const int Icon_Warning = 2131165192;
			public const int info = 2131165193;
			public const int menuicon2 = 2131165194;
			public const int menuicon3 = 2131165195;
			public const int menuicon4 = 2131165196;
			public const int menuicon5 = 2131165197;
			public const int menuicon6 = 2131165198;
			public const int menuicon7 = 2131165199;
			public const int menuicon8 = 2131165200;
			public const int menuicon9 = 2131165201;
			public const int menuicon10 = 2131165202;
			public const int menuicon11 = 2131165203;
			public const int menuicon13 = 2131165204;
			public const int menuicon_offers = 2131165205;
			public const int parking_marker = 2131165206;
			public const int parking_marker_user = 2131165207;
			public const int support = 2131165208;
		}
		
		public partial class Id {
			/// <summary>
			/// Twenty-four ids, 2131362488 to 2131362511; ContinueButton holds the last, so the
			/// next id in this run would be 2131362512.
			/// </summary>
			public const int BannerDivider = 2131362488;
			public const int EditProfilePageSummaryMessageRow = 2131362489;
			public const int HeaderLogo = 2131362490;
			public const int ListTable = 2131362491;
			public const int ListTableLayout = 2131362492;
			public const int Send_button = 2131362493;
			public const int background_layout = 2131362494;
			public const int findparking_location_code = 2131362495;
			public const int findparking_location_map_fragment = 2131362496;
			public const int findparking_location_nearestlocations = 2131362497;
			public const int findparking_location_reset = 2131362498;
			public const int mainbackground = 2131362499;
			public const int mainmenudialog_backgroundalpha = 2131362500;
			public const int mainmenudialog_row_icon = 2131362501;
			public const int mainmenudialog_row_title = 2131362502;
			public const int quickTestsList = 2131362503;
			public const int quik_new_test_checked_buttons = 2131362504;
			public const int quik_new_test_unchecked_buttons = 2131362505;
			public const int row_profile_detail_age_radio_group_show = 2131362506;
			public const int sofia_new_test_checked_buttons = 2131362507;
			public const int sofia_new_test_unchecked_buttons = 2131362508;
			public const int view_forgot_image = 2131362509;
			public const int view_forgot_scrollview = 2131362510;
			public const int ContinueButton = 2131362511;
		}
		
		public partial class Style {
			/// <summary>
			/// Two consecutive style values, 2131755008 and 2131755009.
			/// </summary>
			public const int DialogAnimationRightLeft = 2131755008;
			public const int DialogAnimationTopDown = 2131755009;
		}
	}
}
#pragma warning restore 1591
