#pragma warning disable 1591

namespace Lorvonia.AppAndroid
{
	public partial class Resource
	{
		
		public partial class Id
		{
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Integer
		{
			
			// aapt resource value: 0x7f0b0000
			public const int abc_config_activityDefaultDur = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int abc_config_activityShortDur = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int app_bar_elevation_anim_duration = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int bottom_sheet_slide_duration = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int cancel_button_image_alpha = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int config_tooltipAnimTime = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int design_snackbar_text_max_lines = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int design_tab_indicator_anim_duration_ms = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public const int google_play_services_version = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int hide_password_duration = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int mtrl_btn_anim_delay_ms = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int mtrl_btn_anim_duration_ms = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int mtrl_chip_anim_duration = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int mtrl_tab_indicator_anim_duration_ms = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int show_password_duration = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int status_bar_notification_info_maxnum = 2131427343;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public class Interpolator
		{
			
			// aapt resource value: 0x7f0c0000
			public const int btn_checkbox_checked_mtrl_animation_interpolator_0 = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int btn_checkbox_checked_mtrl_animation_interpolator_1 = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_0 = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_1 = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int btn_radio_to_off_mtrl_animation_interpolator_0 = 2131492868;
			
			// aapt resource value: 0x7f0c0005
			public const int btn_radio_to_on_mtrl_animation_interpolator_0 = 2131492869;
			
			// aapt resource value: 0x7f0c0006
			public const int fast_out_slow_in = 2131492870;
			
			// aapt resource value: 0x7f0c0007
			public const int mtrl_fast_out_linear_in = 2131492871;
			
			// aapt resource value: 0x7f0c0008
			public const int mtrl_fast_out_slow_in = 2131492872;
			
			// aapt resource value: 0x7f0c0009
			public const int mtrl_linear = 2131492873;
			
			// aapt resource value: 0x7f0c000a
			public const int mtrl_linear_out_slow_in = 2131492874;
			
			static Interpolator()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f0d0000
			public const int abc_action_bar_title_item = 2131558400;
			
			// aapt resource value: 0x7f0d0001
			public const int abc_action_bar_up_container = 2131558401;
			
			// aapt resource value: 0x7f0d0002
			public const int abc_action_menu_item_layout = 2131558402;
			
			// aapt resource value: 0x7f0d0003
			public const int abc_action_menu_layout = 2131558403;
			
			// aapt resource value: 0x7f0d0004
			public const int abc_action_mode_bar = 2131558404;
			
			// aapt resource value: 0x7f0d0005
			public const int abc_action_mode_close_item_material = 2131558405;
			
			// aapt resource value: 0x7f0d0006
			public const int abc_activity_chooser_view = 2131558406;
			
			// aapt resource value: 0x7f0d0007
			public const int abc_activity_chooser_view_list_item = 2131558407;
			
			// aapt resource value: 0x7f0d0008
			public const int abc_alert_dialog_button_bar_material = 2131558408;
			
			// aapt resource value: 0x7f0d0009
			public const int abc_alert_dialog_material = 2131558409;
			
			// aapt resource value: 0x7f0d000a
			public const int abc_alert_dialog_title_material = 2131558410;
			
			// aapt resource value: 0x7f0d000b
			public const int abc_cascading_menu_item_layout = 2131558411;
			
			// aapt resource value: 0x7f0d000c
			public const int abc_dialog_title_material = 2131558412;
			
			// aapt resource value: 0x7f0d000d
			public const int abc_expanded_menu_layout = 2131558413;
			
			// aapt resource value: 0x7f0d000e
			public const int abc_list_menu_item_checkbox = 2131558414;
			
			// aapt resource value: 0x7f0d000f
			public const int abc_list_menu_item_icon = 2131558415;
			
			// aapt resource value: 0x7f0d0010
			public const int abc_list_menu_item_layout = 2131558416;
			
			// aapt resource value: 0x7f0d0011
			public const int abc_list_menu_item_radio = 2131558417;
			
			// aapt resource value: 0x7f0d0012
			public const int abc_popup_menu_header_item_layout = 2131558418;
			
			// aapt resource value: 0x7f0d0013
			public const int abc_popup_menu_item_layout = 2131558419;
			
			// aapt resource value: 0x7f0d0014
			public const int abc_screen_content_include = 2131558420;
			
			// aapt resource value: 0x7f0d0015
			public const int abc_screen_simple = 2131558421;
			
			// aapt resource value: 0x7f0d0016
			public const int abc_screen_simple_overlay_action_mode = 2131558422;
			
			// aapt resource value: 0x7f0d0017
			public const int abc_screen_toolbar = 2131558423;
			
			// aapt resource value: 0x7f0d0018
			public const int abc_search_dropdown_item_icons_2line = 2131558424;
			
			// aapt resource value: 0x7f0d0019
			public const int abc_search_view = 2131558425;
			
			// aapt resource value: 0x7f0d001a
			public const int abc_select_dialog_material = 2131558426;
			
			// aapt resource value: 0x7f0d001b
			public const int abc_tooltip = 2131558427;
			
			// aapt resource value: 0x7f0d001c
			public const int AboutLorvonia = 2131558428;
			
			// aapt resource value: 0x7f0d001d
			public const int AddPaymentCard = 2131558429;
			
			// aapt resource value: 0x7f0d001e
			public const int AddPaymentCardDialog = 2131558430;
			
			// aapt resource value: 0x7f0d001f
			public const int admob_empty_layout = 2131558431;
			
			// aapt resource value: 0x7f0d0020
			public const int AlertPopupDialog = 2131558432;
			
			// aapt resource value: 0x7f0d0021
			public const int AppVersion = 2131558433;
			
			// aapt resource value: 0x7f0d0022
			public const int browser_actions_context_menu_page = 2131558434;
			
			// aapt resource value: 0x7f0d0023
			public const int browser_actions_context_menu_row = 2131558435;
			
			// aapt resource value: 0x7f0d0024
			public const int ChangePassword = 2131558436;
			
			// aapt resource value: 0x7f0d0025
			public const int CreateParking = 2131558437;
			
			// aapt resource value: 0x7f0d0026
			public const int CreateParkingSpinnerRow = 2131558438;
			
			// aapt resource value: 0x7f0d0027
			public const int custom_dialog = 2131558439;
			
			// aapt resource value: 0x7f0d0028
			public const int design_bottom_navigation_item = 2131558440;
			
			// aapt resource value: 0x7f0d0029
			public const int design_bottom_sheet_dialog = 2131558441;
			
			// aapt resource value: 0x7f0d002a
			public const int design_layout_snackbar = 2131558442;
			
			// aapt resource value: 0x7f0d002b
			public const int design_layout_snackbar_include = 2131558443;
			
			// aapt resource value: 0x7f0d002c
			public const int design_layout_tab_icon = 2131558444;
			
			// aapt resource value: 0x7f0d002d
			public const int design_layout_tab_text = 2131558445;
			
			// aapt resource value: 0x7f0d002e
			public const int design_menu_item_action_area = 2131558446;
			
			// aapt resource value: 0x7f0d002f
			public const int design_navigation_item = 2131558447;
			
			// aapt resource value: 0x7f0d0030
			public const int design_navigation_item_header = 2131558448;
			
			// aapt resource value: 0x7f0d0031
			public const int design_navigation_item_separator = 2131558449;
			
			// aapt resource value: 0x7f0d0032
			public const int design_navigation_item_subheader = 2131558450;
			
			// aapt resource value: 0x7f0d0033
			public const int design_navigation_menu = 2131558451;
			
			// aapt resource value: 0x7f0d0034
			public const int design_navigation_menu_item = 2131558452;
			
			// aapt resource value: 0x7f0d0035
			public const int design_text_input_password_icon = 2131558453;
			
			// aapt resource value: 0x7f0d0036
			public const int EditDetailedProfile = 2131558454;
			
			// aapt resource value: 0x7f0d0037
			public const int EditProfile = 2131558455;
			
			// aapt resource value: 0x7f0d0038
			public const int expand_button = 2131558456;
			
			// aapt resource value: 0x7f0d0039
			public const int FAQ = 2131558457;
			
			// aapt resource value: 0x7f0d003a
			public const int FindParkingLocation = 2131558458;
			
			// aapt resource value: 0x7f0d003b
			public const int ForgotLogin = 2131558459;
			
			// aapt resource value: 0x7f0d003c
			public const int GenericWeb = 2131558460;
			
			// aapt resource value: 0x7f0d003d
			public const int image_frame = 2131558461;
			
			// aapt resource value: 0x7f0d003e
			public const int Initialise = 2131558462;
			
			// aapt resource value: 0x7f0d003f
			public const int layout1 = 2131558463;
			
			// aapt resource value: 0x7f0d0040
			public const int ListPopupDialog = 2131558464;
			
			// aapt resource value: 0x7f0d0041
			public const int ListPopupRow = 2131558465;
			
			// aapt resource value: 0x7f0d0042
			public const int ListPopupRowTicked = 2131558466;
			
			// aapt resource value: 0x7f0d0043
			public const int loading = 2131558467;
			
			// aapt resource value: 0x7f0d0044
			public const int loadingimage = 2131558468;
			
			// aapt resource value: 0x7f0d0045
			public const int loadingprogress = 2131558469;
			
			// aapt resource value: 0x7f0d0046
			public const int LocationDetails = 2131558470;
			
			// aapt resource value: 0x7f0d0047
			public const int LocationRow = 2131558471;
			
			// aapt resource value: 0x7f0d0048
			public const int LocationSearch = 2131558472;
			
			// aapt resource value: 0x7f0d0049
			public const int Login = 2131558473;
			
			// aapt resource value: 0x7f0d004a
			public const int LoginOld = 2131558474;
			
			// aapt resource value: 0x7f0d004b
			public const int MainMenuDialog = 2131558475;
			
			// aapt resource value: 0x7f0d004c
			public const int MainMenuRow = 2131558476;
			
			// aapt resource value: 0x7f0d004d
			public const int MapSearch = 2131558477;
			
			// aapt resource value: 0x7f0d004e
			public const int LorvoniaParking = 2131558478;
			
			// aapt resource value: 0x7f0d004f
			public const int mtrl_layout_snackbar = 2131558479;
			
			// aapt resource value: 0x7f0d0050
			public const int mtrl_layout_snackbar_include = 2131558480;
			
			// aapt resource value: 0x7f0d0051
			public const int notification_action = 2131558481;
			
			// aapt resource value: 0x7f0d0052
			public const int notification_action_tombstone = 2131558482;
			
			// aapt resource value: 0x7f0d0053
			public const int notification_media_action = 2131558483;
			
			// aapt resource value: 0x7f0d0054
			public const int notification_media_cancel_action = 2131558484;
			
			// aapt resource value: 0x7f0d0055
			public const int notification_template_big_media = 2131558485;
			
			// aapt resource value: 0x7f0d0056
			public const int notification_template_big_media_custom = 2131558486;
			
			// aapt resource value: 0x7f0d0057
			public const int notification_template_big_media_narrow = 2131558487;
			
			// aapt resource value: 0x7f0d0058
			public const int notification_template_big_media_narrow_custom = 2131558488;
			
			// aapt resource value: 0x7f0d0059
			public const int notification_template_custom_big = 2131558489;
			
			// aapt resource value: 0x7f0d005a
			public const int notification_template_icon_group = 2131558490;
			
			// aapt resource value: 0x7f0d005b
			public const int notification_template_lines_media = 2131558491;
			
			// aapt resource value: 0x7f0d005c
			public const int notification_template_media = 2131558492;
			
			// aapt resource value: 0x7f0d005d
			public const int notification_template_media_custom = 2131558493;
			
			// aapt resource value: 0x7f0d005e
			public const int notification_template_part_chronometer = 2131558494;
			
			// aapt resource value: 0x7f0d005f
			public const int notification_template_part_time = 2131558495;
			
			// aapt resource value: 0x7f0d0060
			public const int Offers = 2131558496;
			
			// aapt resource value: 0x7f0d0061
			public const int ParkingLocationRow = 2131558497;
			
			// aapt resource value: 0x7f0d0062
			public const int ParkingPass = 2131558498;
			
			// aapt resource value: 0x7f0d0063
			public const int ParkingSessionRow = 2131558499;
			
			// aapt resource value: 0x7f0d0064
			public const int PaymentCardListRow = 2131558500;
			
			// aapt resource value: 0x7f0d0065
			public const int PaymentCards = 2131558501;
			
			// aapt resource value: 0x7f0d0066
			public const int PermitListRow = 2131558502;
			
			// aapt resource value: 0x7f0d0067
			public const int Permits = 2131558503;
			
			// aapt resource value: 0x7f0d0068
			public const int preference = 2131558504;
			
			// aapt resource value: 0x7f0d0078
			public const int Preferences = 2131558520;
			
			// aapt resource value: 0x7f0d0069
			public const int preference_category = 2131558505;
			
			// aapt resource value: 0x7f0d006a
			public const int preference_category_material = 2131558506;
			
			// aapt resource value: 0x7f0d006b
			public const int preference_dialog_edittext = 2131558507;
			
			// aapt resource value: 0x7f0d006c
			public const int preference_dropdown = 2131558508;
			
			// aapt resource value: 0x7f0d006d
			public const int preference_dropdown_material = 2131558509;
			
			// aapt resource value: 0x7f0d006e
			public const int preference_information = 2131558510;
			
			// aapt resource value: 0x7f0d006f
			public const int preference_information_material = 2131558511;
			
			// aapt resource value: 0x7f0d0070
			public const int preference_list_fragment = 2131558512;
			
			// aapt resource value: 0x7f0d0071
			public const int preference_material = 2131558513;
			
			// aapt resource value: 0x7f0d0072
			public const int preference_recyclerview = 2131558514;
			
			// aapt resource value: 0x7f0d0073
			public const int preference_widget_checkbox = 2131558515;
			
			// aapt resource value: 0x7f0d0074
			public const int preference_widget_seekbar = 2131558516;
			
			// aapt resource value: 0x7f0d0075
			public const int preference_widget_seekbar_material = 2131558517;
			
			// aapt resource value: 0x7f0d0076
			public const int preference_widget_switch = 2131558518;
			
			// aapt resource value: 0x7f0d0077
			public const int preference_widget_switch_compat = 2131558519;
			
			// aapt resource value: 0x7f0d0079
			public const int DalroLia = 2131558521;
			
			// aapt resource value: 0x7f0d007a
			public const int DalroLiaNewTest = 2131558522;
			
			// aapt resource value: 0x7f0d007b
			public const int DalroLiaResultRow = 2131558523;
			
			// aapt resource value: 0x7f0d007c
			public const int DalroLiaTracking = 2131558524;
			
			// aapt resource value: 0x7f0d007d
			public const int DalroLiaTrackingDetails = 2131558525;
			
			// aapt resource value: 0x7f0d007e
			public const int DalroLiaTrackingRow = 2131558526;
			
			// aapt resource value: 0x7f0d007f
			public const int select_dialog_item_material = 2131558527;
			
			// aapt resource value: 0x7f0d0080
			public const int select_dialog_multichoice_material = 2131558528;
			
			// aapt resource value: 0x7f0d0081
			public const int select_dialog_singlechoice_material = 2131558529;
			
			// aapt resource value: 0x7f0d0082
			public const int SignUp = 2131558530;
			
			// aapt resource value: 0x7f0d0083
			public const int SofiaTestNewTest = 2131558531;
			
			// aapt resource value: 0x7f0d0084
			public const int SplashScreen = 2131558532;
			
			// aapt resource value: 0x7f0d0085
			public const int Support = 2131558533;
			
			// aapt resource value: 0x7f0d0086
			public const int support_simple_spinner_dropdown_item = 2131558534;
			
			// aapt resource value: 0x7f0d0087
			public const int TermsConsent = 2131558535;
			
			// aapt resource value: 0x7f0d0088
			public const int VehicleListRow = 2131558536;
			
			// aapt resource value: 0x7f0d0089
			public const int Vehicles = 2131558537;
			
			// aapt resource value: 0x7f0d008a
			public const int VisitorVouchers = 2131558538;
			
			// aapt resource value: 0x7f0d008b
			public const int ws_action_drawer_item_view = 2131558539;
			
			// aapt resource value: 0x7f0d008c
			public const int ws_action_drawer_peek_view = 2131558540;
			
			// aapt resource value: 0x7f0d008d
			public const int ws_action_drawer_title_view = 2131558541;
			
			// aapt resource value: 0x7f0d008e
			public const int ws_navigation_drawer_item_view = 2131558542;
			
			// aapt resource value: 0x7f0d008f
			public const int ws_navigation_drawer_view = 2131558543;
			
			// aapt resource value: 0x7f0d0090
			public const int ws_overlay_confirmation = 2131558544;
			
			// aapt resource value: 0x7f0d0091
			public const int ws_single_page_nav_drawer_1_item = 2131558545;
			
			// aapt resource value: 0x7f0d0092
			public const int ws_single_page_nav_drawer_2_item = 2131558546;
			
			// aapt resource value: 0x7f0d0093
			public const int ws_single_page_nav_drawer_3_item = 2131558547;
			
			// aapt resource value: 0x7f0d0094
			public const int ws_single_page_nav_drawer_4_item = 2131558548;
			
			// aapt resource value: 0x7f0d0095
			public const int ws_single_page_nav_drawer_5_item = 2131558549;
			
			// aapt resource value: 0x7f0d0096
			public const int ws_single_page_nav_drawer_6_item = 2131558550;
			
			// aapt resource value: 0x7f0d0097
			public const int ws_single_page_nav_drawer_7_item = 2131558551;
			
			// aapt resource value: 0x7f0d0098
			public const int ws_single_page_nav_drawer_peek_view = 2131558552;
			
			// aapt resource value: 0x7f0d0099
			public const int ws_single_page_nav_drawer_text = 2131558553;
			
			// aapt resource value: 0x7f0d009a
			public const int ws_wearable_drawer_view = 2131558554;
			
			// aapt resource value: 0x7f0d009b
			public const int zxingscanneractivitylayout = 2131558555;
			
			// aapt resource value: 0x7f0d009c
			public const int zxingscannerfragmentlayout = 2131558556;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class Menu
		{
			
			// aapt resource value: 0x7f0e0000
			public const int main_activity_icon = 2131623936;
			
			// aapt resource value: 0x7f0e0001
			public const int parkingsessions_row_menu = 2131623937;
			
			// aapt resource value: 0x7f0e0002
			public const int payment_cards_row_menu = 2131623938;
			
			// aapt resource value: 0x7f0e0003
			public const int permits_row_menu = 2131623939;
			
			// aapt resource value: 0x7f0e0004
			public const int vehicles_row_menu = 2131623940;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
		
		public class String
		{
			
			// aapt resource value: 0x7f0f00c3
			public const int abc_action_bar_home_description = 2131689667;
			
			// aapt resource value: 0x7f0f00c4
			public const int abc_action_bar_up_description = 2131689668;
			
			// aapt resource value: 0x7f0f00c5
			public const int abc_action_menu_overflow_description = 2131689669;
			
			// aapt resource value: 0x7f0f00c6
			public const int abc_action_mode_done = 2131689670;
			
			// aapt resource value: 0x7f0f00c8
			public const int abc_activitychooserview_choose_application = 2131689672;
			
			// aapt resource value: 0x7f0f00c7
			public const int abc_activity_chooser_view_see_all = 2131689671;
			
			// aapt resource value: 0x7f0f00c9
			public const int abc_capital_off = 2131689673;
			
			// aapt resource value: 0x7f0f00ca
			public const int abc_capital_on = 2131689674;
			
			// aapt resource value: 0x7f0f00cb
			public const int abc_menu_alt_shortcut_label = 2131689675;
			
			// aapt resource value: 0x7f0f00cc
			public const int abc_menu_ctrl_shortcut_label = 2131689676;
			
			// aapt resource value: 0x7f0f00cd
			public const int abc_menu_delete_shortcut_label = 2131689677;
			
			// aapt resource value: 0x7f0f00ce
			public const int abc_menu_enter_shortcut_label = 2131689678;
			
			// aapt resource value: 0x7f0f00cf
			public const int abc_menu_function_shortcut_label = 2131689679;
			
			// aapt resource value: 0x7f0f00d0
			public const int abc_menu_meta_shortcut_label = 2131689680;
			
			// aapt resource value: 0x7f0f00d1
			public const int abc_menu_shift_shortcut_label = 2131689681;
			
			// aapt resource value: 0x7f0f00d2
			public const int abc_menu_space_shortcut_label = 2131689682;
			
			// aapt resource value: 0x7f0f00d3
			public const int abc_menu_sym_shortcut_label = 2131689683;
			
			// aapt resource value: 0x7f0f00d4
			public const int abc_prepend_shortcut_label = 2131689684;
			
			// aapt resource value: 0x7f0f00d6
			public const int abc_searchview_description_clear = 2131689686;
			
			// aapt resource value: 0x7f0f00d7
			public const int abc_searchview_description_query = 2131689687;
			
			// aapt resource value: 0x7f0f00d8
			public const int abc_searchview_description_search = 2131689688;
			
			// aapt resource value: 0x7f0f00d9
			public const int abc_searchview_description_submit = 2131689689;
			
			// aapt resource value: 0x7f0f00da
			public const int abc_searchview_description_voice = 2131689690;
			
			// aapt resource value: 0x7f0f00d5
			public const int abc_search_hint = 2131689685;
			
			// aapt resource value: 0x7f0f00db
			public const int abc_shareactionprovider_share_with = 2131689691;
			
			// aapt resource value: 0x7f0f00dc
			public const int abc_shareactionprovider_share_with_application = 2131689692;
			
			// aapt resource value: 0x7f0f00dd
			public const int abc_toolbar_collapse_description = 2131689693;
			
			// aapt resource value: 0x7f0f00de
			public const int actionbar_AboutLorvonia = 2131689694;
			
			// aapt resource value: 0x7f0f00df
			public const int actionbar_ChangePassword = 2131689695;
			
			// aapt resource value: 0x7f0f00e0
			public const int actionbar_DeleteAccount = 2131689696;
			
			// aapt resource value: 0x7f0f00e1
			public const int actionbar_EditProfile = 2131689697;
			
			// aapt resource value: 0x7f0f00e2
			public const int actionbar_ForgotPassword = 2131689698;
			
			// aapt resource value: 0x7f0f00e3
			public const int actionbar_Login = 2131689699;
			
			// aapt resource value: 0x7f0f00e4
			public const int actionbar_MyLorvonia = 2131689700;
			
			// aapt resource value: 0x7f0f00e5
			public const int actionbar_Parking = 2131689701;
			
			// aapt resource value: 0x7f0f00e6
			public const int actionbar_PaymentCards = 2131689702;
			
			// aapt resource value: 0x7f0f00e7
			public const int actionbar_Preferences = 2131689703;
			
			// aapt resource value: 0x7f0f00e8
			public const int actionbar_SignOut = 2131689704;
			
			// aapt resource value: 0x7f0f00e9
			public const int actionbar_SignUp = 2131689705;
			
			// aapt resource value: 0x7f0f00ea
			public const int actionbar_Support = 2131689706;
			
			// aapt resource value: 0x7f0f00eb
			public const int actionbar_Vehicles = 2131689707;
			
			// aapt resource value: 0x7f0f0000
			public const int AddPaymentCard_AddPaymentCard = 2131689472;
			
			// aapt resource value: 0x7f0f0001
			public const int AddPaymentCard_CardNumber = 2131689473;
			
			// aapt resource value: 0x7f0f0002
			public const int AddPaymentCard_ExpiryMonth = 2131689474;
			
			// aapt resource value: 0x7f0f0003
			public const int AddPaymentCard_ExpiryYear = 2131689475;
			
			// aapt resource value: 0x7f0f0004
			public const int AddPaymentCard_FirstName = 2131689476;
			
			// aapt resource value: 0x7f0f0005
			public const int AddPaymentCard_LastName = 2131689477;
			
			// aapt resource value: 0x7f0f0006
			public const int AddPaymentCard_MainInstructions = 2131689478;
			
			// aapt resource value: 0x7f0f0007
			public const int AddPaymentCard_SecurityCode = 2131689479;
			
			// aapt resource value: 0x7f0f0008
			public const int AddVehicle_AddVehicle = 2131689480;
			
			// aapt resource value: 0x7f0f0009
			public const int AddVehicle_Colour = 2131689481;
			
			// aapt resource value: 0x7f0f000a
			public const int AddVehicle_MainInstructions = 2131689482;
			
			// aapt resource value: 0x7f0f000b
			public const int AddVehicle_Make = 2131689483;
			
			// aapt resource value: 0x7f0f000c
			public const int AddVehicle_Model = 2131689484;
			
			// aapt resource value: 0x7f0f000d
			public const int AddVehicle_Registration = 2131689485;
			
			// aapt resource value: 0x7f0f00ec
			public const int androidx_startup = 2131689708;
			
			// aapt resource value: 0x7f0f00ed
			public const int appbar_scrolling_view_behavior = 2131689709;
			
			// aapt resource value: 0x7f0f000e
			public const int ApplicationName = 2131689486;
			
			// aapt resource value: 0x7f0f00ee
			public const int bottom_sheet_behavior = 2131689710;
			
			// aapt resource value: 0x7f0f00ef
			public const int call_notification_answer_action = 2131689711;
			
			// aapt resource value: 0x7f0f00f0
			public const int call_notification_answer_video_action = 2131689712;
			
			// aapt resource value: 0x7f0f00f1
			public const int call_notification_decline_action = 2131689713;
			
			// aapt resource value: 0x7f0f00f2
			public const int call_notification_hang_up_action = 2131689714;
			
			// aapt resource value: 0x7f0f00f3
			public const int call_notification_incoming_text = 2131689715;
			
			// aapt resource value: 0x7f0f00f4
			public const int call_notification_ongoing_text = 2131689716;
			
			// aapt resource value: 0x7f0f00f5
			public const int call_notification_screening_text = 2131689717;
			
			// aapt resource value: 0x7f0f000f
			public const int ChangePassword_Instructions = 2131689487;
			
			// aapt resource value: 0x7f0f00f6
			public const int character_counter_content_description = 2131689718;
			
			// aapt resource value: 0x7f0f00f7
			public const int character_counter_pattern = 2131689719;
			
			// aapt resource value: 0x7f0f00f8
			public const int common_google_play_services_enable_button = 2131689720;
			
			// aapt resource value: 0x7f0f00f9
			public const int common_google_play_services_enable_text = 2131689721;
			
			// aapt resource value: 0x7f0f00fa
			public const int common_google_play_services_enable_title = 2131689722;
			
			// aapt resource value: 0x7f0f00fb
			public const int common_google_play_services_install_button = 2131689723;
			
			// aapt resource value: 0x7f0f00fc
			public const int common_google_play_services_install_text = 2131689724;
			
			// aapt resource value: 0x7f0f00fd
			public const int common_google_play_services_install_title = 2131689725;
			
			// aapt resource value: 0x7f0f00fe
			public const int common_google_play_services_notification_channel_name = 2131689726;
			
			// aapt resource value: 0x7f0f00ff
			public const int common_google_play_services_notification_ticker = 2131689727;
			
			// aapt resource value: 0x7f0f0100
			public const int common_google_play_services_unknown_issue = 2131689728;
			
			// aapt resource value: 0x7f0f0101
			public const int common_google_play_services_unsupported_text = 2131689729;
			
			// aapt resource value: 0x7f0f0102
			public const int common_google_play_services_update_button = 2131689730;
			
			// aapt resource value: 0x7f0f0103
			public const int common_google_play_services_update_text = 2131689731;
			
			// aapt resource value: 0x7f0f0104
			public const int common_google_play_services_update_title = 2131689732;
			
			// aapt resource value: 0x7f0f0105
			public const int common_google_play_services_updating_text = 2131689733;
			
			// aapt resource value: 0x7f0f0106
			public const int common_google_play_services_wear_update_text = 2131689734;
			
			// aapt resource value: 0x7f0f0107
			public const int common_open_on_phone = 2131689735;
			
			// aapt resource value: 0x7f0f0108
			public const int common_signin_button_text = 2131689736;
			
			// aapt resource value: 0x7f0f0109
			public const int common_signin_button_text_long = 2131689737;
			
			// aapt resource value: 0x7f0f010a
			public const int confirmation_overlay_a11y_description_fail = 2131689738;
			
			// aapt resource value: 0x7f0f010b
			public const int confirmation_overlay_a11y_description_phone = 2131689739;
			
			// aapt resource value: 0x7f0f010c
			public const int confirmation_overlay_a11y_description_success = 2131689740;
			
			// aapt resource value: 0x7f0f010d
			public const int confirmation_overlay_a11y_type_image = 2131689741;
			
			// aapt resource value: 0x7f0f010e
			public const int copy = 2131689742;
			
			// aapt resource value: 0x7f0f010f
			public const int copy_toast_msg = 2131689743;
			
			// aapt resource value: 0x7f0f0010
			public const int Country = 2131689488;
			
			// aapt resource value: 0x7f0f0011
			public const int CovisureNewTest = 2131689489;
			
			// aapt resource value: 0x7f0f0012
			public const int CovisureNewTest_BarcodeAndPhoto = 2131689490;
			
			// aapt resource value: 0x7f0f0013
			public const int CovisureNewTest_DoctorSurgeryOrHospital = 2131689491;
			
			// aapt resource value: 0x7f0f0014
			public const int CovisureNewTest_Instructions1 = 2131689492;
			
			// aapt resource value: 0x7f0f0015
			public const int CovisureNewTest_Instructions2 = 2131689493;
			
			// aapt resource value: 0x7f0f0016
			public const int CovisureNewTest_Instructions3 = 2131689494;
			
			// aapt resource value: 0x7f0f0017
			public const int CovisureNewTest_Instructions4 = 2131689495;
			
			// aapt resource value: 0x7f0f0018
			public const int CovisureNewTest_NameOfClinician = 2131689496;
			
			// aapt resource value: 0x7f0f0019
			public const int CovisureNewTest_Reason = 2131689497;
			
			// aapt resource value: 0x7f0f001a
			public const int CovisureNewTest_ResultPhoto = 2131689498;
			
			// aapt resource value: 0x7f0f001b
			public const int CovisureNewTest_ScanBarCode = 2131689499;
			
			// aapt resource value: 0x7f0f001c
			public const int CovisureNewTest_SubmitResult = 2131689500;
			
			// aapt resource value: 0x7f0f001d
			public const int CovisureNewTest_Symptoms = 2131689501;
			
			// aapt resource value: 0x7f0f001e
			public const int CovisureNewTest_VerifyResult = 2131689502;
			
			// aapt resource value: 0x7f0f001f
			public const int Covisure_InvalidResult_Title = 2131689503;
			
			// aapt resource value: 0x7f0f0020
			public const int Covisure_NegativeResult_Title = 2131689504;
			
			// aapt resource value: 0x7f0f0021
			public const int Covisure_PositiveResult_Title = 2131689505;
			
			// aapt resource value: 0x7f0f0022
			public const int CreateParking_GetParkingCost = 2131689506;
			
			// aapt resource value: 0x7f0f0023
			public const int CreateParking_SelectBookingType = 2131689507;
			
			// aapt resource value: 0x7f0f0024
			public const int CreateParking_SelectDuration = 2131689508;
			
			// aapt resource value: 0x7f0f0025
			public const int CreateParking_SelectPaymentCard = 2131689509;
			
			// aapt resource value: 0x7f0f0026
			public const int CreateParking_SelectVehicle = 2131689510;
			
			// aapt resource value: 0x7f0f0027
			public const int EditDetailedProfile_DoctorSurgeryOrHospital = 2131689511;
			
			// aapt resource value: 0x7f0f0028
			public const int EditDetailedProfile_Find = 2131689512;
			
			// aapt resource value: 0x7f0f0029
			public const int EditDetailedProfile_Heightcm = 2131689513;
			
			// aapt resource value: 0x7f0f002a
			public const int EditDetailedProfile_HouseNoName = 2131689514;
			
			// aapt resource value: 0x7f0f002b
			public const int EditDetailedProfile_Instructions = 2131689515;
			
			// aapt resource value: 0x7f0f002c
			public const int EditDetailedProfile_NoAddress = 2131689516;
			
			// aapt resource value: 0x7f0f002d
			public const int EditDetailedProfile_Postcode = 2131689517;
			
			// aapt resource value: 0x7f0f002e
			public const int EditDetailedProfile_SaveDetails = 2131689518;
			
			// aapt resource value: 0x7f0f002f
			public const int EditDetailedProfile_SelectHighRiskCategory = 2131689519;
			
			// aapt resource value: 0x7f0f0030
			public const int EditDetailedProfile_SelectIfYouAreAHealthWorker = 2131689520;
			
			// aapt resource value: 0x7f0f0031
			public const int EditDetailedProfile_SelectIfYouAreAKeyWorker = 2131689521;
			
			// aapt resource value: 0x7f0f0032
			public const int EditDetailedProfile_SelectIfYourGender = 2131689522;
			
			// aapt resource value: 0x7f0f0033
			public const int EditDetailedProfile_SelectVeryHighRiskCategory = 2131689523;
			
			// aapt resource value: 0x7f0f0034
			public const int EditDetailedProfile_SelectYourEthnicity = 2131689524;
			
			// aapt resource value: 0x7f0f0035
			public const int EditDetailedProfile_SelectYourYearOfBirth = 2131689525;
			
			// aapt resource value: 0x7f0f0036
			public const int EditDetailedProfile_Weightkg = 2131689526;
			
			// aapt resource value: 0x7f0f0037
			public const int EditProfile_Instructions = 2131689527;
			
			// aapt resource value: 0x7f0f0038
			public const int EditProfile_SelectCountry = 2131689528;
			
			// aapt resource value: 0x7f0f0039
			public const int EditProfile_SelectTitle = 2131689529;
			
			// aapt resource value: 0x7f0f003a
			public const int EmailAddress = 2131689530;
			
			// aapt resource value: 0x7f0f0110
			public const int expand_button_title = 2131689744;
			
			// aapt resource value: 0x7f0f0111
			public const int fab_transformation_scrim_behavior = 2131689745;
			
			// aapt resource value: 0x7f0f0112
			public const int fab_transformation_sheet_behavior = 2131689746;
			
			// aapt resource value: 0x7f0f0113
			public const int fallback_menu_item_copy_link = 2131689747;
			
			// aapt resource value: 0x7f0f0114
			public const int fallback_menu_item_open_in_browser = 2131689748;
			
			// aapt resource value: 0x7f0f0115
			public const int fallback_menu_item_share_link = 2131689749;
			
			// aapt resource value: 0x7f0f003b
			public const int FAQ_CloseFAQ = 2131689531;
			
			// aapt resource value: 0x7f0f003c
			public const int FindParking_FindMe = 2131689532;
			
			// aapt resource value: 0x7f0f003d
			public const int FindParking_Go = 2131689533;
			
			// aapt resource value: 0x7f0f003e
			public const int FindParking_Instructions = 2131689534;
			
			// aapt resource value: 0x7f0f003f
			public const int FindParking_LocationCodeHint = 2131689535;
			
			// aapt resource value: 0x7f0f0040
			public const int FindParking_YouAreHere = 2131689536;
			
			// aapt resource value: 0x7f0f0041
			public const int FirstName = 2131689537;
			
			// aapt resource value: 0x7f0f0042
			public const int Forgot_Instructions = 2131689538;
			
			// aapt resource value: 0x7f0f0043
			public const int Forgot_ResetMyPassword = 2131689539;
			
			// aapt resource value: 0x7f0f0116
			public const int gcm_fallback_notification_channel_label = 2131689750;
			
			// aapt resource value: 0x7f0f0044
			public const int Google_API_DEV_key = 2131689540;
			
			// aapt resource value: 0x7f0f0045
			public const int Google_API_LIVE_key = 2131689541;
			
			// aapt resource value: 0x7f0f0046
			public const int Hello = 2131689542;
			
			// aapt resource value: 0x7f0f0117
			public const int hide_bottom_view_on_scroll_behavior = 2131689751;
			
			// aapt resource value: 0x7f0f0047
			public const int LastName = 2131689543;
			
			// aapt resource value: 0x7f0f0118
			public const int library_name = 2131689752;
			
			// aapt resource value: 0x7f0f0048
			public const int LocationDetails_OpenInMaps = 2131689544;
			
			// aapt resource value: 0x7f0f0049
			public const int LocationSearch_EnterLocationCode = 2131689545;
			
			// aapt resource value: 0x7f0f004a
			public const int LocationSearch_EnterLocationName = 2131689546;
			
			// aapt resource value: 0x7f0f004b
			public const int LocationSearch_Instructions = 2131689547;
			
			// aapt resource value: 0x7f0f004c
			public const int Main_ForgottenLogin = 2131689548;
			
			// aapt resource value: 0x7f0f004d
			public const int Main_LogIn = 2131689549;
			
			// aapt resource value: 0x7f0f004e
			public const int Main_LoginInstructions = 2131689550;
			
			// aapt resource value: 0x7f0f004f
			public const int Main_LoginSocialMedia = 2131689551;
			
			// aapt resource value: 0x7f0f0050
			public const int Main_LoginWithLorvoniaDetails = 2131689552;
			
			// aapt resource value: 0x7f0f0051
			public const int Main_SignUp = 2131689553;
			
			// aapt resource value: 0x7f0f0052
			public const int Main_SignUpInstructions = 2131689554;
			
			// aapt resource value: 0x7f0f0053
			public const int MapSearch_ConfirmLocation = 2131689555;
			
			// aapt resource value: 0x7f0f0054
			public const int MapSearch_FindMe = 2131689556;
			
			// aapt resource value: 0x7f0f0055
			public const int MapSearch_Instructions = 2131689557;
			
			// aapt resource value: 0x7f0f0056
			public const int MapSearch_PlaceHolderSearch = 2131689558;
			
			// aapt resource value: 0x7f0f0057
			public const int MapSearch_Search = 2131689559;
			
			// aapt resource value: 0x7f0f0058
			public const int MapSearch_Title = 2131689560;
			
			// aapt resource value: 0x7f0f0059
			public const int MobileNumber = 2131689561;
			
			// aapt resource value: 0x7f0f005a
			public const int MobileNumberEmail = 2131689562;
			
			// aapt resource value: 0x7f0f0119
			public const int mtrl_chip_close_icon_content_description = 2131689753;
			
			// aapt resource value: 0x7f0f005b
			public const int MyLorvonia_ActiveBooking = 2131689563;
			
			// aapt resource value: 0x7f0f005c
			public const int MyLorvonia_Cost = 2131689564;
			
			// aapt resource value: 0x7f0f005d
			public const int MyLorvonia_CreateNewBooking = 2131689565;
			
			// aapt resource value: 0x7f0f005e
			public const int MyLorvonia_Instructions = 2131689566;
			
			// aapt resource value: 0x7f0f005f
			public const int MyLorvonia_PreviousBookings = 2131689567;
			
			// aapt resource value: 0x7f0f0060
			public const int MyLorvonia_Vehicle = 2131689568;
			
			// aapt resource value: 0x7f0f011a
			public const int native_body = 2131689754;
			
			// aapt resource value: 0x7f0f011b
			public const int native_headline = 2131689755;
			
			// aapt resource value: 0x7f0f011c
			public const int native_media_view = 2131689756;
			
			// aapt resource value: 0x7f0f0061
			public const int NewPassword = 2131689569;
			
			// aapt resource value: 0x7f0f011d
			public const int not_set = 2131689757;
			
			// aapt resource value: 0x7f0f011e
			public const int offline_notification_text = 2131689758;
			
			// aapt resource value: 0x7f0f011f
			public const int offline_notification_title = 2131689759;
			
			// aapt resource value: 0x7f0f0120
			public const int offline_opt_in_confirm = 2131689760;
			
			// aapt resource value: 0x7f0f0121
			public const int offline_opt_in_confirmation = 2131689761;
			
			// aapt resource value: 0x7f0f0122
			public const int offline_opt_in_decline = 2131689762;
			
			// aapt resource value: 0x7f0f0123
			public const int offline_opt_in_message = 2131689763;
			
			// aapt resource value: 0x7f0f0124
			public const int offline_opt_in_title = 2131689764;
			
			// aapt resource value: 0x7f0f0062
			public const int OldPassword = 2131689570;
			
			// aapt resource value: 0x7f0f0063
			public const int OrderReference = 2131689571;
			
			// aapt resource value: 0x7f0f0064
			public const int ParkingPass_AboutParkingPass = 2131689572;
			
			// aapt resource value: 0x7f0f0065
			public const int ParkingPass_AcceptTerms = 2131689573;
			
			// aapt resource value: 0x7f0f0066
			public const int ParkingPass_ExpiryDate = 2131689574;
			
			// aapt resource value: 0x7f0f0067
			public const int ParkingPass_GetParkingPassCost = 2131689575;
			
			// aapt resource value: 0x7f0f0068
			public const int ParkingPass_InstructionCurrentPass = 2131689576;
			
			// aapt resource value: 0x7f0f0069
			public const int ParkingPass_InstructionCurrentPassTitle = 2131689577;
			
			// aapt resource value: 0x7f0f006a
			public const int ParkingPass_InstructionMonthsAndPaymentMethod = 2131689578;
			
			// aapt resource value: 0x7f0f006b
			public const int ParkingPass_InstructionNoPass = 2131689579;
			
			// aapt resource value: 0x7f0f006c
			public const int ParkingPass_MustAccept = 2131689580;
			
			// aapt resource value: 0x7f0f006d
			public const int ParkingPass_ParkingPass = 2131689581;
			
			// aapt resource value: 0x7f0f006e
			public const int ParkingPass_Terms_ObdavanPassAutorenewal = 2131689582;
			
			// aapt resource value: 0x7f0f006f
			public const int ParkingPass_UnusedHoursToday = 2131689583;
			
			// aapt resource value: 0x7f0f0070
			public const int ParkingPass_ViewPassTerms = 2131689584;
			
			// aapt resource value: 0x7f0f0071
			public const int Password = 2131689585;
			
			// aapt resource value: 0x7f0f0125
			public const int password_toggle_content_description = 2131689765;
			
			// aapt resource value: 0x7f0f0126
			public const int path_password_eye = 2131689766;
			
			// aapt resource value: 0x7f0f0127
			public const int path_password_eye_mask_strike_through = 2131689767;
			
			// aapt resource value: 0x7f0f0128
			public const int path_password_eye_mask_visible = 2131689768;
			
			// aapt resource value: 0x7f0f0129
			public const int path_password_strike_through = 2131689769;
			
			// aapt resource value: 0x7f0f0072
			public const int PaymentCards_AddNewCard = 2131689586;
			
			// aapt resource value: 0x7f0f0073
			public const int PaymentCards_Done = 2131689587;
			
			// aapt resource value: 0x7f0f0074
			public const int PaymentCards_ExistingInstructions = 2131689588;
			
			// aapt resource value: 0x7f0f0075
			public const int PaymentCards_MainInstructions = 2131689589;
			
			// aapt resource value: 0x7f0f0076
			public const int Permits_FindPermit = 2131689590;
			
			// aapt resource value: 0x7f0f0077
			public const int Permits_MainInstructions = 2131689591;
			
			// aapt resource value: 0x7f0f0078
			public const int Permits_Pin = 2131689592;
			
			// aapt resource value: 0x7f0f0079
			public const int Permits_Reference = 2131689593;
			
			// aapt resource value: 0x7f0f007a
			public const int Preferences_Instructions = 2131689594;
			
			// aapt resource value: 0x7f0f007b
			public const int Preferences_ParkingConfirmation = 2131689595;
			
			// aapt resource value: 0x7f0f007c
			public const int Preferences_ParkingTimeOutReminder = 2131689596;
			
			// aapt resource value: 0x7f0f012a
			public const int preference_copied = 2131689770;
			
			// aapt resource value: 0x7f0f007d
			public const int DalroliaTracking_AppName_Tracking = 2131689597;
			
			// aapt resource value: 0x7f0f007e
			public const int DalroliaTracking_DateFormat = 2131689598;
			
			// aapt resource value: 0x7f0f007f
			public const int DalroliaTracking_Instructions1 = 2131689599;
			
			// aapt resource value: 0x7f0f0080
			public const int DalroliaTracking_Instructions2 = 2131689600;
			
			// aapt resource value: 0x7f0f0081
			public const int DalroliaTracking_PostcodePlace = 2131689601;
			
			// aapt resource value: 0x7f0f0082
			public const int DalroliaTracking_SaveDetails = 2131689602;
			
			// aapt resource value: 0x7f0f0083
			public const int DalroliaTracking_SelectDate = 2131689603;
			
			// aapt resource value: 0x7f0f0084
			public const int DalroliaTracking_SelectLocation = 2131689604;
			
			// aapt resource value: 0x7f0f0085
			public const int DalroliaTracking_SelectSymptoms = 2131689605;
			
			// aapt resource value: 0x7f0f0086
			public const int DalroliaTracking_SelectTime = 2131689606;
			
			// aapt resource value: 0x7f0f0087
			public const int Dalrolia_AppName_Results = 2131689607;
			
			// aapt resource value: 0x7f0f0088
			public const int Dalrolia_Instructions1 = 2131689608;
			
			// aapt resource value: 0x7f0f0089
			public const int Dalrolia_Instructions2 = 2131689609;
			
			// aapt resource value: 0x7f0f008a
			public const int Dalrolia_RecordTest = 2131689610;
			
			// aapt resource value: 0x7f0f008b
			public const int Dalrolia_Tracking = 2131689611;
			
			// aapt resource value: 0x7f0f008c
			public const int Dalrolia_ViewMap = 2131689612;
			
			// aapt resource value: 0x7f0f008d
			public const int RepeatNewPassword = 2131689613;
			
			// aapt resource value: 0x7f0f008e
			public const int RepeatPassword = 2131689614;
			
			// aapt resource value: 0x7f0f012b
			public const int s1 = 2131689771;
			
			// aapt resource value: 0x7f0f012c
			public const int s2 = 2131689772;
			
			// aapt resource value: 0x7f0f012d
			public const int s3 = 2131689773;
			
			// aapt resource value: 0x7f0f012e
			public const int s4 = 2131689774;
			
			// aapt resource value: 0x7f0f012f
			public const int s5 = 2131689775;
			
			// aapt resource value: 0x7f0f0130
			public const int s6 = 2131689776;
			
			// aapt resource value: 0x7f0f0131
			public const int s7 = 2131689777;
			
			// aapt resource value: 0x7f0f0132
			public const int search_menu_title = 2131689778;
			
			// aapt resource value: 0x7f0f008f
			public const int SignUp_Instructions = 2131689615;
			
			// aapt resource value: 0x7f0f0090
			public const int SignUp_LoginSocialMedia = 2131689616;
			
			// aapt resource value: 0x7f0f0091
			public const int SignUp_Signup = 2131689617;
			
			// aapt resource value: 0x7f0f0092
			public const int SignUp_Terms = 2131689618;
			
			// aapt resource value: 0x7f0f0093
			public const int SofiaTestNewTest = 2131689619;
			
			// aapt resource value: 0x7f0f0094
			public const int SofiaTestNewTest_BarcodeAndPhoto = 2131689620;
			
			// aapt resource value: 0x7f0f0095
			public const int SofiaTestNewTest_DoctorSurgeryOrHospital = 2131689621;
			
			// aapt resource value: 0x7f0f0096
			public const int SofiaTestNewTest_Instructions1 = 2131689622;
			
			// aapt resource value: 0x7f0f0097
			public const int SofiaTestNewTest_Instructions2 = 2131689623;
			
			// aapt resource value: 0x7f0f0098
			public const int SofiaTestNewTest_Instructions3 = 2131689624;
			
			// aapt resource value: 0x7f0f0099
			public const int SofiaTestNewTest_Instructions4 = 2131689625;
			
			// aapt resource value: 0x7f0f009a
			public const int SofiaTestNewTest_NameOfClinician = 2131689626;
			
			// aapt resource value: 0x7f0f009b
			public const int SofiaTestNewTest_Reason = 2131689627;
			
			// aapt resource value: 0x7f0f009c
			public const int SofiaTestNewTest_ResultPhoto = 2131689628;
			
			// aapt resource value: 0x7f0f009d
			public const int SofiaTestNewTest_ScanBarCode = 2131689629;
			
			// aapt resource value: 0x7f0f009e
			public const int SofiaTestNewTest_SubmitResult = 2131689630;
			
			// aapt resource value: 0x7f0f009f
			public const int SofiaTestNewTest_Symptoms = 2131689631;
			
			// aapt resource value: 0x7f0f00a0
			public const int SofiaTestNewTest_VerifyResult = 2131689632;
			
			// aapt resource value: 0x7f0f00a1
			public const int SofiaTest_InvalidResult_Title = 2131689633;
			
			// aapt resource value: 0x7f0f00a2
			public const int SofiaTest_NegativeResult_Title = 2131689634;
			
			// aapt resource value: 0x7f0f00a3
			public const int SofiaTest_PositiveResult_Title = 2131689635;
			
			// aapt resource value: 0x7f0f0133
			public const int status_bar_notification_info_overflow = 2131689779;
			
			// aapt resource value: 0x7f0f0134
			public const int summary_collapsed_preference_list = 2131689780;
			
			// aapt resource value: 0x7f0f00a4
			public const int Support_EnquiryDetails = 2131689636;
			
			// aapt resource value: 0x7f0f00a5
			public const int Support_FAQButton = 2131689637;
			
			// aapt resource value: 0x7f0f00a6
			public const int Support_FAQInstructions = 2131689638;
			
			// aapt resource value: 0x7f0f00a7
			public const int Support_Instructions = 2131689639;
			
			// aapt resource value: 0x7f0f00a8
			public const int Support_SelectCategory = 2131689640;
			
			// aapt resource value: 0x7f0f00a9
			public const int Support_SubmitEnquiry = 2131689641;
			
			// aapt resource value: 0x7f0f00aa
			public const int Terms_CharityPaymentOptedIn = 2131689642;
			
			// aapt resource value: 0x7f0f00ab
			public const int Terms_CloseTerms = 2131689643;
			
			// aapt resource value: 0x7f0f00ac
			public const int Terms_LorvoniaDataAccess = 2131689644;
			
			// aapt resource value: 0x7f0f00ad
			public const int Terms_LorvoniaDataShared = 2131689645;
			
			// aapt resource value: 0x7f0f00ae
			public const int Terms_DalroLiaNotificationsRequired = 2131689646;
			
			// aapt resource value: 0x7f0f00af
			public const int Terms_TermsAccepted = 2131689647;
			
			// aapt resource value: 0x7f0f00b0
			public const int UpdateDetails = 2131689648;
			
			// aapt resource value: 0x7f0f0135
			public const int v7_preference_off = 2131689781;
			
			// aapt resource value: 0x7f0f0136
			public const int v7_preference_on = 2131689782;
			
			// aapt resource value: 0x7f0f00b1
			public const int VehicleRegistration = 2131689649;
			
			// aapt resource value: 0x7f0f00b2
			public const int Vehicles_AddNewVehicle = 2131689650;
			
			// aapt resource value: 0x7f0f00b3
			public const int Vehicles_Done = 2131689651;
			
			// aapt resource value: 0x7f0f00b4
			public const int Vehicles_ExistingInstructions = 2131689652;
			
			// aapt resource value: 0x7f0f00b5
			public const int Vehicles_MainInstructions = 2131689653;
			
			// aapt resource value: 0x7f0f00b6
			public const int Version = 2131689654;
			
			// aapt resource value: 0x7f0f00b7
			public const int Version_Download = 2131689655;
			
			// aapt resource value: 0x7f0f00b8
			public const int Version_ForceInstructions = 2131689656;
			
			// aapt resource value: 0x7f0f00b9
			public const int Version_NewVersionInstructions = 2131689657;
			
			// aapt resource value: 0x7f0f00ba
			public const int Version_Skip = 2131689658;
			
			// aapt resource value: 0x7f0f00bb
			public const int VisitorVouchers_BuyCredits = 2131689659;
			
			// aapt resource value: 0x7f0f00bc
			public const int VisitorVouchers_CreditsInstructions = 2131689660;
			
			// aapt resource value: 0x7f0f00bd
			public const int VisitorVouchers_MainInstructions = 2131689661;
			
			// aapt resource value: 0x7f0f00be
			public const int VisitorVouchers_MakeBooking = 2131689662;
			
			// aapt resource value: 0x7f0f00bf
			public const int VisitorVouchers_SelectAvailableCredit = 2131689663;
			
			// aapt resource value: 0x7f0f00c0
			public const int VisitorVouchers_SelectPermit = 2131689664;
			
			// aapt resource value: 0x7f0f00c1
			public const int VisitorVouchers_SelectPurchaseOptions = 2131689665;
			
			// aapt resource value: 0x7f0f00c2
			public const int VisitorVouchers_VehicleRegistration = 2131689666;
			
			// aapt resource value: 0x7f0f0137
			public const int watermark_label_prefix = 2131689783;
			
			// aapt resource value: 0x7f0f0138
			public const int ws_action_drawer_content_description = 2131689784;
			
			// aapt resource value: 0x7f0f0139
			public const int ws_navigation_drawer_content_description = 2131689785;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
	}
}
#pragma warning restore 1591
