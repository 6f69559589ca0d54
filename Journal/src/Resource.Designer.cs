#pragma warning disable 1591

namespace Journal {
	
	
	public partial class Resource {
		
		public class Drawable {
			
			public const int abc_ab_share_pack_mtrl_alpha = 2131230837;
			
			public const int abc_action_bar_item_background_material = 2131230838;
			
			public const int abc_btn_borderless_material = 2131230839;
			
			public const int abc_btn_check_material = 2131230840;
			
			public const int abc_btn_check_material_anim = 2131230841;
			
			public const int abc_btn_check_to_on_mtrl_000 = 2131230842;
			
			public const int abc_btn_check_to_on_mtrl_015 = 2131230843;
			
			public const int abc_btn_colored_material = 2131230844;
			
			public const int abc_btn_default_mtrl_shape = 2131230845;
			
			public const int abc_btn_radio_material = 2131230846;
			
			public const int abc_btn_radio_material_anim = 2131230847;
			
			public const int abc_btn_radio_to_on_mtrl_000 = 2131230848;
			
			public const int abc_btn_radio_to_on_mtrl_015 = 2131230849;
			
			public const int abc_btn_switch_to_on_mtrl_00001 = 2131230850;
			
			public const int abc_btn_switch_to_on_mtrl_00012 = 2131230851;
			
			public const int abc_cab_background_internal_bg = 2131230852;
			
			public const int abc_cab_background_top_material = 2131230853;
			
			public const int abc_cab_background_top_mtrl_alpha = 2131230854;
			
			public const int abc_control_background_material = 2131230855;
			
			public const int abc_dialog_material_background = 2131230856;
			
			public const int abc_edit_text_material = 2131230857;
			
			public const int abc_ic_ab_back_material = 2131230858;
			
			public const int abc_ic_arrow_drop_right_black_24dp = 2131230859;
			
			public const int abc_ic_clear_material = 2131230860;
			
			public const int abc_ic_commit_search_api_mtrl_alpha = 2131230861;
			
			public const int abc_ic_go_search_api_material = 2131230862;
			
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2131230863;
			
			public const int abc_ic_menu_cut_mtrl_alpha = 2131230864;
			
			public const int abc_ic_menu_overflow_material = 2131230865;
			
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2131230866;
			
			public const int abc_ic_menu_selectall_mtrl_alpha = 2131230867;
			
			public const int abc_ic_menu_share_mtrl_alpha = 2131230868;
			
			public const int abc_ic_search_api_material = 2131230869;
			
			public const int abc_ic_star_black_16dp = 2131230870;
			
			public const int abc_ic_star_black_36dp = 2131230871;
			
			public const int abc_ic_star_black_48dp = 2131230872;
			
			public const int abc_ic_star_half_black_16dp = 2131230873;
			
			public const int abc_ic_star_half_black_36dp = 2131230874;
			
			public const int abc_ic_star_half_black_48dp = 2131230875;
			
			public const int abc_ic_voice_search_api_material = 2131230876;
			
			public const int abc_item_background_holo_dark = 2131230877;
			
			public const int abc_item_background_holo_light = 2131230878;
			
			public const int abc_list_divider_material = 2131230879;
			
			public const int abc_list_divider_mtrl_alpha = 2131230880;
			
			public const int abc_list_focused_holo = 2131230881;
			
			public const int abc_list_longpressed_holo = 2131230882;
			
			public const int abc_list_pressed_holo_dark = 2131230883;
			
			public const int abc_list_pressed_holo_light = 2131230884;
			
			public const int abc_list_selector_background_transition_holo_dark = 2131230885;
			
			public const int abc_list_selector_background_transition_holo_light = 2131230886;
			
			public const int abc_list_selector_disabled_holo_dark = 2131230887;
			
			public const int abc_list_selector_disabled_holo_light = 2131230888;
			
			public const int abc_list_selector_holo_dark = 2131230889;
			
			public const int abc_list_selector_holo_light = 2131230890;
			
			public const int abc_menu_hardkey_panel_mtrl_mult = 2131230891;
			
			public const int abc_popup_background_mtrl_mult = 2131230892;
			
			public const int abc_ratingbar_indicator_material = 2131230893;
			
			public const int abc_ratingbar_material = 2131230894;
			
			public const int abc_ratingbar_small_material = 2131230895;
			
			public const int abc_scrubber_control_off_mtrl_alpha = 2131230896;
			
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2131230897;
			
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2131230898;
			
			public const int abc_scrubber_primary_mtrl_alpha = 2131230899;
			
			public const int abc_scrubber_track_mtrl_alpha = 2131230900;
			
			public const int abc_seekbar_thumb_material = 2131230901;
			
			public const int abc_seekbar_tick_mark_material = 2131230902;
			
			public const int abc_seekbar_track_material = 2131230903;
			
			public const int abc_spinner_mtrl_am_alpha = 2131230904;
			
			public const int abc_spinner_textfield_background_material = 2131230905;
			
			public const int abc_switch_thumb_material = 2131230906;
			
			public const int abc_switch_track_mtrl_alpha = 2131230907;
			
			public const int abc_tab_indicator_material = 2131230908;
			
			public const int abc_tab_indicator_mtrl_alpha = 2131230909;
			
			public const int abc_textfield_activated_mtrl_alpha = 2131230917;
			
			public const int abc_textfield_default_mtrl_alpha = 2131230918;
			
			public const int abc_textfield_search_activated_mtrl_alpha = 2131230919;
			
			public const int abc_textfield_search_default_mtrl_alpha = 2131230920;
			
			public const int abc_textfield_search_material = 2131230921;
			
			public const int abc_text_cursor_material = 2131230910;
			
			public const int abc_text_select_handle_left_mtrl_dark = 2131230911;
			
			public const int abc_text_select_handle_left_mtrl_light = 2131230912;
			
			public const int abc_text_select_handle_middle_mtrl_dark = 2131230913;
			
			public const int abc_text_select_handle_middle_mtrl_light = 2131230914;
			
			public const int abc_text_select_handle_right_mtrl_dark = 2131230915;
			
			public const int abc_text_select_handle_right_mtrl_light = 2131230916;
			
			public const int abc_vector_test = 2131230922;
			
			public const int addnote_icon = 2131230923;
			
			public const int addphoto_icon = 2131230924;
			
			public const int angryemoji = 2131230925;
			
			public const int appicon = 2131230926;
			
			public const int avd_hide_password = 2131230927;
			
			public const int avd_show_password = 2131230928;
			
			public const int backspace = 2131230929;
			
			public const int bg_circle = 2131230930;
			
			public const int bg_circle_green = 2131230931;
			
			public const int bg_circle_red = 2131230932;
			
			public const int bg_circle_tran = 2131230933;
			
			public const int btn_checkbox_checked_mtrl = 2131230934;
			
			public const int btn_checkbox_checked_to_unchecked_mtrl_animation = 2131230935;
			
			public const int btn_checkbox_unchecked_mtrl = 2131230936;
			
			public const int btn_checkbox_unchecked_to_checked_mtrl_animation = 2131230937;
			
			public const int btn_radio_off_mtrl = 2131230938;
			
			public const int btn_radio_off_to_on_mtrl_animation = 2131230939;
			
			public const int btn_radio_on_mtrl = 2131230940;
			
			public const int btn_radio_on_to_off_mtrl_animation = 2131230941;
			
			public const int camera_icon = 2131230942;
			
			public const int crazyemoji = 2131230943;
			
			public const int cryingemoji = 2131230944;
			
			public const int dategradient = 2131230945;
			
			public const int delete_icon = 2131230946;
			
			public const int design_bottom_navigation_item_background = 2131230947;
			
			public const int design_fab_background = 2131230948;
			
			public const int design_ic_visibility = 2131230949;
			
			public const int design_ic_visibility_off = 2131230950;
			
			public const int design_password_eye = 2131230951;
			
			public const int design_snackbar_background = 2131230952;
			
			public const int diarysmall = 2131230953;
			
			public const int down = 2131230954;
			
			public const int down_arrow = 2131230955;
			
			public const int edit_icon = 2131230956;
			
			public const int fingerprintscan = 2131230959;
			
			public const int fingerprint_dialog_error_to_fp = 2131230957;
			
			public const int fingerprint_dialog_fp_to_error = 2131230958;
			
			public const int gradient = 2131231025;
			
			public const int gradienttoolbar = 2131230960;
			
			public const int gradient_color = 2131231026;
			
			public const int happyemoji = 2131230961;
			
			public const int icon_1 = 2131231029;
			
			public const int ic_arrow_down_24dp = 2131230962;
			
			public const int ic_calendar_black_24dp = 2131230963;
			
			public const int ic_check_bold_24dp = 2131230964;
			
			public const int ic_clear_black_24dp = 2131230965;
			
			public const int ic_edit_black_24dp = 2131230966;
			
			public const int ic_hideGalleryH = 2131231027;
			
			public const int ic_hidgallery_v = 2131231028;
			
			public const int ic_keyboard_arrow_left_black_24dp = 2131230967;
			
			public const int ic_keyboard_arrow_right_black_24dp = 2131230968;
			
			public const int ic_menu_arrow_down_black_24dp = 2131230969;
			
			public const int ic_menu_arrow_up_black_24dp = 2131230970;
			
			public const int ic_mtrl_checked_circle = 2131230971;
			
			public const int ic_mtrl_chip_checked_black = 2131230972;
			
			public const int ic_mtrl_chip_checked_circle = 2131230973;
			
			public const int ic_mtrl_chip_close_circle = 2131230974;
			
			public const int image_icon = 2131230975;
			
			public const int imgborder = 2131230976;
			
			public const int info = 2131230977;
			
			public const int laughingemoji = 2131230978;
			
			public const int layout_selector_tran = 2131230979;
			
			public const int @lock = 2131230980;
			
			public const int lock_bg_white = 2131230981;
			
			public const int loginback = 2131230982;
			
			public const int logo = 2131230983;
			
			public const int loveemoji = 2131230984;
			
			public const int mtrl_dialog_background = 2131230985;
			
			public const int mtrl_dropdown_arrow = 2131230986;
			
			public const int mtrl_ic_arrow_drop_down = 2131230987;
			
			public const int mtrl_ic_arrow_drop_up = 2131230988;
			
			public const int mtrl_ic_cancel = 2131230989;
			
			public const int mtrl_ic_error = 2131230990;
			
			public const int mtrl_popupmenu_background = 2131230991;
			
			public const int mtrl_popupmenu_background_dark = 2131230992;
			
			public const int mtrl_tabs_default_indicator = 2131230993;
			
			public const int navigation_empty_icon = 2131230994;
			
			public const int normalemoji = 2131230995;
			
			public const int notification_action_background = 2131230996;
			
			public const int notification_bg = 2131230997;
			
			public const int notification_bg_low = 2131230998;
			
			public const int notification_bg_low_normal = 2131230999;
			
			public const int notification_bg_low_pressed = 2131231000;
			
			public const int notification_bg_normal = 2131231001;
			
			public const int notification_bg_normal_pressed = 2131231002;
			
			public const int notification_icon_background = 2131231003;
			
			public const int notification_template_icon_bg = 2131231004;
			
			public const int notification_template_icon_low_bg = 2131231005;
			
			public const int notification_tile_bg = 2131231006;
			
			public const int notify_panel_notification_icon_bg = 2131231007;
			
			public const int pics = 2131231008;
			
			public const int preference_list_divider_material = 2131231009;
			
			public const int roundedborder = 2131231010;
			
			public const int sademoji = 2131231011;
			
			public const int save_icon = 2131231012;
			
			public const int search = 2131231013;
			
			public const int search_icon = 2131231014;
			
			public const int settings = 2131231015;
			
			public const int settings_icon = 2131231016;
			
			public const int spinnerbackground = 2131231017;
			
			public const int surprisedemoji = 2131231018;
			
			public const int test_custom_background = 2131231019;
			
			public const int thinkingemoji = 2131231020;
			
			public const int tooltip_frame_dark = 2131231021;
			
			public const int tooltip_frame_light = 2131231022;
			
			public const int up = 2131231023;
			
			public const int up_arrow = 2131231024;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Font {
			
			public const int COMICI = 2131296256;
			
			public const int EBRIMA = 2131296257;
			
			public const int GABRIOLA = 2131296258;
			
			public const int LHANDW = 2131296259;
			
			static Font() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Font() {
			}
		}
		
		public class Id {
			
			public const int about = 2131361806;
			
			public const int accelerate = 2131361807;
			
			public const int accessibility_action_clickable_span = 2131361808;
			
			public const int accessibility_custom_action_0 = 2131361809;
			
			public const int accessibility_custom_action_1 = 2131361810;
			
			public const int accessibility_custom_action_10 = 2131361811;
			
			public const int accessibility_custom_action_11 = 2131361812;
			
			public const int accessibility_custom_action_12 = 2131361813;
			
			public const int accessibility_custom_action_13 = 2131361814;
			
			public const int accessibility_custom_action_14 = 2131361815;
			
			public const int accessibility_custom_action_15 = 2131361816;
			
			public const int accessibility_custom_action_16 = 2131361817;
			
			public const int accessibility_custom_action_17 = 2131361818;
			
			public const int accessibility_custom_action_18 = 2131361819;
			
			public const int accessibility_custom_action_19 = 2131361820;
			
			public const int accessibility_custom_action_2 = 2131361821;
			
			public const int accessibility_custom_action_20 = 2131361822;
			
			public const int accessibility_custom_action_21 = 2131361823;
			
			public const int accessibility_custom_action_22 = 2131361824;
			
			public const int accessibility_custom_action_23 = 2131361825;
			
			public const int accessibility_custom_action_24 = 2131361826;
			
			public const int accessibility_custom_action_25 = 2131361827;
			
			public const int accessibility_custom_action_26 = 2131361828;
			
			public const int accessibility_custom_action_27 = 2131361829;
			
			public const int accessibility_custom_action_28 = 2131361830;
			
			public const int accessibility_custom_action_29 = 2131361831;
			
			public const int accessibility_custom_action_3 = 2131361832;
			
			public const int accessibility_custom_action_30 = 2131361833;
			
			public const int accessibility_custom_action_31 = 2131361834;
			
			public const int accessibility_custom_action_4 = 2131361835;
			
			public const int accessibility_custom_action_5 = 2131361836;
			
			public const int accessibility_custom_action_6 = 2131361837;
			
			public const int accessibility_custom_action_7 = 2131361838;
			
			public const int accessibility_custom_action_8 = 2131361839;
			
			public const int accessibility_custom_action_9 = 2131361840;
			
			public const int actions = 2131361860;
			
			public const int action_bar = 2131361841;
			
			public const int action_bar_activity_content = 2131361842;
			
			public const int action_bar_container = 2131361843;
			
			public const int action_bar_root = 2131361844;
			
			public const int action_bar_spinner = 2131361845;
			
			public const int action_bar_subtitle = 2131361846;
			
			public const int action_bar_title = 2131361847;
			
			public const int action_container = 2131361848;
			
			public const int action_context_bar = 2131361849;
			
			public const int action_divider = 2131361850;
			
			public const int action_image = 2131361851;
			
			public const int action_menu_divider = 2131361852;
			
			public const int action_menu_presenter = 2131361853;
			
			public const int action_mode_bar = 2131361854;
			
			public const int action_mode_bar_stub = 2131361855;
			
			public const int action_mode_close_button = 2131361856;
			
			public const int action_save = 2131361857;
			
			public const int action_search = 2131361858;
			
			public const int action_text = 2131361859;
			
			public const int activity_chooser_view_content = 2131361861;
			
			public const int @add = 2131361862;
			
			public const int addactivitytoolbar = 2131361863;
			
			public const int addbtn = 2131362259;
			
			public const int addButton = 2131362256;
			
			public const int addcameraimages = 2131361864;
			
			public const int added_image = 2131361865;
			
			public const int added_imagedeleteb = 2131361867;
			
			public const int added_image_card = 2131361866;
			
			public const int addentry = 2131361868;
			
			public const int addgalleryimages = 2131361869;
			
			public const int addimages = 2131361870;
			
			public const int add_activity_recyclerview_gallery = 2131362257;
			
			public const int add_recyclerview_image_holder = 2131362258;
			
			public const int alertTitle = 2131361871;
			
			public const int aligned = 2131361872;
			
			public const int all = 2131361873;
			
			public const int ALT = 2131361792;
			
			public const int always = 2131361874;
			
			public const int animateToEnd = 2131361875;
			
			public const int animateToStart = 2131361876;
			
			public const int appBarLayout = 2131361877;
			
			public const int asConfigured = 2131361878;
			
			public const int @async = 2131361879;
			
			public const int auto = 2131361880;
			
			public const int autoComplete = 2131361881;
			
			public const int autoCompleteToEnd = 2131361882;
			
			public const int autoCompleteToStart = 2131361883;
			
			public const int backup = 2131362260;
			
			public const int barrier = 2131361884;
			
			public const int baseline = 2131361885;
			
			public const int beginOnFirstDraw = 2131361886;
			
			public const int beginning = 2131361887;
			
			public const int blocking = 2131361888;
			
			public const int bottom = 2131361889;
			
			public const int bottomAppBar = 2131361890;
			
			public const int BOTTOM_END = 2131361793;
			
			public const int BOTTOM_START = 2131361794;
			
			public const int bounce = 2131361891;
			
			public const int browser_actions_header_text = 2131361892;
			
			public const int browser_actions_menu_item_icon = 2131361893;
			
			public const int browser_actions_menu_item_text = 2131361894;
			
			public const int browser_actions_menu_items = 2131361895;
			
			public const int browser_actions_menu_view = 2131361896;
			
			public const int btnHideGallery = 2131362261;
			
			public const int btn_deleteimage = 2131362262;
			
			public const int btn_detailpicturesrc = 2131362263;
			
			public const int btn_export = 2131362264;
			
			public const int btn_toolbar_details = 2131362265;
			
			public const int buttonPanel = 2131361897;
			
			public const int cache_measures = 2131361898;
			
			public const int camerafab = 2131362266;
			
			public const int cameraview = 2131361899;
			
			public const int cancel_button = 2131361900;
			
			public const int capture_b = 2131361901;
			
			public const int center = 2131361902;
			
			public const int center_horizontal = 2131361903;
			
			public const int center_vertical = 2131361904;
			
			public const int chain = 2131361905;
			
			public const int chains = 2131361906;
			
			public const int check_passcode = 2131361907;
			
			public const int checkbox = 2131361908;
			
			public const int @checked = 2131361909;
			
			public const int chip = 2131361910;
			
			public const int chip_group = 2131361911;
			
			public const int chronometer = 2131361912;
			
			public const int clear_text = 2131361913;
			
			public const int clip_horizontal = 2131361914;
			
			public const int clip_vertical = 2131361915;
			
			public const int collapseActionView = 2131361916;
			
			public const int collectionindicator = 2131361917;
			
			public const int collection_icon = 2131362267;
			
			public const int confirm_button = 2131361918;
			
			public const int container = 2131361919;
			
			public const int content = 2131361920;
			
			public const int contentPanel = 2131361921;
			
			public const int coordinator = 2131361922;
			
			public const int cos = 2131361923;
			
			public const int CTRL = 2131361795;
			
			public const int cursor = 2131361924;
			
			public const int custom = 2131361925;
			
			public const int customPanel = 2131361926;
			
			public const int cut = 2131361927;
			
			public const int date = 2131362268;
			
			public const int date_picker_actions = 2131361928;
			
			public const int decelerate = 2131361929;
			
			public const int decelerateAndComplete = 2131361930;
			
			public const int decor_content_parent = 2131361931;
			
			public const int default_activity_button = 2131361932;
			
			public const int delete = 2131362269;
			
			public const int deleteentry = 2131362270;
			
			public const int delete_button = 2131361933;
			
			public const int delete_entry = 2131361934;
			
			public const int deltaRelative = 2131361935;
			
			public const int dependency_ordering = 2131361936;
			
			public const int design_bottom_sheet = 2131361937;
			
			public const int design_menu_item_action_area = 2131361938;
			
			public const int design_menu_item_action_area_stub = 2131361939;
			
			public const int design_menu_item_text = 2131361940;
			
			public const int design_navigation_view = 2131361941;
			
			public const int detailEntryImg = 2131362271;
			
			public const int details_image = 2131362273;
			
			public const int details_toolbar = 2131361942;
			
			public const int detailTitle = 2131362272;
			
			public const int dialog_button = 2131361943;
			
			public const int dimensions = 2131361944;
			
			public const int direct = 2131361945;
			
			public const int disableHome = 2131361946;
			
			public const int disablePostScroll = 2131361947;
			
			public const int disableScroll = 2131361948;
			
			public const int dragDown = 2131361949;
			
			public const int dragEnd = 2131361950;
			
			public const int dragLeft = 2131361951;
			
			public const int dragRight = 2131361952;
			
			public const int dragStart = 2131361953;
			
			public const int dragUp = 2131361954;
			
			public const int dropdown_menu = 2131361955;
			
			public const int easeIn = 2131361956;
			
			public const int easeInOut = 2131361957;
			
			public const int easeOut = 2131361958;
			
			public const int edit = 2131362274;
			
			public const int editentry = 2131362275;
			
			public const int edit_button = 2131361959;
			
			public const int edit_entry = 2131361960;
			
			public const int edit_query = 2131361961;
			
			public const int emojicon = 2131362276;
			
			public const int emojiimg = 2131361962;
			
			public const int emojiimgview = 2131361963;
			
			public const int emojiname = 2131361964;
			
			public const int end = 2131361965;
			
			public const int enterAlways = 2131361966;
			
			public const int enterAlwaysCollapsed = 2131361967;
			
			public const int entriesrecyclerview = 2131361968;
			
			public const int entry_container = 2131361969;
			
			public const int entry_datetxt = 2131361970;
			
			public const int entry_emojiicon = 2131361971;
			
			public const int entry_note = 2131362277;
			
			public const int entry_notetxt = 2131361972;
			
			public const int entry_scrollview = 2131361973;
			
			public const int entry_titletxt = 2131361974;
			
			public const int entrydatetxt = 2131361975;
			
			public const int entrynotetxt = 2131361976;
			
			public const int entryphoto = 2131361977;
			
			public const int entrytitletxt = 2131361978;
			
			public const int etnote = 2131362278;
			
			public const int exitUntilCollapsed = 2131361979;
			
			public const int expand_activities_button = 2131361980;
			
			public const int expanded_menu = 2131361981;
			
			public const int export_button = 2131361982;
			
			public const int fade = 2131361983;
			
			public const int fill = 2131361984;
			
			public const int fill_horizontal = 2131361985;
			
			public const int fill_vertical = 2131361986;
			
			public const int filled = 2131361987;
			
			public const int filter_chip = 2131361988;
			
			public const int fingerprint_description = 2131361989;
			
			public const int fingerprint_error = 2131361990;
			
			public const int fingerprint_icon = 2131361991;
			
			public const int fingerprint_subtitle = 2131361992;
			
			public const int fingerscanb = 2131361993;
			
			public const int finger_scan = 2131362279;
			
			public const int fitToContents = 2131361994;
			
			public const int @fixed = 2131361995;
			
			public const int flip = 2131361996;
			
			public const int forever = 2131361997;
			
			public const int fragment_container_view_tag = 2131361998;
			
			public const int FUNCTION = 2131361796;
			
			public const int galleryfab = 2131362280;
			
			public const int gallerylayout = 2131362000;
			
			public const int galleryrecyclerview = 2131362001;
			
			public const int gallery_rc = 2131361999;
			
			public const int ghost_view = 2131362002;
			
			public const int ghost_view_holder = 2131362003;
			
			public const int glide_custom_view_target_tag = 2131362004;
			
			public const int gone = 2131362005;
			
			public const int graph = 2131362006;
			
			public const int graph_wrap = 2131362007;
			
			public const int group_divider = 2131362008;
			
			public const int grouping = 2131362009;
			
			public const int groups = 2131362010;
			
			public const int hide_pics = 2131362011;
			
			public const int hideable = 2131362012;
			
			public const int home = 2131362013;
			
			public const int homeAsUp = 2131362014;
			
			public const int honorRequest = 2131362015;
			
			public const int icon = 2131362016;
			
			public const int icon_frame = 2131362017;
			
			public const int icon_group = 2131362018;
			
			public const int ifRoom = 2131362019;
			
			public const int ignore = 2131362020;
			
			public const int ignoreRequest = 2131362021;
			
			public const int image = 2131362022;
			
			public const int imageView = 2131362023;
			
			public const int image_view_emoji = 2131362281;
			
			public const int img_gallery = 2131362282;
			
			public const int img_holder = 2131362024;
			
			public const int info = 2131362025;
			
			public const int inputedittxtlayout = 2131362026;
			
			public const int invisible = 2131362027;
			
			public const int italic = 2131362028;
			
			public const int item_touch_helper_previous_elevation = 2131362029;
			
			public const int iv_lock = 2131362030;
			
			public const int iv_ok = 2131362031;
			
			public const int jumpToEnd = 2131362032;
			
			public const int jumpToStart = 2131362033;
			
			public const int labeled = 2131362034;
			
			public const int largeLabel = 2131362035;
			
			public const int layout = 2131362036;
			
			public const int layout_psd = 2131362037;
			
			public const int left = 2131362038;
			
			public const int line1 = 2131362039;
			
			public const int line3 = 2131362040;
			
			public const int linear = 2131362041;
			
			public const int linearLayout = 2131362042;
			
			public const int linearLayout2 = 2131362043;
			
			public const int listMode = 2131362044;
			
			public const int list_item = 2131362045;
			
			public const int ln = 2131362283;
			
			public const int login_pass = 2131362284;
			
			public const int masked = 2131362046;
			
			public const int materialCardView = 2131362047;
			
			public const int materialCardView2 = 2131362048;
			
			public const int message = 2131362049;
			
			public const int META = 2131361797;
			
			public const int middle = 2131362050;
			
			public const int mini = 2131362051;
			
			public const int month_grid = 2131362052;
			
			public const int month_navigation_bar = 2131362053;
			
			public const int month_navigation_fragment_toggle = 2131362054;
			
			public const int month_navigation_next = 2131362055;
			
			public const int month_navigation_previous = 2131362056;
			
			public const int month_title = 2131362057;
			
			public const int moodselection = 2131362058;
			
			public const int mood_selection = 2131362285;
			
			public const int motion_base = 2131362059;
			
			public const int mtrl_calendar_day_selector_frame = 2131362060;
			
			public const int mtrl_calendar_days_of_week = 2131362061;
			
			public const int mtrl_calendar_frame = 2131362062;
			
			public const int mtrl_calendar_main_pane = 2131362063;
			
			public const int mtrl_calendar_months = 2131362064;
			
			public const int mtrl_calendar_selection_frame = 2131362065;
			
			public const int mtrl_calendar_text_input_frame = 2131362066;
			
			public const int mtrl_calendar_year_selector_frame = 2131362067;
			
			public const int mtrl_card_checked_layer_id = 2131362068;
			
			public const int mtrl_child_content_container = 2131362069;
			
			public const int mtrl_internal_children_alpha_tag = 2131362070;
			
			public const int mtrl_picker_fullscreen = 2131362071;
			
			public const int mtrl_picker_header = 2131362072;
			
			public const int mtrl_picker_header_selection_text = 2131362073;
			
			public const int mtrl_picker_header_title_and_selection = 2131362074;
			
			public const int mtrl_picker_header_toggle = 2131362075;
			
			public const int mtrl_picker_text_input_date = 2131362076;
			
			public const int mtrl_picker_text_input_range_end = 2131362077;
			
			public const int mtrl_picker_text_input_range_start = 2131362078;
			
			public const int mtrl_picker_title_text = 2131362079;
			
			public const int multiply = 2131362080;
			
			public const int navigation_header_container = 2131362081;
			
			public const int never = 2131362082;
			
			public const int none = 2131362084;
			
			public const int normal = 2131362085;
			
			public const int noScroll = 2131362083;
			
			public const int note = 2131362286;
			
			public const int notification_background = 2131362086;
			
			public const int notification_main_column = 2131362087;
			
			public const int notification_main_column_container = 2131362088;
			
			public const int NO_DEBUG = 2131361798;
			
			public const int number0 = 2131362089;
			
			public const int number1 = 2131362090;
			
			public const int number2 = 2131362091;
			
			public const int number3 = 2131362092;
			
			public const int number4 = 2131362093;
			
			public const int number5 = 2131362094;
			
			public const int number6 = 2131362095;
			
			public const int number7 = 2131362096;
			
			public const int number8 = 2131362097;
			
			public const int number9 = 2131362098;
			
			public const int numberB = 2131362099;
			
			public const int numberOK = 2131362100;
			
			public const int off = 2131362101;
			
			public const int on = 2131362102;
			
			public const int outline = 2131362103;
			
			public const int packed = 2131362104;
			
			public const int parallax = 2131362105;
			
			public const int parent = 2131362106;
			
			public const int parentPanel = 2131362107;
			
			public const int parentRelative = 2131362108;
			
			public const int parent_matrix = 2131362109;
			
			public const int password_input = 2131362110;
			
			public const int password_toggle = 2131362111;
			
			public const int path = 2131362112;
			
			public const int pathRelative = 2131362113;
			
			public const int peekHeight = 2131362114;
			
			public const int percent = 2131362115;
			
			public const int picture = 2131362287;
			
			public const int picviewer_toolbar = 2131362116;
			
			public const int picviewerback = 2131362117;
			
			public const int picviewerimgholder = 2131362118;
			
			public const int pin = 2131362119;
			
			public const int position = 2131362120;
			
			public const int postLayout = 2131362121;
			
			public const int preferences = 2131362122;
			
			public const int progress_circular = 2131362123;
			
			public const int progress_horizontal = 2131362124;
			
			public const int radio = 2131362125;
			
			public const int ratio = 2131362126;
			
			public const int rectangles = 2131362127;
			
			public const int recyclerview = 2131362288;
			
			public const int recycler_view = 2131362128;
			
			public const int reverseSawtooth = 2131362129;
			
			public const int right = 2131362130;
			
			public const int right_icon = 2131362131;
			
			public const int right_side = 2131362132;
			
			public const int rounded = 2131362133;
			
			public const int save = 2131362134;
			
			public const int save_non_transition_alpha = 2131362135;
			
			public const int save_overlay_view = 2131362136;
			
			public const int sawtooth = 2131362137;
			
			public const int scale = 2131362138;
			
			public const int screen = 2131362139;
			
			public const int scroll = 2131362140;
			
			public const int scrollIndicatorDown = 2131362141;
			
			public const int scrollIndicatorUp = 2131362142;
			
			public const int scrollView = 2131362143;
			
			public const int scrollable = 2131362144;
			
			public const int search_badge = 2131362145;
			
			public const int search_bar = 2131362146;
			
			public const int search_button = 2131362147;
			
			public const int search_close_btn = 2131362148;
			
			public const int search_edit_frame = 2131362149;
			
			public const int search_field = 2131362289;
			
			public const int search_go_btn = 2131362150;
			
			public const int search_mag_icon = 2131362151;
			
			public const int search_menu = 2131362152;
			
			public const int search_plate = 2131362153;
			
			public const int search_src_text = 2131362154;
			
			public const int search_voice_btn = 2131362155;
			
			public const int searchbutton = 2131362156;
			
			public const int searchview = 2131362157;
			
			public const int seekbar = 2131362158;
			
			public const int seekbar_value = 2131362159;
			
			public const int select_dialog_listview = 2131362160;
			
			public const int selected = 2131362161;
			
			public const int settings = 2131362290;
			
			public const int set_passcode = 2131362162;
			
			public const int settings_container = 2131362163;
			
			public const int settings_menu = 2131362164;
			
			public const int shortcut = 2131362165;
			
			public const int showCustom = 2131362166;
			
			public const int showHome = 2131362167;
			
			public const int showTitle = 2131362168;
			
			public const int SHIFT = 2131361799;
			
			public const int SHOW_ALL = 2131361800;
			
			public const int SHOW_PATH = 2131361801;
			
			public const int SHOW_PROGRESS = 2131361802;
			
			public const int sin = 2131362169;
			
			public const int skipCollapsed = 2131362170;
			
			public const int slide = 2131362171;
			
			public const int smallLabel = 2131362172;
			
			public const int snackbar_action = 2131362173;
			
			public const int snackbar_text = 2131362174;
			
			public const int snap = 2131362175;
			
			public const int snapMargins = 2131362176;
			
			public const int spacer = 2131362177;
			
			public const int spinner = 2131362178;
			
			public const int spline = 2131362179;
			
			public const int split_action_bar = 2131362180;
			
			public const int spread = 2131362181;
			
			public const int spread_inside = 2131362182;
			
			public const int square = 2131362183;
			
			public const int src_atop = 2131362184;
			
			public const int src_in = 2131362185;
			
			public const int src_over = 2131362186;
			
			public const int standard = 2131362187;
			
			public const int start = 2131362188;
			
			public const int startHorizontal = 2131362189;
			
			public const int startVertical = 2131362190;
			
			public const int staticLayout = 2131362191;
			
			public const int staticPostLayout = 2131362192;
			
			public const int stop = 2131362193;
			
			public const int stretch = 2131362194;
			
			public const int submenuarrow = 2131362195;
			
			public const int submit_area = 2131362196;
			
			public const int switchWidget = 2131362197;
			
			public const int SYM = 2131361803;
			
			public const int tabMode = 2131362198;
			
			public const int tag_accessibility_actions = 2131362199;
			
			public const int tag_accessibility_clickable_spans = 2131362200;
			
			public const int tag_accessibility_heading = 2131362201;
			
			public const int tag_accessibility_pane_title = 2131362202;
			
			public const int tag_screen_reader_focusable = 2131362203;
			
			public const int tag_transition_group = 2131362204;
			
			public const int tag_unhandled_key_event_manager = 2131362205;
			
			public const int tag_unhandled_key_listeners = 2131362206;
			
			public const int test = 2131362207;
			
			public const int test_checkbox_android_button_tint = 2131362208;
			
			public const int test_checkbox_app_button_tint = 2131362209;
			
			public const int text = 2131362210;
			
			public const int text2 = 2131362211;
			
			public const int textEnd = 2131362212;
			
			public const int textInputLayout = 2131362213;
			
			public const int textInputLayout2 = 2131362214;
			
			public const int textSpacerNoButtons = 2131362215;
			
			public const int textSpacerNoTitle = 2131362216;
			
			public const int textStart = 2131362217;
			
			public const int textView = 2131362218;
			
			public const int text_input_end_icon = 2131362219;
			
			public const int text_input_start_icon = 2131362220;
			
			public const int textinput_counter = 2131362221;
			
			public const int textinput_error = 2131362222;
			
			public const int textinput_helper_text = 2131362223;
			
			public const int text_view_emoji = 2131362291;
			
			public const int time = 2131362224;
			
			public const int tip = 2131362225;
			
			public const int TipText = 2131362255;
			
			public const int title = 2131362226;
			
			public const int titleDividerNoCustom = 2131362227;
			
			public const int title_of_entry = 2131362292;
			
			public const int title_template = 2131362228;
			
			public const int toggle = 2131362229;
			
			public const int toolbar = 2131362293;
			
			public const int top = 2131362230;
			
			public const int topAppBar = 2131362231;
			
			public const int topPanel = 2131362232;
			
			public const int TOP_END = 2131361804;
			
			public const int TOP_START = 2131361805;
			
			public const int touch_outside = 2131362233;
			
			public const int transitionToEnd = 2131362234;
			
			public const int transitionToStart = 2131362235;
			
			public const int transition_current_scene = 2131362236;
			
			public const int transition_layout_save = 2131362237;
			
			public const int transition_position = 2131362238;
			
			public const int transition_scene_layoutid_cache = 2131362239;
			
			public const int transition_transform = 2131362240;
			
			public const int triangle = 2131362241;
			
			public const int tv_EntryDate = 2131362294;
			
			public const int tv_input_tip = 2131362242;
			
			public const int @unchecked = 2131362243;
			
			public const int uniform = 2131362244;
			
			public const int unlabeled = 2131362245;
			
			public const int up = 2131362246;
			
			public const int useLogo = 2131362247;
			
			public const int view_offset_helper = 2131362248;
			
			public const int view_tree_saved_state_registry_owner = 2131362249;
			
			public const int visible = 2131362250;
			
			public const int visible_removing_fragment_view_tag = 2131362251;
			
			public const int withText = 2131362252;
			
			public const int wrap = 2131362253;
			
			public const int wrap_content = 2131362254;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Layout {
			
			public const int activity_add = 2131558401;
			
			public const int activity_detailscreen = 2131558402;
			
			public const int activity_login = 2131558403;
			
			public const int activity_main = 2131558404;
			
			public const int add_recyclerview = 2131558405;
			
			public const int emoji_spinner_item = 2131558406;
			
			public const int entry_list_layout = 2131558407;
			
			public const int entry_list_layout2 = 2131558408;
			
			public const int entry_list_layout3 = 2131558409;
			
			public const int ImageLayout = 2131558400;
			
			public const int picture_window = 2131558410;
			
			public const int rvgallery = 2131558411;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			public const int add_entry = 2131623936;
			
			public const int main_menu = 2131623937;
			
			public const int options_layout = 2131623938;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class String {
			
			public const int app_name = 2131755008;
			
			public const int entry_saved = 2131755009;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Xml {
			
			public const int file_paths = 2131886080;
			
			public const int pref_settings = 2131886081;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
