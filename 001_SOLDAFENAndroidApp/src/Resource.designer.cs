#pragma warning disable 1591

namespace SOLDAFEN.AndroidApp {
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
			global::SQLite.Net.Platform.XamarinAndroid.Resource.String.ApplicationName = global::SOLDAFEN.AndroidApp.Resource.String.ApplicationName;
			global::SQLite.Net.Platform.XamarinAndroid.Resource.String.Hello = global::SOLDAFEN.AndroidApp.Resource.String.Hello;
			global::ZXing.Mobile.Resource.Id.contentFrame = global::SOLDAFEN.AndroidApp.Resource.Id.contentFrame;
			global::ZXing.Mobile.Resource.Layout.zxingscanneractivitylayout = global::SOLDAFEN.AndroidApp.Resource.Layout.zxingscanneractivitylayout;
			global::ZXing.Mobile.Resource.Layout.zxingscannerfragmentlayout = global::SOLDAFEN.AndroidApp.Resource.Layout.zxingscannerfragmentlayout;
		}
		
		public class Animation {
			
			public const int abc_fade_in = 2130968576;
			
			public const int abc_fade_out = 2130968577;
			
			public const int abc_grow_fade_in_from_bottom = 2130968578;
			
			public const int abc_popup_enter = 2130968579;
			
			public const int abc_popup_exit = 2130968580;
			
			public const int abc_shrink_fade_out_from_bottom = 2130968581;
			
			public const int abc_slide_in_bottom = 2130968582;
			
			public const int abc_slide_in_top = 2130968583;
			
			public const int abc_slide_out_bottom = 2130968584;
			
			public const int abc_slide_out_top = 2130968585;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public class Array {
			
			public const int helpScreenItems = 2131492866;
			
			public const int legalScreenItems = 2131492865;
			
			public const int setupLanguage = 2131492864;
			
			public const int LanguageSet = 2131492867;
			
			public const int LegalGroupNames = 2131492868;
			
			public const int helpGroupNames = 2131492869;
			
			public const int helpscreenItems = 2131492870;
			
			public const int sLegalTableData = 2131492871;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		public class Attribute {
			
			public const int actionBarDivider = 2130772027;
			
			public const int actionBarItemBackground = 2130772028;
			
			public const int actionBarPopupTheme = 2130772021;
			
			public const int actionBarSize = 2130772026;
			
			public const int actionBarSplitStyle = 2130772023;
			
			public const int actionBarStyle = 2130772022;
			
			public const int actionBarTabBarStyle = 2130772017;
			
			public const int actionBarTabStyle = 2130772016;
			
			public const int actionBarTabTextStyle = 2130772018;
			
			public const int actionBarTheme = 2130772024;
			
			public const int actionBarWidgetTheme = 2130772025;
			
			public const int actionButtonStyle = 2130772053;
			
			public const int actionDropDownStyle = 2130772049;
			
			public const int actionLayout = 2130772131;
			
			public const int actionMenuTextAppearance = 2130772029;
			
			public const int actionMenuTextColor = 2130772030;
			
			public const int actionModeBackground = 2130772033;
			
			public const int actionModeCloseButtonStyle = 2130772032;
			
			public const int actionModeCloseDrawable = 2130772035;
			
			public const int actionModeCopyDrawable = 2130772037;
			
			public const int actionModeCutDrawable = 2130772036;
			
			public const int actionModeFindDrawable = 2130772041;
			
			public const int actionModePasteDrawable = 2130772038;
			
			public const int actionModePopupWindowStyle = 2130772043;
			
			public const int actionModeSelectAllDrawable = 2130772039;
			
			public const int actionModeShareDrawable = 2130772040;
			
			public const int actionModeSplitBackground = 2130772034;
			
			public const int actionModeStyle = 2130772031;
			
			public const int actionModeWebSearchDrawable = 2130772042;
			
			public const int actionOverflowButtonStyle = 2130772019;
			
			public const int actionOverflowMenuStyle = 2130772020;
			
			public const int actionProviderClass = 2130772133;
			
			public const int actionViewClass = 2130772132;
			
			public const int activityChooserViewStyle = 2130772061;
			
			public const int alertDialogButtonGroupStyle = 2130772096;
			
			public const int alertDialogCenterButtons = 2130772097;
			
			public const int alertDialogStyle = 2130772095;
			
			public const int alertDialogTheme = 2130772098;
			
			public const int allowStacking = 2130772116;
			
			public const int arrowHeadLength = 2130772123;
			
			public const int arrowShaftLength = 2130772124;
			
			public const int autoCompleteTextViewStyle = 2130772103;
			
			public const int background = 2130771980;
			
			public const int backgroundSplit = 2130771982;
			
			public const int backgroundStacked = 2130771981;
			
			public const int backgroundTint = 2130772175;
			
			public const int backgroundTintMode = 2130772176;
			
			public const int barLength = 2130772125;
			
			public const int borderlessButtonStyle = 2130772058;
			
			public const int buttonBarButtonStyle = 2130772055;
			
			public const int buttonBarNegativeButtonStyle = 2130772101;
			
			public const int buttonBarNeutralButtonStyle = 2130772102;
			
			public const int buttonBarPositiveButtonStyle = 2130772100;
			
			public const int buttonBarStyle = 2130772054;
			
			public const int buttonPanelSideLayout = 2130771999;
			
			public const int buttonStyle = 2130772104;
			
			public const int buttonStyleSmall = 2130772105;
			
			public const int buttonTint = 2130772117;
			
			public const int buttonTintMode = 2130772118;
			
			public const int checkboxStyle = 2130772106;
			
			public const int checkedTextViewStyle = 2130772107;
			
			public const int closeIcon = 2130772141;
			
			public const int closeItemLayout = 2130771996;
			
			public const int collapseContentDescription = 2130772166;
			
			public const int collapseIcon = 2130772165;
			
			public const int color = 2130772119;
			
			public const int colorAccent = 2130772088;
			
			public const int colorButtonNormal = 2130772092;
			
			public const int colorControlActivated = 2130772090;
			
			public const int colorControlHighlight = 2130772091;
			
			public const int colorControlNormal = 2130772089;
			
			public const int colorPrimary = 2130772086;
			
			public const int colorPrimaryDark = 2130772087;
			
			public const int colorSwitchThumbNormal = 2130772093;
			
			public const int commitIcon = 2130772146;
			
			public const int contentInsetEnd = 2130771991;
			
			public const int contentInsetLeft = 2130771992;
			
			public const int contentInsetRight = 2130771993;
			
			public const int contentInsetStart = 2130771990;
			
			public const int controlBackground = 2130772094;
			
			public const int customNavigationLayout = 2130771983;
			
			public const int defaultQueryHint = 2130772140;
			
			public const int dialogPreferredPadding = 2130772047;
			
			public const int dialogTheme = 2130772046;
			
			public const int displayOptions = 2130771973;
			
			public const int divider = 2130771979;
			
			public const int dividerHorizontal = 2130772060;
			
			public const int dividerPadding = 2130772129;
			
			public const int dividerVertical = 2130772059;
			
			public const int drawableSize = 2130772121;
			
			public const int drawerArrowStyle = 2130771968;
			
			public const int dropDownListViewStyle = 2130772078;
			
			public const int dropdownListPreferredItemHeight = 2130772050;
			
			public const int editTextBackground = 2130772067;
			
			public const int editTextColor = 2130772066;
			
			public const int editTextStyle = 2130772108;
			
			public const int elevation = 2130771994;
			
			public const int expandActivityOverflowButtonDrawable = 2130771998;
			
			public const int gapBetweenBars = 2130772122;
			
			public const int goIcon = 2130772142;
			
			public const int height = 2130771969;
			
			public const int hideOnContentScroll = 2130771989;
			
			public const int homeAsUpIndicator = 2130772052;
			
			public const int homeLayout = 2130771984;
			
			public const int icon = 2130771977;
			
			public const int iconifiedByDefault = 2130772138;
			
			public const int imageButtonStyle = 2130772068;
			
			public const int indeterminateProgressStyle = 2130771986;
			
			public const int initialActivityCount = 2130771997;
			
			public const int isLightTheme = 2130771970;
			
			public const int itemPadding = 2130771988;
			
			public const int layout = 2130772137;
			
			public const int listChoiceBackgroundIndicator = 2130772085;
			
			public const int listDividerAlertDialog = 2130772048;
			
			public const int listItemLayout = 2130772003;
			
			public const int listLayout = 2130772000;
			
			public const int listPopupWindowStyle = 2130772079;
			
			public const int listPreferredItemHeight = 2130772073;
			
			public const int listPreferredItemHeightLarge = 2130772075;
			
			public const int listPreferredItemHeightSmall = 2130772074;
			
			public const int listPreferredItemPaddingLeft = 2130772076;
			
			public const int listPreferredItemPaddingRight = 2130772077;
			
			public const int logo = 2130771978;
			
			public const int logoDescription = 2130772169;
			
			public const int maxButtonHeight = 2130772164;
			
			public const int measureWithLargestChild = 2130772127;
			
			public const int multiChoiceItemLayout = 2130772001;
			
			public const int navigationContentDescription = 2130772168;
			
			public const int navigationIcon = 2130772167;
			
			public const int navigationMode = 2130771972;
			
			public const int overlapAnchor = 2130772135;
			
			public const int paddingEnd = 2130772173;
			
			public const int paddingStart = 2130772172;
			
			public const int panelBackground = 2130772082;
			
			public const int panelMenuListTheme = 2130772084;
			
			public const int panelMenuListWidth = 2130772083;
			
			public const int popupMenuStyle = 2130772064;
			
			public const int popupTheme = 2130771995;
			
			public const int popupWindowStyle = 2130772065;
			
			public const int preserveIconSpacing = 2130772134;
			
			public const int progressBarPadding = 2130771987;
			
			public const int progressBarStyle = 2130771985;
			
			public const int queryBackground = 2130772148;
			
			public const int queryHint = 2130772139;
			
			public const int radioButtonStyle = 2130772109;
			
			public const int ratingBarStyle = 2130772110;
			
			public const int ratingBarStyleIndicator = 2130772111;
			
			public const int ratingBarStyleSmall = 2130772112;
			
			public const int searchHintIcon = 2130772144;
			
			public const int searchIcon = 2130772143;
			
			public const int searchViewStyle = 2130772072;
			
			public const int seekBarStyle = 2130772113;
			
			public const int selectableItemBackground = 2130772056;
			
			public const int selectableItemBackgroundBorderless = 2130772057;
			
			public const int showAsAction = 2130772130;
			
			public const int showDividers = 2130772128;
			
			public const int showText = 2130772156;
			
			public const int singleChoiceItemLayout = 2130772002;
			
			public const int spinBars = 2130772120;
			
			public const int spinnerDropDownItemStyle = 2130772051;
			
			public const int spinnerStyle = 2130772114;
			
			public const int splitTrack = 2130772155;
			
			public const int srcCompat = 2130772004;
			
			public const int state_above_anchor = 2130772136;
			
			public const int submitBackground = 2130772149;
			
			public const int subtitle = 2130771974;
			
			public const int subtitleTextAppearance = 2130772158;
			
			public const int subtitleTextColor = 2130772171;
			
			public const int subtitleTextStyle = 2130771976;
			
			public const int suggestionRowLayout = 2130772147;
			
			public const int switchMinWidth = 2130772153;
			
			public const int switchPadding = 2130772154;
			
			public const int switchStyle = 2130772115;
			
			public const int switchTextAppearance = 2130772152;
			
			public const int textAllCaps = 2130772005;
			
			public const int textAppearanceLargePopupMenu = 2130772044;
			
			public const int textAppearanceListItem = 2130772080;
			
			public const int textAppearanceListItemSmall = 2130772081;
			
			public const int textAppearanceSearchResultSubtitle = 2130772070;
			
			public const int textAppearanceSearchResultTitle = 2130772069;
			
			public const int textAppearanceSmallPopupMenu = 2130772045;
			
			public const int textColorAlertDialogListItem = 2130772099;
			
			public const int textColorSearchUrl = 2130772071;
			
			public const int theme = 2130772174;
			
			public const int theme_dependent_image = 2130772177;
			
			public const int thickness = 2130772126;
			
			public const int thumbTextPadding = 2130772151;
			
			public const int title = 2130771971;
			
			public const int titleMarginBottom = 2130772163;
			
			public const int titleMarginEnd = 2130772161;
			
			public const int titleMarginStart = 2130772160;
			
			public const int titleMarginTop = 2130772162;
			
			public const int titleMargins = 2130772159;
			
			public const int titleTextAppearance = 2130772157;
			
			public const int titleTextColor = 2130772170;
			
			public const int titleTextStyle = 2130771975;
			
			public const int toolbarNavigationButtonStyle = 2130772063;
			
			public const int toolbarStyle = 2130772062;
			
			public const int track = 2130772150;
			
			public const int voiceIcon = 2130772145;
			
			public const int windowActionBar = 2130772006;
			
			public const int windowActionBarOverlay = 2130772008;
			
			public const int windowActionModeOverlay = 2130772009;
			
			public const int windowFixedHeightMajor = 2130772013;
			
			public const int windowFixedHeightMinor = 2130772011;
			
			public const int windowFixedWidthMajor = 2130772010;
			
			public const int windowFixedWidthMinor = 2130772012;
			
			public const int windowMinWidthMajor = 2130772014;
			
			public const int windowMinWidthMinor = 2130772015;
			
			public const int windowNoTitle = 2130772007;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Boolean {
			
			public const int abc_action_bar_embed_tabs = 2131099651;
			
			public const int abc_action_bar_embed_tabs_pre_jb = 2131099649;
			
			public const int abc_action_bar_expanded_action_views_exclusive = 2131099652;
			
			public const int abc_allow_stacked_button_bar = 2131099648;
			
			public const int abc_config_actionMenuItemAllCaps = 2131099653;
			
			public const int abc_config_allowActionMenuItemTextWithIcon = 2131099650;
			
			public const int abc_config_closeDialogWhenTouchOutside = 2131099654;
			
			public const int abc_config_showMenuShortcutsWhenKeyboardPresent = 2131099655;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		public class Color {
			
			public const int abc_background_cache_hint_selector_material_dark = 2131361877;
			
			public const int abc_background_cache_hint_selector_material_light = 2131361878;
			
			public const int abc_color_highlight_material = 2131361879;
			
			public const int abc_input_method_navigation_guard = 2131361792;
			
			public const int abc_primary_text_disable_only_material_dark = 2131361880;
			
			public const int abc_primary_text_disable_only_material_light = 2131361881;
			
			public const int abc_primary_text_material_dark = 2131361882;
			
			public const int abc_primary_text_material_light = 2131361883;
			
			public const int abc_search_url_text = 2131361884;
			
			public const int abc_search_url_text_normal = 2131361793;
			
			public const int abc_search_url_text_pressed = 2131361794;
			
			public const int abc_search_url_text_selected = 2131361795;
			
			public const int abc_secondary_text_material_dark = 2131361885;
			
			public const int abc_secondary_text_material_light = 2131361886;
			
			public const int accent_material_dark = 2131361796;
			
			public const int accent_material_light = 2131361797;
			
			public const int background_floating_material_dark = 2131361798;
			
			public const int background_floating_material_light = 2131361799;
			
			public const int background_material_dark = 2131361800;
			
			public const int background_material_light = 2131361801;
			
			public const int black = 2131361853;
			
			public const int bright_foreground_disabled_material_dark = 2131361802;
			
			public const int bright_foreground_disabled_material_light = 2131361803;
			
			public const int bright_foreground_inverse_material_dark = 2131361804;
			
			public const int bright_foreground_inverse_material_light = 2131361805;
			
			public const int bright_foreground_material_dark = 2131361806;
			
			public const int bright_foreground_material_light = 2131361807;
			
			public const int button_material_dark = 2131361808;
			
			public const int button_material_light = 2131361809;
			
			public const int color_alert_background = 2131361874;
			
			public const int color_alert_seperator = 2131361876;
			
			public const int color_alert_text = 2131361875;
			
			public const int color_background = 2131361865;
			
			public const int color_background2 = 2131361866;
			
			public const int color_background3 = 2131361867;
			
			public const int color_border = 2131361870;
			
			public const int color_button = 2131361856;
			
			public const int color_button_border = 2131361869;
			
			public const int color_content = 2131361862;
			
			public const int color_functional_background = 2131361854;
			
			public const int color_header = 2131361868;
			
			public const int color_highlight = 2131361859;
			
			public const int color_label = 2131361855;
			
			public const int color_listItem = 2131361857;
			
			public const int color_list_border = 2131361863;
			
			public const int color_sb_text = 2131361864;
			
			public const int color_separator = 2131361850;
			
			public const int color_spatial_controller_highlight = 2131361860;
			
			public const int color_title = 2131361858;
			
			public const int color_touchfeedback = 2131361861;
			
			public const int color_widget_bg = 2131361872;
			
			public const int color_widget_separator = 2131361871;
			
			public const int color_widget_title = 2131361873;
			
			public const int dim_foreground_disabled_material_dark = 2131361810;
			
			public const int dim_foreground_disabled_material_light = 2131361811;
			
			public const int dim_foreground_material_dark = 2131361812;
			
			public const int dim_foreground_material_light = 2131361813;
			
			public const int foreground_material_dark = 2131361814;
			
			public const int foreground_material_light = 2131361815;
			
			public const int highlighted_text_material_dark = 2131361816;
			
			public const int highlighted_text_material_light = 2131361817;
			
			public const int hint_foreground_material_dark = 2131361818;
			
			public const int hint_foreground_material_light = 2131361819;
			
			public const int material_blue_grey_800 = 2131361820;
			
			public const int material_blue_grey_900 = 2131361821;
			
			public const int material_blue_grey_950 = 2131361822;
			
			public const int material_deep_teal_200 = 2131361823;
			
			public const int material_deep_teal_500 = 2131361824;
			
			public const int material_grey_100 = 2131361825;
			
			public const int material_grey_300 = 2131361826;
			
			public const int material_grey_50 = 2131361827;
			
			public const int material_grey_600 = 2131361828;
			
			public const int material_grey_800 = 2131361829;
			
			public const int material_grey_850 = 2131361830;
			
			public const int material_grey_900 = 2131361831;
			
			public const int primary_dark_material_dark = 2131361832;
			
			public const int primary_dark_material_light = 2131361833;
			
			public const int primary_material_dark = 2131361834;
			
			public const int primary_material_light = 2131361835;
			
			public const int primary_text_default_material_dark = 2131361836;
			
			public const int primary_text_default_material_light = 2131361837;
			
			public const int primary_text_disabled_material_dark = 2131361838;
			
			public const int primary_text_disabled_material_light = 2131361839;
			
			public const int program_select_bg = 2131361851;
			
			public const int ripple_material_dark = 2131361840;
			
			public const int ripple_material_light = 2131361841;
			
			public const int secondary_text_default_material_dark = 2131361842;
			
			public const int secondary_text_default_material_light = 2131361843;
			
			public const int secondary_text_disabled_material_dark = 2131361844;
			
			public const int secondary_text_disabled_material_light = 2131361845;
			
			public const int switch_thumb_disabled_material_dark = 2131361846;
			
			public const int switch_thumb_disabled_material_light = 2131361847;
			
			public const int switch_thumb_material_dark = 2131361887;
			
			public const int switch_thumb_material_light = 2131361888;
			
			public const int switch_thumb_normal_material_dark = 2131361848;
			
			public const int switch_thumb_normal_material_light = 2131361849;
			
			public const int white = 2131361852;
			
			public const int actionbar_color = 2131361889;
			
			public const int blue_text = 2131361890;
			
			public const int colorPrimary = 2131361891;
			
			public const int rcGreyColor = 2131361892;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			public const int HelpScreensPadding = 2131165269;
			
			public const int SRSScreenPaddingTop = 2131165277;
			
			public const int SetupScreenPaddingTop = 2131165270;
			
			public const int SpatialButton_AutoHeight = 2131165322;
			
			public const int SpatialButton_AutoWidth = 2131165323;
			
			public const int SpatialButton_BottomHeight = 2131165328;
			
			public const int SpatialButton_BottomWidth = 2131165329;
			
			public const int SpatialButton_CenterHeight = 2131165320;
			
			public const int SpatialButton_CenterWidth = 2131165321;
			
			public const int SpatialButton_LeftHeight = 2131165324;
			
			public const int SpatialButton_LeftWidth = 2131165325;
			
			public const int SpatialButton_RightHeight = 2131165326;
			
			public const int SpatialButton_RightWidth = 2131165327;
			
			public const int SpatialButton_TopHeight = 2131165318;
			
			public const int SpatialButton_TopWidth = 2131165319;
			
			public const int Spatialbutton_PaddingBottom = 2131165314;
			
			public const int Spatialbutton_PaddingLeft = 2131165315;
			
			public const int Spatialbutton_PaddingRight = 2131165316;
			
			public const int Spatialbutton_groupPaddingTop = 2131165317;
			
			public const int WebContentPadding = 2131165267;
			
			public const int WebContentPaddingTop = 2131165268;
			
			public const int abc_action_bar_content_inset_material = 2131165197;
			
			public const int abc_action_bar_default_height_material = 2131165185;
			
			public const int abc_action_bar_default_padding_end_material = 2131165198;
			
			public const int abc_action_bar_default_padding_start_material = 2131165199;
			
			public const int abc_action_bar_icon_vertical_padding_material = 2131165201;
			
			public const int abc_action_bar_overflow_padding_end_material = 2131165202;
			
			public const int abc_action_bar_overflow_padding_start_material = 2131165203;
			
			public const int abc_action_bar_progress_bar_size = 2131165186;
			
			public const int abc_action_bar_stacked_max_height = 2131165204;
			
			public const int abc_action_bar_stacked_tab_max_width = 2131165205;
			
			public const int abc_action_bar_subtitle_bottom_margin_material = 2131165206;
			
			public const int abc_action_bar_subtitle_top_margin_material = 2131165207;
			
			public const int abc_action_button_min_height_material = 2131165208;
			
			public const int abc_action_button_min_width_material = 2131165209;
			
			public const int abc_action_button_min_width_overflow_material = 2131165210;
			
			public const int abc_alert_dialog_button_bar_height = 2131165184;
			
			public const int abc_button_inset_horizontal_material = 2131165211;
			
			public const int abc_button_inset_vertical_material = 2131165212;
			
			public const int abc_button_padding_horizontal_material = 2131165213;
			
			public const int abc_button_padding_vertical_material = 2131165214;
			
			public const int abc_config_prefDialogWidth = 2131165189;
			
			public const int abc_control_corner_material = 2131165215;
			
			public const int abc_control_inset_material = 2131165216;
			
			public const int abc_control_padding_material = 2131165217;
			
			public const int abc_dialog_fixed_height_major = 2131165190;
			
			public const int abc_dialog_fixed_height_minor = 2131165191;
			
			public const int abc_dialog_fixed_width_major = 2131165192;
			
			public const int abc_dialog_fixed_width_minor = 2131165193;
			
			public const int abc_dialog_list_padding_vertical_material = 2131165218;
			
			public const int abc_dialog_min_width_major = 2131165194;
			
			public const int abc_dialog_min_width_minor = 2131165195;
			
			public const int abc_dialog_padding_material = 2131165219;
			
			public const int abc_dialog_padding_top_material = 2131165220;
			
			public const int abc_disabled_alpha_material_dark = 2131165221;
			
			public const int abc_disabled_alpha_material_light = 2131165222;
			
			public const int abc_dropdownitem_icon_width = 2131165223;
			
			public const int abc_dropdownitem_text_padding_left = 2131165224;
			
			public const int abc_dropdownitem_text_padding_right = 2131165225;
			
			public const int abc_edit_text_inset_bottom_material = 2131165226;
			
			public const int abc_edit_text_inset_horizontal_material = 2131165227;
			
			public const int abc_edit_text_inset_top_material = 2131165228;
			
			public const int abc_floating_window_z = 2131165229;
			
			public const int abc_list_item_padding_horizontal_material = 2131165230;
			
			public const int abc_panel_menu_list_width = 2131165231;
			
			public const int abc_search_view_preferred_width = 2131165232;
			
			public const int abc_search_view_text_min_width = 2131165196;
			
			public const int abc_seekbar_track_background_height_material = 2131165233;
			
			public const int abc_seekbar_track_progress_height_material = 2131165234;
			
			public const int abc_select_dialog_padding_start_material = 2131165235;
			
			public const int abc_switch_padding = 2131165200;
			
			public const int abc_text_size_body_1_material = 2131165236;
			
			public const int abc_text_size_body_2_material = 2131165237;
			
			public const int abc_text_size_button_material = 2131165238;
			
			public const int abc_text_size_caption_material = 2131165239;
			
			public const int abc_text_size_display_1_material = 2131165240;
			
			public const int abc_text_size_display_2_material = 2131165241;
			
			public const int abc_text_size_display_3_material = 2131165242;
			
			public const int abc_text_size_display_4_material = 2131165243;
			
			public const int abc_text_size_headline_material = 2131165244;
			
			public const int abc_text_size_large_material = 2131165245;
			
			public const int abc_text_size_medium_material = 2131165246;
			
			public const int abc_text_size_menu_material = 2131165247;
			
			public const int abc_text_size_small_material = 2131165248;
			
			public const int abc_text_size_subhead_material = 2131165249;
			
			public const int abc_text_size_subtitle_material_toolbar = 2131165187;
			
			public const int abc_text_size_title_material = 2131165250;
			
			public const int abc_text_size_title_material_toolbar = 2131165188;
			
			public const int alertVolumeSliderIconHeight = 2131165289;
			
			public const int alertVolumeSliderIconWidth = 2131165290;
			
			public const int bottomMenuIconHeight = 2131165291;
			
			public const int bottomMenuIconWidth = 2131165292;
			
			public const int buttonHeight = 2131165278;
			
			public const int checkIconHeight = 2131165281;
			
			public const int checkIconWidth = 2131165282;
			
			public const int chooselayout_textbox = 2131165308;
			
			public const int disabled_alpha_material_dark = 2131165251;
			
			public const int disabled_alpha_material_light = 2131165252;
			
			public const int highlight_alpha_material_colored = 2131165253;
			
			public const int highlight_alpha_material_dark = 2131165254;
			
			public const int highlight_alpha_material_light = 2131165255;
			
			public const int homeScreenProgramSelectIconHeight = 2131165293;
			
			public const int homeScreenProgramSelectIconWidth = 2131165294;
			
			public const int homeScreenSeekbarPaddingLeft = 2131165359;
			
			public const int homeScreenSeekbarPaddingRight = 2131165360;
			
			public const int home_paddingBottom = 2131165260;
			
			public const int home_paddingLeft = 2131165261;
			
			public const int home_paddingRight = 2131165262;
			
			public const int home_paddingTop = 2131165259;
			
			public const int image_dimension = 2131165374;
			
			public const int intellilookicon_height = 2131165330;
			
			public const int intellilookicon_width = 2131165331;
			
			public const int largeImageHeight = 2131165365;
			
			public const int largeImageWidth = 2131165366;
			
			public const int listViewHeight = 2131165361;
			
			public const int marginTop_box = 2131165304;
			
			public const int marginTop_box_setup02 = 2131165305;
			
			public const int marginTop_small = 2131165306;
			
			public const int margin_small = 2131165372;
			
			public const int mediumImageHeight = 2131165283;
			
			public const int mediumImageWidth = 2131165284;
			
			public const int minitek_setup = 2131165302;
			
			public const int minitek_smallsize = 2131165307;
			
			public const int more_paddingBottom = 2131165274;
			
			public const int more_paddingBottom2 = 2131165276;
			
			public const int more_paddingLeft = 2131165271;
			
			public const int more_paddingRight = 2131165272;
			
			public const int more_paddingTop = 2131165273;
			
			public const int more_paddingTop2 = 2131165275;
			
			public const int notification_large_icon_height = 2131165256;
			
			public const int notification_large_icon_width = 2131165257;
			
			public const int notification_subtext_size = 2131165258;
			
			public const int paddingLeft = 2131165355;
			
			public const int paddingRight = 2131165356;
			
			public const int padding_large = 2131165373;
			
			public const int padding_normal = 2131165371;
			
			public const int pageHeaderHeight = 2131165362;
			
			public const int programSelectIconHeight = 2131165295;
			
			public const int programSelectIconWidth = 2131165296;
			
			public const int seekBarMaxHeight = 2131165353;
			
			public const int seekBarMinHeight = 2131165352;
			
			public const int setup2_box = 2131165303;
			
			public const int setupScreensPadding = 2131165266;
			
			public const int smallImageHeight = 2131165363;
			
			public const int smallImageWidth = 2131165364;
			
			public const int soundBalancePadding = 2131165263;
			
			public const int soundBalancePaddingLeft = 2131165357;
			
			public const int soundBalancePaddingRight = 2131165358;
			
			public const int soundSettings_marginBottm = 2131165370;
			
			public const int soundSettings_marginTop = 2131165369;
			
			public const int soundSettings_paddingBottom = 2131165368;
			
			public const int soundSettings_paddingTop = 2131165367;
			
			public const int spaceBetweenUpAndHome = 2131165264;
			
			public const int spaceBetweenUpAndTitle = 2131165265;
			
			public const int spatialController_padding = 2131165333;
			
			public const int spatial_controllers_corner_radius = 2131165334;
			
			public const int spatial_text_width = 2131165332;
			
			public const int spatialbutton_PaddingTop = 2131165313;
			
			public const int textSize_TiplistItem = 2131165338;
			
			public const int textSize_alertText = 2131165350;
			
			public const int textSize_alertTitle = 2131165349;
			
			public const int textSize_button = 2131165336;
			
			public const int textSize_buttonBoldInPx = 2131165346;
			
			public const int textSize_buttonInPx = 2131165345;
			
			public const int textSize_buttonLarge = 2131165343;
			
			public const int textSize_buttonMedium = 2131165342;
			
			public const int textSize_buttonSmall = 2131165341;
			
			public const int textSize_footer = 2131165311;
			
			public const int textSize_header = 2131165312;
			
			public const int textSize_label = 2131165335;
			
			public const int textSize_labelInPx = 2131165344;
			
			public const int textSize_listItem = 2131165337;
			
			public const int textSize_listItemInPx = 2131165347;
			
			public const int textSize_sb_value = 2131165339;
			
			public const int textSize_title = 2131165340;
			
			public const int textSize_titleInPx = 2131165348;
			
			public const int textbox_setup = 2131165301;
			
			public const int textsize_headline = 2131165309;
			
			public const int textsize_normal = 2131165310;
			
			public const int textsize_setup = 2131165300;
			
			public const int textsize_widget_title = 2131165299;
			
			public const int thumbOffsetValue = 2131165354;
			
			public const int tinitusSliderIconHeight = 2131165285;
			
			public const int tinitusSliderIconWidth = 2131165286;
			
			public const int toggleButtonText = 2131165351;
			
			public const int volumeSliderIconHeight = 2131165287;
			
			public const int volumeSliderIconWidth = 2131165288;
			
			public const int widgetButtonHeight = 2131165297;
			
			public const int widgetButtonWidth = 2131165298;
			
			public const int widgetVolumeBarHeight = 2131165279;
			
			public const int widgetVolumeBarWidth = 2131165280;
			
			public const int action_bar_padding_left_right = 2131165375;
			
			public const int action_bar_top_padding_left_right = 2131165376;
			
			public const int corporateImgSize = 2131165377;
			
			public const int customMargin = 2131165378;
			
			public const int font_size_button = 2131165379;
			
			public const int font_size_button_bold = 2131165380;
			
			public const int font_size_label = 2131165381;
			
			public const int font_size_list_item = 2131165382;
			
			public const int font_size_title = 2131165383;
			
			public const int gilroy_regular_topangle = 2131165384;
			
			public const int paddingNormal = 2131165385;
			
			public const int paddingSmall = 2131165386;
			
			public const int simpleMarginExtraSmall = 2131165387;
			
			public const int simpleTextSizeLarge = 2131165388;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			public const int abc_ab_share_pack_mtrl_alpha = 2130837504;
			
			public const int abc_action_bar_item_background_material = 2130837505;
			
			public const int abc_btn_borderless_material = 2130837506;
			
			public const int abc_btn_check_material = 2130837507;
			
			public const int abc_btn_check_to_on_mtrl_000 = 2130837508;
			
			public const int abc_btn_check_to_on_mtrl_015 = 2130837509;
			
			public const int abc_btn_colored_material = 2130837510;
			
			public const int abc_btn_default_mtrl_shape = 2130837511;
			
			public const int abc_btn_radio_material = 2130837512;
			
			public const int abc_btn_radio_to_on_mtrl_000 = 2130837513;
			
			public const int abc_btn_radio_to_on_mtrl_015 = 2130837514;
			
			public const int abc_btn_rating_star_off_mtrl_alpha = 2130837515;
			
			public const int abc_btn_rating_star_on_mtrl_alpha = 2130837516;
			
			public const int abc_btn_switch_to_on_mtrl_00001 = 2130837517;
			
			public const int abc_btn_switch_to_on_mtrl_00012 = 2130837518;
			
			public const int abc_cab_background_internal_bg = 2130837519;
			
			public const int abc_cab_background_top_material = 2130837520;
			
			public const int abc_cab_background_top_mtrl_alpha = 2130837521;
			
			public const int abc_control_background_material = 2130837522;
			
			public const int abc_dialog_material_background_dark = 2130837523;
			
			public const int abc_dialog_material_background_light = 2130837524;
			
			public const int abc_edit_text_material = 2130837525;
			
			public const int abc_ic_ab_back_mtrl_am_alpha = 2130837526;
			
			public const int abc_ic_clear_mtrl_alpha = 2130837527;
			
			public const int abc_ic_commit_search_api_mtrl_alpha = 2130837528;
			
			public const int abc_ic_go_search_api_mtrl_alpha = 2130837529;
			
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837530;
			
			public const int abc_ic_menu_cut_mtrl_alpha = 2130837531;
			
			public const int abc_ic_menu_moreoverflow_mtrl_alpha = 2130837532;
			
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837533;
			
			public const int abc_ic_menu_selectall_mtrl_alpha = 2130837534;
			
			public const int abc_ic_menu_share_mtrl_alpha = 2130837535;
			
			public const int abc_ic_search_api_mtrl_alpha = 2130837536;
			
			public const int abc_ic_star_black_16dp = 2130837537;
			
			public const int abc_ic_star_black_36dp = 2130837538;
			
			public const int abc_ic_star_half_black_16dp = 2130837539;
			
			public const int abc_ic_star_half_black_36dp = 2130837540;
			
			public const int abc_ic_voice_search_api_mtrl_alpha = 2130837541;
			
			public const int abc_item_background_holo_dark = 2130837542;
			
			public const int abc_item_background_holo_light = 2130837543;
			
			public const int abc_list_divider_mtrl_alpha = 2130837544;
			
			public const int abc_list_focused_holo = 2130837545;
			
			public const int abc_list_longpressed_holo = 2130837546;
			
			public const int abc_list_pressed_holo_dark = 2130837547;
			
			public const int abc_list_pressed_holo_light = 2130837548;
			
			public const int abc_list_selector_background_transition_holo_dark = 2130837549;
			
			public const int abc_list_selector_background_transition_holo_light = 2130837550;
			
			public const int abc_list_selector_disabled_holo_dark = 2130837551;
			
			public const int abc_list_selector_disabled_holo_light = 2130837552;
			
			public const int abc_list_selector_holo_dark = 2130837553;
			
			public const int abc_list_selector_holo_light = 2130837554;
			
			public const int abc_menu_hardkey_panel_mtrl_mult = 2130837555;
			
			public const int abc_popup_background_mtrl_mult = 2130837556;
			
			public const int abc_ratingbar_full_material = 2130837557;
			
			public const int abc_ratingbar_indicator_material = 2130837558;
			
			public const int abc_ratingbar_small_material = 2130837559;
			
			public const int abc_scrubber_control_off_mtrl_alpha = 2130837560;
			
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2130837561;
			
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2130837562;
			
			public const int abc_scrubber_primary_mtrl_alpha = 2130837563;
			
			public const int abc_scrubber_track_mtrl_alpha = 2130837564;
			
			public const int abc_seekbar_thumb_material = 2130837565;
			
			public const int abc_seekbar_track_material = 2130837566;
			
			public const int abc_spinner_mtrl_am_alpha = 2130837567;
			
			public const int abc_spinner_textfield_background_material = 2130837568;
			
			public const int abc_switch_thumb_material = 2130837569;
			
			public const int abc_switch_track_mtrl_alpha = 2130837570;
			
			public const int abc_tab_indicator_material = 2130837571;
			
			public const int abc_tab_indicator_mtrl_alpha = 2130837572;
			
			public const int abc_text_cursor_material = 2130837573;
			
			public const int abc_textfield_activated_mtrl_alpha = 2130837574;
			
			public const int abc_textfield_default_mtrl_alpha = 2130837575;
			
			public const int abc_textfield_search_activated_mtrl_alpha = 2130837576;
			
			public const int abc_textfield_search_default_mtrl_alpha = 2130837577;
			
			public const int abc_textfield_search_material = 2130837578;
			
			public const int alertButton = 2130837579;
			
			public const int Appicon = 2130837580;
			
			public const int apptheme_scrubber_control_disabled_holo = 2130837581;
			
			public const int apptheme_scrubber_control_disabled_holo_inverse = 2130837582;
			
			public const int apptheme_scrubber_control_focused_holo = 2130837583;
			
			public const int apptheme_scrubber_control_focused_holo_inverse = 2130837584;
			
			public const int apptheme_scrubber_control_normal_holo = 2130837585;
			
			public const int apptheme_scrubber_control_normal_holo_inverse = 2130837586;
			
			public const int apptheme_scrubber_control_pressed_holo = 2130837587;
			
			public const int apptheme_scrubber_control_pressed_holo_inverse = 2130837588;
			
			public const int apptheme_scrubber_control_selector_holo_light = 2130837589;
			
			public const int apptheme_scrubber_control_selector_holo_light_inverse = 2130837590;
			
			public const int apptheme_scrubber_primary_holo = 2130837591;
			
			public const int apptheme_scrubber_primary_holo_inverse = 2130837592;
			
			public const int apptheme_scrubber_progress_horizontal_holo_light = 2130837593;
			
			public const int apptheme_scrubber_progress_horizontal_holo_light_inverse = 2130837594;
			
			public const int apptheme_scrubber_secondary_holo = 2130837595;
			
			public const int apptheme_scrubber_secondary_holo_inverse = 2130837596;
			
			public const int apptheme_scrubber_track_holo_light = 2130837597;
			
			public const int apptheme_scrubber_track_holo_light_inverse = 2130837598;
			
			public const int apptheme_switch_bg_disabled_holo_light = 2130837599;
			
			public const int apptheme_switch_bg_focused_holo_light = 2130837600;
			
			public const int apptheme_switch_bg_holo_light = 2130837601;
			
			public const int apptheme_switch_inner_holo_light = 2130837602;
			
			public const int apptheme_switch_thumb_activated_holo_light = 2130837603;
			
			public const int apptheme_switch_thumb_disabled_holo_light = 2130837604;
			
			public const int apptheme_switch_thumb_holo_light = 2130837605;
			
			public const int apptheme_switch_thumb_pressed_holo_light = 2130837606;
			
			public const int apptheme_switch_track_holo_light = 2130837607;
			
			public const int black_cursor = 2130837608;
			
			public const int blockSeparator = 2130837609;
			
			public const int ce_logo = 2130837610;
			
			public const int contentSelector = 2130837611;
			
			public const int control_button = 2130837612;
			
			public const int control_buttongrid_leftmost = 2130837613;
			
			public const int control_buttongrid_rightmost = 2130837614;
			
			public const int SOLDAFEN_02_a = 2130837615;
			
			public const int SOLDAFEN_02_b = 2130837616;
			
			public const int SOLDAFEN_04_a = 2130837617;
			
			public const int SOLDAFEN_04_b = 2130837618;
			
			public const int ic_action_accept = 2130837619;
			
			public const int ic_action_cancel = 2130837620;
			
			public const int ic_action_edit = 2130837621;
			
			public const int ic_action_new = 2130837622;
			
			public const int ic_action_previous_item = 2130837623;
			
			public const int IntelliLook_intelli_look_main_auto = 2130837624;
			
			public const int IntelliLook_intelli_look_main_back = 2130837625;
			
			public const int IntelliLook_intelli_look_main_front01 = 2130837626;
			
			public const int IntelliLook_intelli_look_main_front02 = 2130837627;
			
			public const int IntelliLook_intelli_look_main_front03 = 2130837628;
			
			public const int IntelliLook_intelli_look_main_front04 = 2130837629;
			
			public const int IntelliLook_intelli_look_main_front05 = 2130837630;
			
			public const int IntelliLook_intelli_look_main_front06 = 2130837631;
			
			public const int IntelliLook_intelli_look_main_front07 = 2130837632;
			
			public const int IntelliLook_intelli_look_main_front08 = 2130837633;
			
			public const int IntelliLook_intelli_look_main_front09 = 2130837634;
			
			public const int IntelliLook_intelli_look_main_front10 = 2130837635;
			
			public const int IntelliLook_intelli_look_main_front11 = 2130837636;
			
			public const int IntelliLook_intelli_look_main_left = 2130837637;
			
			public const int IntelliLook_intelli_look_main_off = 2130837638;
			
			public const int IntelliLook_intelli_look_main_right = 2130837639;
			
			public const int IntelliLook_intellizoom_slider_in = 2130837640;
			
			public const int IntelliLook_intellizoom_slider_out = 2130837641;
			
			public const int lineSeparator = 2130837642;
			
			public const int listBorder = 2130837643;
			
			public const int listSelector = 2130837644;
			
			public const int listSelectorFocused = 2130837645;
			
			public const int listSelectorPressed = 2130837646;
			
			public const int Main_button_arrow = 2130837647;
			
			public const int Main_button_back = 2130837648;
			
			public const int Main_intelliLook_indicator_back = 2130837649;
			
			public const int Main_intelliLook_indicator_front01 = 2130837650;
			
			public const int Main_intelliLook_indicator_front02 = 2130837651;
			
			public const int Main_intelliLook_indicator_front03 = 2130837652;
			
			public const int Main_intelliLook_indicator_front04 = 2130837653;
			
			public const int Main_intelliLook_indicator_front05 = 2130837654;
			
			public const int Main_intelliLook_indicator_front06 = 2130837655;
			
			public const int Main_intelliLook_indicator_front07 = 2130837656;
			
			public const int Main_intelliLook_indicator_front08 = 2130837657;
			
			public const int Main_intelliLook_indicator_front09 = 2130837658;
			
			public const int Main_intelliLook_indicator_front10 = 2130837659;
			
			public const int Main_intelliLook_indicator_front11 = 2130837660;
			
			public const int Main_intelliLook_indicator_left = 2130837661;
			
			public const int Main_intelliLook_indicator_right = 2130837662;
			
			public const int Main_LowerBar_battery000 = 2130837663;
			
			public const int Main_LowerBar_battery010 = 2130837664;
			
			public const int Main_LowerBar_battery020 = 2130837665;
			
			public const int Main_LowerBar_connection_lost = 2130837666;
			
			public const int Main_LowerBar_demo_mode = 2130837667;
			
			public const int Main_LowerBar_more = 2130837668;
			
			public const int Main_LowerBar_more_feedback = 2130837669;
			
			public const int Main_LowerBar_mute = 2130837670;
			
			public const int Main_LowerBar_mute_active = 2130837671;
			
			public const int Main_LowerBar_mute_feedback = 2130837672;
			
			public const int Main_program_audio_input = 2130837673;
			
			public const int Main_program_crossphone = 2130837674;
			
			public const int Main_program_dereverberation = 2130837675;
			
			public const int Main_program_fm_receiver = 2130837676;
			
			public const int Main_program_homelistening = 2130837677;
			
			public const int Main_program_induction = 2130837678;
			
			public const int Main_program_line_in = 2130837679;
			
			public const int Main_program_livelistening = 2130837680;
			
			public const int Main_program_makingmusic = 2130837681;
			
			public const int Main_program_music = 2130837682;
			
			public const int Main_program_noisy = 2130837683;
			
			public const int Main_program_outdoor = 2130837684;
			
			public const int Main_program_phone_accoustic = 2130837685;
			
			public const int Main_program_phone_bluetooth = 2130837686;
			
			public const int Main_program_phone_tek_transmitter = 2130837687;
			
			public const int Main_program_privacy = 2130837688;
			
			public const int Main_program_streaming_audio = 2130837689;
			
			public const int Main_program_stroll = 2130837690;
			
			public const int Main_program_tek_transmitter = 2130837691;
			
			public const int Main_program_telecoil = 2130837692;
			
			public const int Main_program_tinnitus = 2130837693;
			
			public const int Main_program_tv = 2130837694;
			
			public const int Main_program_universal = 2130837695;
			
			public const int Main_program_universal_ = 2130837696;
			
			public const int Main_programm_stroll = 2130837697;
			
			public const int Main_Slider_Handle = 2130837698;
			
			public const int Main_Slider_slider_down = 2130837699;
			
			public const int Main_Slider_slider_handle = 2130837700;
			
			public const int Main_Slider_slider_track = 2130837701;
			
			public const int Main_Slider_slider_track_fill = 2130837702;
			
			public const int Main_Slider_slider_up = 2130837703;
			
			public const int Main_Slider_volume_down = 2130837704;
			
			public const int Main_Slider_volume_up = 2130837705;
			
			public const int More_Indicator_bass = 2130837706;
			
			public const int More_Indicator_battery000 = 2130837707;
			
			public const int More_Indicator_battery010 = 2130837708;
			
			public const int More_Indicator_battery020 = 2130837709;
			
			public const int More_Indicator_battery030 = 2130837710;
			
			public const int More_Indicator_battery040 = 2130837711;
			
			public const int More_Indicator_battery050 = 2130837712;
			
			public const int More_Indicator_battery060 = 2130837713;
			
			public const int More_Indicator_battery070 = 2130837714;
			
			public const int More_Indicator_battery080 = 2130837715;
			
			public const int More_Indicator_battery090 = 2130837716;
			
			public const int More_Indicator_battery100 = 2130837717;
			
			public const int More_Indicator_connection = 2130837718;
			
			public const int More_Indicator_connection_good = 2130837719;
			
			public const int More_Indicator_connection_lost = 2130837720;
			
			public const int More_Indicator_treble = 2130837721;
			
			public const int moreButtonSelector = 2130837722;
			
			public const int muteActiveButtonSelector = 2130837723;
			
			public const int muteButtonSelector = 2130837724;
			
			public const int navigation_accept = 2130837725;
			
			public const int notification_template_icon_bg = 2130837771;
			
			public const int Programmliste_Indicator_Intelli_look = 2130837726;
			
			public const int Programmliste_Indicator_intellilook = 2130837727;
			
			public const int Programmliste_Indicator_list_check = 2130837728;
			
			public const int Programmliste_program_list_audio_input = 2130837729;
			
			public const int Programmliste_program_list_crossphone = 2130837730;
			
			public const int Programmliste_program_list_dereverberation = 2130837731;
			
			public const int Programmliste_program_list_fm_receiver = 2130837732;
			
			public const int Programmliste_program_list_homelistening = 2130837733;
			
			public const int Programmliste_program_list_iFocus360 = 2130837734;
			
			public const int Programmliste_program_list_induction = 2130837735;
			
			public const int Programmliste_program_list_line_in = 2130837736;
			
			public const int Programmliste_program_list_livelistening = 2130837737;
			
			public const int Programmliste_program_list_makingmusic = 2130837738;
			
			public const int Programmliste_program_list_music = 2130837739;
			
			public const int Programmliste_program_list_noisy = 2130837740;
			
			public const int Programmliste_program_list_outdoor = 2130837741;
			
			public const int Programmliste_program_list_phone_accoustic = 2130837742;
			
			public const int Programmliste_program_list_phone_bluetooth = 2130837743;
			
			public const int Programmliste_program_list_privacy = 2130837744;
			
			public const int Programmliste_program_list_streaming_audio = 2130837745;
			
			public const int Programmliste_program_list_stroll = 2130837746;
			
			public const int Programmliste_program_list_tek_transmitter = 2130837747;
			
			public const int Programmliste_program_list_telecoil = 2130837748;
			
			public const int Programmliste_program_list_tinnitus = 2130837749;
			
			public const int Programmliste_program_list_tv = 2130837750;
			
			public const int Programmliste_program_list_universal = 2130837751;
			
			public const int programSelect = 2130837752;
			
			public const int programSelectFocused = 2130837753;
			
			public const int programSelectPressed = 2130837754;
			
			public const int QR_Code = 2130837755;
			
			public const int SmartRelay_Front_Angel_View = 2130837756;
			
			public const int SmartRelay_Front_View = 2130837757;
			
			public const int SmartRelay_Side_View = 2130837758;
			
			public const int SmartRelay_Side_View_Blue = 2130837759;
			
			public const int splash = 2130837760;
			
			public const int switch_bg_disabled_holo_light = 2130837761;
			
			public const int switch_bg_focused_holo_light = 2130837762;
			
			public const int switch_bg_holo_light = 2130837763;
			
			public const int switch_inner_holo_light = 2130837764;
			
			public const int switch_thumb_activated_holo_light = 2130837765;
			
			public const int switch_thumb_disabled_holo_light = 2130837766;
			
			public const int switch_thumb_holo_light = 2130837767;
			
			public const int switch_thumb_pressed_holo_light = 2130837768;
			
			public const int switch_track_holo_light = 2130837769;
			
			public const int white_button = 2130837770;
			
			public const int HisLine = 2130837772;
			
			public const int HomeFlagNotSelected = 2130837773;
			
			public const int MLXHis = 2130837774;
			
			public const int Telecoil = 2130837775;
			
			public const int accept = 2130837776;
			
			public const int add = 2130837777;
			
			public const int batterystatus_being_charged = 2130837778;
			
			public const int batterystatus_mediumbattery = 2130837779;
			
			public const int batterystatus_strongbattery = 2130837780;
			
			public const int button_mute = 2130837781;
			
			public const int button_mute_pressed = 2130837782;
			
			public const int cancel = 2130837783;
			
			public const int check_mark = 2130837784;
			
			public const int checkmark = 2130837785;
			
			public const int edit = 2130837786;
			
			public const int his_bluetooth_small = 2130837787;
			
			public const int ic_done = 2130837788;
			
			public const int ic_more_help = 2130837789;
			
			public const int ic_warning = 2130837790;
			
			public const int iz_slnf_front_mid_01 = 2130837791;
			
			public const int iz_slnf_front_mid_03 = 2130837792;
			
			public const int iz_slnf_front_mid_06 = 2130837793;
			
			public const int iz_slnf_front_mid_08 = 2130837794;
			
			public const int iz_slnf_front_mid_10 = 2130837795;
			
			public const int notification_demo_mode = 2130837796;
			
			public const int question = 2130837797;
			
			public const int sl1 = 2130837798;
			
			public const int slnf_back = 2130837799;
			
			public const int slnf_front = 2130837800;
			
			public const int slnf_front_mid = 2130837801;
			
			public const int slnf_left = 2130837802;
			
			public const int stationbatterystatus_good = 2130837803;
			
			public const int teklogo = 2130837804;
			
			public const int u_akustik_telefonsence = 2130837805;
			
			public const int u_aussen = 2130837806;
			
			public const int u_background_demomode = 2130837807;
			
			public const int u_battery_state_0 = 2130837808;
			
			public const int u_battery_state_1 = 2130837809;
			
			public const int u_battery_state_10 = 2130837810;
			
			public const int u_battery_state_2 = 2130837811;
			
			public const int u_battery_state_3 = 2130837812;
			
			public const int u_battery_state_4 = 2130837813;
			
			public const int u_battery_state_5 = 2130837814;
			
			public const int u_battery_state_6 = 2130837815;
			
			public const int u_battery_state_7 = 2130837816;
			
			public const int u_battery_state_8 = 2130837817;
			
			public const int u_battery_state_9 = 2130837818;
			
			public const int u_bthands_free = 2130837819;
			
			public const int u_connection_offline = 2130837820;
			
			public const int u_connection_online = 2130837821;
			
			public const int u_diskretion = 2130837822;
			
			public const int u_favbt_mp = 2130837823;
			
			public const int u_favbt_phone = 2130837824;
			
			public const int u_favloud = 2130837825;
			
			public const int u_favoutdoor = 2130837826;
			
			public const int u_favprogram = 2130837827;
			
			public const int u_favsecret = 2130837828;
			
			public const int u_favtelephone = 2130837829;
			
			public const int u_favtelephone_acoustic = 2130837830;
			
			public const int u_favtelevision = 2130837831;
			
			public const int u_favtinnitus = 2130837832;
			
			public const int u_fernsehen = 2130837833;
			
			public const int u_fm = 2130837834;
			
			public const int u_hearing_1 = 2130837835;
			
			public const int u_hearing_10 = 2130837836;
			
			public const int u_hearing_2 = 2130837837;
			
			public const int u_hearing_3 = 2130837838;
			
			public const int u_hearing_4 = 2130837839;
			
			public const int u_hearing_5 = 2130837840;
			
			public const int u_hearing_6 = 2130837841;
			
			public const int u_hearing_7 = 2130837842;
			
			public const int u_hearing_8 = 2130837843;
			
			public const int u_hearing_9 = 2130837844;
			
			public const int u_hearing_fullbattery = 2130837845;
			
			public const int u_hearing_lowbattery = 2130837846;
			
			public const int u_hearing_mediumbattery = 2130837847;
			
			public const int u_hearing_normal = 2130837848;
			
			public const int u_hearing_offline = 2130837849;
			
			public const int u_hifi_linein = 2130837850;
			
			public const int u_ipod = 2130837851;
			
			public const int u_laut = 2130837852;
			
			public const int u_light_1 = 2130837853;
			
			public const int u_light_10 = 2130837854;
			
			public const int u_light_2 = 2130837855;
			
			public const int u_light_3 = 2130837856;
			
			public const int u_light_4 = 2130837857;
			
			public const int u_light_5 = 2130837858;
			
			public const int u_light_6 = 2130837859;
			
			public const int u_light_7 = 2130837860;
			
			public const int u_light_8 = 2130837861;
			
			public const int u_light_9 = 2130837862;
			
			public const int u_light_normal = 2130837863;
			
			public const int u_line_in = 2130837864;
			
			public const int u_mp_player = 2130837865;
			
			public const int u_ohrgerauschebetauben = 2130837866;
			
			public const int u_programme = 2130837867;
			
			public const int u_telecoil = 2130837868;
			
			public const int unit_sidelook_side_center_icon = 2130837869;
			
			public const int unit_sidelook_side_left = 2130837870;
			
			public const int unit_sidelook_side_right_icon = 2130837871;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			public const int TextViewBroadCastLevelHeader = 2131427582;
			
			public const int TextViewStandAloneMessgae = 2131427581;
			
			public const int TextViewToggle = 2131427579;
			
			public const int action0 = 2131427506;
			
			public const int action_bar = 2131427393;
			
			public const int action_bar_activity_content = 2131427328;
			
			public const int action_bar_container = 2131427392;
			
			public const int action_bar_root = 2131427388;
			
			public const int action_bar_spinner = 2131427329;
			
			public const int action_bar_subtitle = 2131427362;
			
			public const int action_bar_title = 2131427361;
			
			public const int action_context_bar = 2131427394;
			
			public const int action_divider = 2131427510;
			
			public const int action_menu_divider = 2131427330;
			
			public const int action_menu_presenter = 2131427331;
			
			public const int action_mode_bar = 2131427390;
			
			public const int action_mode_bar_stub = 2131427389;
			
			public const int action_mode_close_button = 2131427363;
			
			public const int activityRoot = 2131427519;
			
			public const int activity_chooser_view_content = 2131427364;
			
			public const int alertTitle = 2131427376;
			
			public const int always = 2131427356;
			
			public const int beginning = 2131427353;
			
			public const int blockSeparatorSideLook = 2131427460;
			
			public const int blockSeparatorTinnitus = 2131427455;
			
			public const int btnAgree = 2131427408;
			
			public const int btnApplyVolume = 2131427577;
			
			public const int btnDoNotShowAgain = 2131427578;
			
			public const int btnManualPairing = 2131427504;
			
			public const int btnSendEmail = 2131427420;
			
			public const int btnSideLookDirection = 2131427458;
			
			public const int btnVolumeMute = 2131427462;
			
			public const int button1 = 2131427427;
			
			public const int button2 = 2131427428;
			
			public const int button3 = 2131427429;
			
			public const int buttonDemoMode = 2131427548;
			
			public const int buttonPanel = 2131427371;
			
			public const int buttonScanQRCode = 2131427590;
			
			public const int buttonSetupFinish = 2131427544;
			
			public const int buttonSetupScreen2Continue = 2131427552;
			
			public const int buttonSetupStartSetup = 2131427547;
			
			public const int buttonTekTransmitterDetailDisconnect = 2131427597;
			
			public const int button_CloseApp = 2131427501;
			
			public const int cancel_action = 2131427507;
			
			public const int checkbox = 2131427385;
			
			public const int chronometer = 2131427513;
			
			public const int collapseActionView = 2131427357;
			
			public const int contentFrame = 2131427601;
			
			public const int contentPanel = 2131427377;
			
			public const int custom = 2131427383;
			
			public const int customPanel = 2131427382;
			
			public const int decor_content_parent = 2131427391;
			
			public const int default_activity_button = 2131427367;
			
			public const int dialog = 2131427424;
			
			public const int dialogMainTextView = 2131427576;
			
			public const int dialogTitleTextView = 2131427575;
			
			public const int disableHome = 2131427340;
			
			public const int discoveredDevice0 = 2131427495;
			
			public const int discoveredDevice1 = 2131427496;
			
			public const int discoveredDevice2 = 2131427497;
			
			public const int discoveredDevice3 = 2131427498;
			
			public const int discoveredDevice4 = 2131427499;
			
			public const int editTextBody = 2131427422;
			
			public const int editTextListItemProgramSelectProgramName = 2131427478;
			
			public const int editTextSubject = 2131427418;
			
			public const int editTextTekTransmitterAddBTAddress = 2131427592;
			
			public const int editTextTekTransmitterAddName = 2131427594;
			
			public const int editTextTekTransmitterDetailBTAddress = 2131427595;
			
			public const int editTextTekTransmitterDetailName = 2131427596;
			
			public const int editTextTo = 2131427415;
			
			public const int edit_query = 2131427395;
			
			public const int end = 2131427354;
			
			public const int end_padder = 2131427518;
			
			public const int expand_activities_button = 2131427365;
			
			public const int expanded_menu = 2131427384;
			
			public const int home = 2131427332;
			
			public const int homeAsUp = 2131427341;
			
			public const int icon = 2131427369;
			
			public const int ifRoom = 2131427358;
			
			public const int image = 2131427366;
			
			public const int imageButtonAuto = 2131427559;
			
			public const int imageButtonBottom = 2131427563;
			
			public const int imageButtonCenter = 2131427562;
			
			public const int imageButtonFront01 = 2131427570;
			
			public const int imageButtonFront03 = 2131427571;
			
			public const int imageButtonFront06 = 2131427572;
			
			public const int imageButtonFront08 = 2131427573;
			
			public const int imageButtonFront10 = 2131427574;
			
			public const int imageButtonLeft = 2131427558;
			
			public const int imageButtonRight = 2131427560;
			
			public const int imageButtonTop = 2131427561;
			
			public const int imageView = 2131427468;
			
			public const int imageView1 = 2131427542;
			
			public const int imageViewArrow = 2131427471;
			
			public const int imageViewListItemLanguageSelectCheck = 2131427475;
			
			public const int imageViewListItemLanguageSelectLanguageIcon = 2131427474;
			
			public const int imageViewListItemProgramSelectCheck = 2131427479;
			
			public const int imageViewListItemProgramSelectProgramIcon = 2131427476;
			
			public const int imageViewListItemTekTransmitterIcon = 2131427487;
			
			public const int imageViewListItemTekTransmitterSelectCheck = 2131427489;
			
			public const int imageViewListItemWithImageRightImage = 2131427470;
			
			public const int imageViewQRCamera = 2131427588;
			
			public const int imageViewSpatialConfiguratorAnimator = 2131427556;
			
			public const int imgMoreMenu = 2131427464;
			
			public const int imgNotificationArea = 2131427463;
			
			public const int imgViewSelectedProgram = 2131427438;
			
			public const int imgViewSideLook = 2131427555;
			
			public const int imgViewSideLookSliderIn = 2131427568;
			
			public const int imgViewSideLookSliderOut = 2131427566;
			
			public const int imgViewTinnitusDown = 2131427452;
			
			public const int imgViewTinnitusUp = 2131427454;
			
			public const int imgViewVolumeDown = 2131427442;
			
			public const int imgViewVolumeUp = 2131427444;
			
			public const int info = 2131427517;
			
			public const int itemTextSingle = 2131427481;
			
			public const int itemTextView = 2131427469;
			
			public const int itemTextViewLeft = 2131427492;
			
			public const int itemTextViewRight = 2131427493;
			
			public const int itemTextViewToggle = 2131427490;
			
			public const int layoutARCSideLookControl = 2131427569;
			
			public const int layoutBody = 2131427421;
			
			public const int layoutBottomMenu = 2131427461;
			
			public const int layoutHomeScreen = 2131427436;
			
			public const int layoutLanguageSelect = 2131427472;
			
			public const int layoutMicMute = 2131427446;
			
			public const int layoutProgramSelect = 2131427437;
			
			public const int layoutSend = 2131427419;
			
			public const int layoutSideLook = 2131427457;
			
			public const int layoutSideLookControl = 2131427564;
			
			public const int layoutSideLookImage = 2131427553;
			
			public const int layoutSoundBalance = 2131427482;
			
			public const int layoutSubject = 2131427416;
			
			public const int layoutTinnitus = 2131427450;
			
			public const int layoutTo = 2131427413;
			
			public const int layoutVolumeControl = 2131427441;
			
			public const int line1 = 2131427511;
			
			public const int line3 = 2131427515;
			
			public const int lineSeparatorMicrophoneMuteSeparator = 2131427445;
			
			public const int lineSeparatorTinnitus = 2131427456;
			
			public const int linearLayout2 = 2131427585;
			
			public const int linearLayoutHorizontalButtonGroup = 2131427557;
			
			public const int linearLayoutQRInfo = 2131427586;
			
			public const int listItemTitle = 2131427538;
			
			public const int listLanguage = 2131427466;
			
			public const int listMode = 2131427337;
			
			public const int listSoundSettings = 2131427583;
			
			public const int listViewHelp = 2131427435;
			
			public const int listViewLegal = 2131427467;
			
			public const int listViewMore = 2131427505;
			
			public const int listViewSystemInfo = 2131427584;
			
			public const int listViewTekTransmitters = 2131427599;
			
			public const int list_footer = 2131427540;
			
			public const int list_header_title = 2131427541;
			
			public const int list_item = 2131427368;
			
			public const int login_prompt_header = 2131427426;
			
			public const int media_actions = 2131427509;
			
			public const int middle = 2131427355;
			
			public const int multiply = 2131427348;
			
			public const int my_frame = 2131427554;
			
			public const int never = 2131427359;
			
			public const int none = 2131427342;
			
			public const int normal = 2131427338;
			
			public const int parentPanel = 2131427373;
			
			public const int popup_message = 2131427425;
			
			public const int programLayout1 = 2131427520;
			
			public const int programLayout2 = 2131427521;
			
			public const int programLayout3 = 2131427522;
			
			public const int programLayout4 = 2131427523;
			
			public const int programLayout5 = 2131427524;
			
			public const int programLayout6 = 2131427525;
			
			public const int progres = 2131427539;
			
			public const int progressBar_connectSR = 2131427412;
			
			public const int progressBar_searchSR = 2131427433;
			
			public const int progress_circular = 2131427333;
			
			public const int progress_horizontal = 2131427334;
			
			public const int radio = 2131427387;
			
			public const int relativeLayout1 = 2131427587;
			
			public const int relativeLayoutSoundBalance = 2131427483;
			
			public const int screen = 2131427349;
			
			public const int scrollIndicatorDown = 2131427381;
			
			public const int scrollIndicatorUp = 2131427378;
			
			public const int scrollView = 2131427379;
			
			public const int search_badge = 2131427397;
			
			public const int search_bar = 2131427396;
			
			public const int search_button = 2131427398;
			
			public const int search_close_btn = 2131427403;
			
			public const int search_edit_frame = 2131427399;
			
			public const int search_go_btn = 2131427405;
			
			public const int search_mag_icon = 2131427400;
			
			public const int search_plate = 2131427401;
			
			public const int search_src_text = 2131427402;
			
			public const int search_voice_btn = 2131427406;
			
			public const int seekBarSideLook = 2131427567;
			
			public const int seekBarSoundBalance = 2131427486;
			
			public const int seekBarTinnitusMasker = 2131427453;
			
			public const int seekBarVolume = 2131427443;
			
			public const int select_dialog_listview = 2131427407;
			
			public const int separatorProgram = 2131427440;
			
			public const int separatorVolume = 2131427449;
			
			public const int shortcut = 2131427386;
			
			public const int showCustom = 2131427343;
			
			public const int showHome = 2131427344;
			
			public const int showTitle = 2131427345;
			
			public const int sourceAddr = 2131427480;
			
			public const int sourceLayout1 = 2131427528;
			
			public const int sourceLayout10 = 2131427537;
			
			public const int sourceLayout2 = 2131427529;
			
			public const int sourceLayout3 = 2131427530;
			
			public const int sourceLayout4 = 2131427531;
			
			public const int sourceLayout5 = 2131427532;
			
			public const int sourceLayout6 = 2131427533;
			
			public const int sourceLayout7 = 2131427534;
			
			public const int sourceLayout8 = 2131427535;
			
			public const int sourceLayout9 = 2131427536;
			
			public const int sourceSeparator = 2131427526;
			
			public const int spacer = 2131427372;
			
			public const int split_action_bar = 2131427335;
			
			public const int src_atop = 2131427350;
			
			public const int src_in = 2131427351;
			
			public const int src_over = 2131427352;
			
			public const int status_bar_latest_event_content = 2131427508;
			
			public const int submit_area = 2131427404;
			
			public const int svScroll = 2131427502;
			
			public const int tabMode = 2131427339;
			
			public const int text = 2131427516;
			
			public const int text2 = 2131427514;
			
			public const int textContent = 2131427409;
			
			public const int textLayoutAppInfo = 2131427410;
			
			public const int textSpacerNoButtons = 2131427380;
			
			public const int textViewBass = 2131427484;
			
			public const int textViewConnect = 2131427431;
			
			public const int textViewDiscoveredDevice = 2131427430;
			
			public const int textViewIntelliZoom = 2131427565;
			
			public const int textViewListItemLanguageSelectLanguageName = 2131427473;
			
			public const int textViewListItemProgramSelectProgramName = 2131427477;
			
			public const int textViewListItemTekTransmitterName = 2131427488;
			
			public const int textViewMicMute = 2131427447;
			
			public const int textViewNoSource = 2131427527;
			
			public const int textViewNoTransmitter = 2131427598;
			
			public const int textViewProgramName = 2131427439;
			
			public const int textViewSetupHeaderTitle = 2131427545;
			
			public const int textViewSpatialConfigurator = 2131427459;
			
			public const int textViewTekTransmitterDetailBTLabel = 2131427591;
			
			public const int textViewTekTransmitterDetailNameLabel = 2131427593;
			
			public const int textViewTinnitusMasker = 2131427451;
			
			public const int textViewTransmitterInfo = 2131427589;
			
			public const int textViewTreble = 2131427485;
			
			public const int textView_LockMessage = 2131427500;
			
			public const int textView_connect_to_SR = 2131427411;
			
			public const int textView_manual_pairing_screen_text1 = 2131427503;
			
			public const int textView_setupScreen2TextView1 = 2131427549;
			
			public const int textView_setupScreen2TextView2 = 2131427550;
			
			public const int textView_setupScreen2TextView3 = 2131427551;
			
			public const int textView_setupScreenTextView1 = 2131427546;
			
			public const int textView_setupScreenTextView2 = 2131427494;
			
			public const int textView_setup_screen4_text1 = 2131427432;
			
			public const int textView_setup_screen4_text2 = 2131427434;
			
			public const int textView_setup_screen6_text1 = 2131427543;
			
			public const int textlayoutCustomerInfo = 2131427423;
			
			public const int time = 2131427512;
			
			public const int title = 2131427370;
			
			public const int title_template = 2131427375;
			
			public const int toggleButton = 2131427491;
			
			public const int toggleButtonStandAloneMode = 2131427580;
			
			public const int toggleMicMute = 2131427448;
			
			public const int topPanel = 2131427374;
			
			public const int topSeparator = 2131427465;
			
			public const int txtViewSubject = 2131427417;
			
			public const int txtViewTo = 2131427414;
			
			public const int up = 2131427336;
			
			public const int useLogo = 2131427346;
			
			public const int webView = 2131427600;
			
			public const int withText = 2131427360;
			
			public const int wrap_content = 2131427347;
			
			public const int LanguageCheckImageView = 2131427602;
			
			public const int LanguageNameTextView = 2131427603;
			
			public const int LanguageSelectListView = 2131427604;
			
			public const int MainLayout = 2131427605;
			
			public const int NoSourcesLayoutText = 2131427606;
			
			public const int PopUp_No_Thanks = 2131427607;
			
			public const int PopUp_Not_Now = 2131427608;
			
			public const int PopUp_OK = 2131427609;
			
			public const int ProgramBTAddress = 2131427610;
			
			public const int ProgramCheckImageView = 2131427611;
			
			public const int ProgramEditTextLabel = 2131427612;
			
			public const int ProgramIconImageView = 2131427613;
			
			public const int ProgramItemImage = 2131427614;
			
			public const int ProgramLayout1 = 2131427615;
			
			public const int ProgramLayout2 = 2131427616;
			
			public const int ProgramLayout3 = 2131427617;
			
			public const int ProgramLayout4 = 2131427618;
			
			public const int ProgramLayout5 = 2131427619;
			
			public const int ProgramLayout6 = 2131427620;
			
			public const int ProgramNameEditText = 2131427621;
			
			public const int ProgramNameLabel = 2131427622;
			
			public const int ProgramNameTextView = 2131427623;
			
			public const int ProgramSelectedImage = 2131427624;
			
			public const int SourceLayoutA2DP = 2131427625;
			
			public const int SourceLayoutLine = 2131427626;
			
			public const int SourceLayoutMLX = 2131427627;
			
			public const int SourceLayoutTR1 = 2131427628;
			
			public const int SourceLayoutTR2 = 2131427629;
			
			public const int SourceLayoutTR3 = 2131427630;
			
			public const int SourceLayoutTR4 = 2131427631;
			
			public const int SourceLayoutTR5 = 2131427632;
			
			public const int SourceLayoutTR6 = 2131427633;
			
			public const int SourceLayoutTelecoil = 2131427634;
			
			public const int TekTransmitterIConImageView = 2131427635;
			
			public const int TekTransmitterNameTextView = 2131427636;
			
			public const int TextView_Addr = 2131427637;
			
			public const int TextView_Name = 2131427638;
			
			public const int alertContinueRCLite = 2131427639;
			
			public const int alertMessage = 2131427640;
			
			public const int alertOpenARC = 2131427641;
			
			public const int alertQuitRC = 2131427642;
			
			public const int arrowListCellTextView = 2131427643;
			
			public const int block_separator_program = 2131427644;
			
			public const int block_separator_sidelook = 2131427645;
			
			public const int block_separator_tinnitus = 2131427646;
			
			public const int browsProgramVolumeButton = 2131427647;
			
			public const int btnBack = 2131427648;
			
			public const int btnCenter = 2131427649;
			
			public const int btnCredits = 2131427650;
			
			public const int btnLeft = 2131427651;
			
			public const int btnNegative = 2131427652;
			
			public const int btnPositive = 2131427653;
			
			public const int btnRight = 2131427654;
			
			public const int btnTop = 2131427655;
			
			public const int buttonCloseApp = 2131427656;
			
			public const int buttonDisconnect = 2131427657;
			
			public const int buttonSearchSR = 2131427658;
			
			public const int button_setupScreen1DemoMode = 2131427659;
			
			public const int button_setupScreen1StartSetup = 2131427660;
			
			public const int button_setupScreen2Continue = 2131427661;
			
			public const int button_setupScreen6Finish = 2131427662;
			
			public const int connectToIcon = 2131427663;
			
			public const int custom_alert_button_neutral = 2131427664;
			
			public const int custom_alert_button_positive = 2131427665;
			
			public const int custom_alert_button_reconnect = 2131427666;
			
			public const int custom_alert_message = 2131427667;
			
			public const int devicelayout1 = 2131427668;
			
			public const int devicelayout2 = 2131427669;
			
			public const int devicelayout3 = 2131427670;
			
			public const int devicelayout4 = 2131427671;
			
			public const int devicelayout5 = 2131427672;
			
			public const int editTextBTAddress = 2131427673;
			
			public const int editTextName = 2131427674;
			
			public const int edittext_program_name = 2131427675;
			
			public const int help_listView = 2131427676;
			
			public const int imageArrowListCellIconImageView = 2131427677;
			
			public const int imageViewIntelliLookDirection = 2131427678;
			
			public const int imagesidelook = 2131427679;
			
			public const int imgNotification = 2131427680;
			
			public const int imgTinnitusDown = 2131427681;
			
			public const int imgTinnitusUp = 2131427682;
			
			public const int imgUniversal = 2131427683;
			
			public const int imgViewSliderLeft = 2131427684;
			
			public const int imgViewSliderRight = 2131427685;
			
			public const int imgVolumeDown = 2131427686;
			
			public const int imgVolumeUp = 2131427687;
			
			public const int imgbtnAdd = 2131427688;
			
			public const int imgbtnMinus = 2131427689;
			
			public const int iv_xh_image_row = 2131427690;
			
			public const int iv_xh_program_check = 2131427691;
			
			public const int iv_xh_program_icon = 2131427692;
			
			public const int label3 = 2131427693;
			
			public const int label5 = 2131427694;
			
			public const int layoutARCSideLook = 2131427695;
			
			public const int layoutIZoom = 2131427696;
			
			public const int line_separator_microphone_mute = 2131427697;
			
			public const int line_separator_tinnitus = 2131427698;
			
			public const int linearLayoutMain = 2131427699;
			
			public const int listView = 2131427700;
			
			public const int ll01 = 2131427701;
			
			public const int llTextLayout = 2131427702;
			
			public const int loudnessLevelTextView = 2131427703;
			
			public const int loudnessTitleTextView = 2131427704;
			
			public const int more_screen_list_view = 2131427705;
			
			public const int mutemic_label = 2131427706;
			
			public const int seekBarIZoom = 2131427707;
			
			public const int seekbarSB = 2131427708;
			
			public const int seekbarTinitus = 2131427709;
			
			public const int setupScreen3Text1 = 2131427710;
			
			public const int setupScreen3Text2 = 2131427711;
			
			public const int setupScreenListSRText = 2131427712;
			
			public const int soundSetting_textViewStanaloneModeToggle = 2131427713;
			
			public const int soundSetting_textViewStandAloneMessage = 2131427714;
			
			public const int soundSetting_textviewBroadCastLevelHeader = 2131427715;
			
			public const int soundSettings_listViewBC = 2131427716;
			
			public const int systemInfo_listViewSettings = 2131427717;
			
			public const int teKtransmitter_noTeKTransmitters = 2131427718;
			
			public const int tekTransmitter_listViewSettings = 2131427719;
			
			public const int tekTransmitter_view = 2131427720;
			
			public const int textView = 2131427721;
			
			public const int textViewLockMessage = 2131427722;
			
			public const int textView_manualPairingText1 = 2131427723;
			
			public const int textView_setupScreen1Text1 = 2131427724;
			
			public const int textView_setupScreen1Text2 = 2131427725;
			
			public const int textView_setupScreen2Text1 = 2131427726;
			
			public const int textView_setupScreen2Text2 = 2131427727;
			
			public const int textView_setupScreen2Text3 = 2131427728;
			
			public const int textView_setupScreen6Text1 = 2131427729;
			
			public const int textviewConnectToSR = 2131427730;
			
			public const int toggleButtonARCMode = 2131427731;
			
			public const int toggleListCellCompountButton = 2131427732;
			
			public const int toggleListCellTextView = 2131427733;
			
			public const int tvMessage = 2131427734;
			
			public const int tvTitle = 2131427735;
			
			public const int tv_xh_footer_row = 2131427736;
			
			public const int tv_xh_header_row = 2131427737;
			
			public const int tv_xh_image_row = 2131427738;
			
			public const int tv_xh_power_level = 2131427739;
			
			public const int tv_xh_program_name = 2131427740;
			
			public const int twoTextListCellLeftTextView = 2131427741;
			
			public const int twoTextListCellRightTextView = 2131427742;
			
			public const int txtSpan = 2131427743;
			
			public const int txtSubject = 2131427744;
			
			public const int txtTo = 2131427745;
			
			public const int txtTransmitterAddr = 2131427746;
			
			public const int txtTransmitterInfo = 2131427747;
			
			public const int txtTransmitterLabel = 2131427748;
			
			public const int txtUniversal = 2131427749;
			
			public const int webview = 2131427750;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			public const int abc_config_activityDefaultDur = 2131296257;
			
			public const int abc_config_activityShortDur = 2131296258;
			
			public const int abc_max_action_buttons = 2131296256;
			
			public const int cancel_button_image_alpha = 2131296259;
			
			public const int status_bar_notification_info_maxnum = 2131296260;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			public const int abc_action_bar_title_item = 2130903040;
			
			public const int abc_action_bar_up_container = 2130903041;
			
			public const int abc_action_bar_view_list_nav_layout = 2130903042;
			
			public const int abc_action_menu_item_layout = 2130903043;
			
			public const int abc_action_menu_layout = 2130903044;
			
			public const int abc_action_mode_bar = 2130903045;
			
			public const int abc_action_mode_close_item_material = 2130903046;
			
			public const int abc_activity_chooser_view = 2130903047;
			
			public const int abc_activity_chooser_view_list_item = 2130903048;
			
			public const int abc_alert_dialog_button_bar_material = 2130903049;
			
			public const int abc_alert_dialog_material = 2130903050;
			
			public const int abc_dialog_title_material = 2130903051;
			
			public const int abc_expanded_menu_layout = 2130903052;
			
			public const int abc_list_menu_item_checkbox = 2130903053;
			
			public const int abc_list_menu_item_icon = 2130903054;
			
			public const int abc_list_menu_item_layout = 2130903055;
			
			public const int abc_list_menu_item_radio = 2130903056;
			
			public const int abc_popup_menu_item_layout = 2130903057;
			
			public const int abc_screen_content_include = 2130903058;
			
			public const int abc_screen_simple = 2130903059;
			
			public const int abc_screen_simple_overlay_action_mode = 2130903060;
			
			public const int abc_screen_toolbar = 2130903061;
			
			public const int abc_search_dropdown_item_icons_2line = 2130903062;
			
			public const int abc_search_view = 2130903063;
			
			public const int abc_select_dialog_material = 2130903064;
			
			public const int AppInfoScreen = 2130903065;
			
			public const int ConnectToSRScreen = 2130903066;
			
			public const int ContactUsScreen = 2130903067;
			
			public const int CustomerInfo = 2130903068;
			
			public const int CustomerInfoSingleText = 2130903069;
			
			public const int CustomPopup = 2130903070;
			
			public const int DiscoveredDevice = 2130903071;
			
			public const int FindSRScreen = 2130903072;
			
			public const int HelpScreen = 2130903073;
			
			public const int HomeScreen = 2130903074;
			
			public const int LanguageSelectScreen = 2130903075;
			
			public const int LegalScreen = 2130903076;
			
			public const int ListItemWithArrow = 2130903077;
			
			public const int ListItemWithImage = 2130903078;
			
			public const int ListItemWithImageAndArrow = 2130903079;
			
			public const int ListItemWithLanguageSelect = 2130903080;
			
			public const int ListItemWithProgramSelect = 2130903081;
			
			public const int ListItemWithSingleText = 2130903082;
			
			public const int ListItemWithSoundBalance = 2130903083;
			
			public const int ListItemWithTekTransmitter = 2130903084;
			
			public const int ListItemWithToggle = 2130903085;
			
			public const int ListItemWithTwoText = 2130903086;
			
			public const int ListSRDevicesScreen = 2130903087;
			
			public const int LockScreen = 2130903088;
			
			public const int ManualPairingScreen = 2130903089;
			
			public const int MoreScreen = 2130903090;
			
			public const int notification_media_action = 2130903091;
			
			public const int notification_media_cancel_action = 2130903092;
			
			public const int notification_template_big_media = 2130903093;
			
			public const int notification_template_big_media_narrow = 2130903094;
			
			public const int notification_template_lines = 2130903095;
			
			public const int notification_template_media = 2130903096;
			
			public const int notification_template_part_chronometer = 2130903097;
			
			public const int notification_template_part_time = 2130903098;
			
			public const int ProgramSelectScreen = 2130903099;
			
			public const int ProgramSourceListItem = 2130903100;
			
			public const int ProgressDialog = 2130903101;
			
			public const int SectionedListFooter = 2130903102;
			
			public const int SectionedListItem = 2130903103;
			
			public const int SectionedListSeparator = 2130903104;
			
			public const int select_dialog_item_material = 2130903105;
			
			public const int select_dialog_multichoice_material = 2130903106;
			
			public const int select_dialog_singlechoice_material = 2130903107;
			
			public const int SetupFinishScreen = 2130903108;
			
			public const int SetupHeader = 2130903109;
			
			public const int SetupScreen1 = 2130903110;
			
			public const int SetupScreen2 = 2130903111;
			
			public const int SideLookScreen = 2130903112;
			
			public const int SoundLevelAlert = 2130903113;
			
			public const int SoundSettingsScreen = 2130903114;
			
			public const int SplashScreen = 2130903115;
			
			public const int support_simple_spinner_dropdown_item = 2130903116;
			
			public const int SystemInfoScreen = 2130903117;
			
			public const int TekTransmitterAddScreen = 2130903118;
			
			public const int TekTransmitterDetailScreen = 2130903119;
			
			public const int TekTransmitterScreen = 2130903120;
			
			public const int toggle_selector = 2130903121;
			
			public const int WebViewScreen = 2130903122;
			
			public const int zxingscanneractivitylayout = 2130903123;
			
			public const int zxingscannerfragmentlayout = 2130903124;
			
			public const int AdjustVolume = 2130903125;
			
			public const int AppInfo = 2130903126;
			
			public const int AppInfoRow = 2130903127;
			
			public const int ConnectionManager = 2130903128;
			
			public const int ContactUsLayout = 2130903129;
			
			public const int CustomAlertLayout = 2130903130;
			
			public const int CustomerCreditsLayout = 2130903131;
			
			public const int CustomerTextLayout = 2130903132;
			
			public const int CustomerTextLine = 2130903133;
			
			public const int LanguageSelectRow = 2130903134;
			
			public const int ListSeperator = 2130903135;
			
			public const int Locked = 2130903136;
			
			public const int ManualPairingScreenLayout = 2130903137;
			
			public const int ProgramSelectRow = 2130903138;
			
			public const int RC_Custom_Alert_Dialog = 2130903139;
			
			public const int SetupScreen1Layout = 2130903140;
			
			public const int SetupScreen2Layout = 2130903141;
			
			public const int SetupScreen6Layout = 2130903142;
			
			public const int SetupScreenConnectingToSRContent = 2130903143;
			
			public const int SetupScreenFindSRContent = 2130903144;
			
			public const int SetupScreenListDevicesContent = 2130903145;
			
			public const int SideLook = 2130903146;
			
			public const int SoundSettings = 2130903147;
			
			public const int SystemInformation = 2130903148;
			
			public const int TekTransmitterAdd = 2130903149;
			
			public const int TekTransmitterDetail = 2130903150;
			
			public const int TekTransmitterList = 2130903151;
			
			public const int TekTransmitterRow = 2130903152;
			
			public const int WebView = 2130903153;
			
			public const int helpScreen = 2130903154;
			
			public const int list_row_arrow = 2130903155;
			
			public const int list_row_image_arrow = 2130903156;
			
			public const int list_row_soundbalance = 2130903157;
			
			public const int list_row_toggle = 2130903158;
			
			public const int list_row_two_text = 2130903159;
			
			public const int more_screen_gen4_languageselect_list_settings = 2130903160;
			
			public const int more_screen_listview = 2130903161;
			
			public const int progress_indicator = 2130903162;
			
			public const int rate_the_app_popup = 2130903163;
			
			public const int row_xh_footer_text_view = 2130903164;
			
			public const int row_xh_header_text_view = 2130903165;
			
			public const int row_xh_program = 2130903166;
			
			public const int row_xh_single_text = 2130903167;
			
			public const int row_xh_text_image = 2130903168;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Mipmap {
			
			public const int logo_main_page = 2131558400;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public class String {
			
			public const int ARCMode = 2131034157;
			
			public const int Answer_1 = 2131034357;
			
			public const int Answer_10 = 2131034379;
			
			public const int Answer_11 = 2131034381;
			
			public const int Answer_12 = 2131034383;
			
			public const int Answer_13 = 2131034385;
			
			public const int Answer_14 = 2131034387;
			
			public const int Answer_15 = 2131034389;
			
			public const int Answer_1_1 = 2131034358;
			
			public const int Answer_1_2 = 2131034359;
			
			public const int Answer_1_3 = 2131034360;
			
			public const int Answer_2 = 2131034362;
			
			public const int Answer_3 = 2131034364;
			
			public const int Answer_4 = 2131034367;
			
			public const int Answer_5 = 2131034369;
			
			public const int Answer_6 = 2131034371;
			
			public const int Answer_7 = 2131034373;
			
			public const int Answer_8 = 2131034375;
			
			public const int Answer_9 = 2131034377;
			
			public const int ApplicationName = 2131034133;
			
			public const int Cancel = 2131034249;
			
			public const int CommunicationOrUtilizationData_heading = 2131034432;
			
			public const int CommunicationOrUtilizationData_text = 2131034433;
			
			public const int Connect = 2131034247;
			
			public const int ContinueRetry = 2131034250;
			
			public const int Control_Signals_Heading = 2131034354;
			
			public const int Control_Signals_text1 = 2131034355;
			
			public const int CopyRight_title = 2131034390;
			
			public const int CorporateInfo_title = 2131034394;
			
			public const int DataPrivacyProtection_heading = 2131034527;
			
			public const int DataPrivacyProtection_text = 2131034528;
			
			public const int DemoMode = 2131034160;
			
			public const int Device_Compatibility_Heading = 2131034352;
			
			public const int Device_Compatibility_Text1 = 2131034353;
			
			public const int Device_Left = 2131034202;
			
			public const int Device_Right = 2131034203;
			
			public const int DutiesOfTheUser_heading = 2131034499;
			
			public const int DutiesOfTheUser_text1 = 2131034500;
			
			public const int DutiesOfTheUser_text1_1 = 2131034501;
			
			public const int DutiesOfTheUser_text1_2 = 2131034502;
			
			public const int DutiesOfTheUser_text1_3 = 2131034503;
			
			public const int DutiesOfTheUser_text1_4 = 2131034504;
			
			public const int DutiesOfTheUser_text1_5 = 2131034505;
			
			public const int DutiesOfTheUser_text1_6 = 2131034506;
			
			public const int DutiesOfTheUser_text2 = 2131034507;
			
			public const int ExportControls_heading = 2131034517;
			
			public const int ExportControls_text1 = 2131034518;
			
			public const int ExportControls_text2 = 2131034519;
			
			public const int ExportControls_text2_1 = 2131034520;
			
			public const int ExportControls_text2_2 = 2131034521;
			
			public const int ExportControls_text2_3 = 2131034522;
			
			public const int ExportControls_text2_4 = 2131034523;
			
			public const int ExportControls_text2_5 = 2131034524;
			
			public const int ExportControls_text2_6 = 2131034525;
			
			public const int ExportControls_text3 = 2131034526;
			
			public const int External_audio_sources_ListItem = 2131034346;
			
			public const int General = 2131034365;
			
			public const int HI = 2131034337;
			
			public const int Hello = 2131034132;
			
			public const int Hyperlinks_heading = 2131034508;
			
			public const int Hyperlinks_text1 = 2131034509;
			
			public const int IntellectualProperty_heading = 2131034495;
			
			public const int IntellectualProperty_text1 = 2131034496;
			
			public const int IntellectualProperty_text2 = 2131034497;
			
			public const int IntellectualProperty_text3 = 2131034498;
			
			public const int Intended_Use_Heading = 2131034339;
			
			public const int Intended_Use_text1 = 2131034340;
			
			public const int Intended_Use_text2 = 2131034341;
			
			public const int Intended_Use_text3 = 2131034342;
			
			public const int Intended_Use_text4 = 2131034343;
			
			public const int Intended_Use_text5 = 2131034349;
			
			public const int Left = 2131034204;
			
			public const int Legal = 2131034153;
			
			public const int LegalManufacturer_title = 2131034407;
			
			public const int LiabilityForDefects_heading = 2131034510;
			
			public const int LiabilityForDefects_text1 = 2131034511;
			
			public const int LiabilityForDefects_text2 = 2131034512;
			
			public const int Listening_Situation_ListItem = 2131034345;
			
			public const int ME_Acceptance_of_Terms_and_Conditions_heading = 2131034536;
			
			public const int ME_Acceptance_of_Terms_and_Conditions_text_1 = 2131034537;
			
			public const int ME_Acceptance_of_Terms_and_Conditions_text_2 = 2131034538;
			
			public const int ME_Additional_Information_Heading = 2131034461;
			
			public const int ME_Additional_Information_Text = 2131034462;
			
			public const int ME_COPPA_Heading = 2131034459;
			
			public const int ME_COPPA_Text = 2131034460;
			
			public const int ME_Cookies_Heading = 2131034455;
			
			public const int ME_Cookies_Text1 = 2131034456;
			
			public const int ME_Cookies_Text2 = 2131034457;
			
			public const int ME_Cookies_Text3 = 2131034458;
			
			public const int ME_Copyrights_Trademarks_heading = 2131034540;
			
			public const int ME_Copyrights_Trademarks_text_1 = 2131034541;
			
			public const int ME_Copyrights_Trademarks_text_2 = 2131034542;
			
			public const int ME_Copyrights_Trademarks_text_3 = 2131034543;
			
			public const int ME_Images_heading = 2131034550;
			
			public const int ME_Images_text_1 = 2131034551;
			
			public const int ME_Jurisdiction__text_1 = 2131034559;
			
			public const int ME_Jurisdiction_heading = 2131034558;
			
			public const int ME_Links_To_Other_Sites_Heading = 2131034463;
			
			public const int ME_Links_To_Other_Sites_Text = 2131034464;
			
			public const int ME_Links_To_Site_heading = 2131034552;
			
			public const int ME_Links_To_Site_text_1 = 2131034553;
			
			public const int ME_Personal_Data_Heading = 2131034452;
			
			public const int ME_Personal_Data_Text1 = 2131034453;
			
			public const int ME_Personal_Data_Text2 = 2131034454;
			
			public const int ME_Personal_Use_heading = 2131034544;
			
			public const int ME_Personal_Use_text_1 = 2131034545;
			
			public const int ME_Privacy_Policy_Text = 2131034447;
			
			public const int ME_Privacy_Policy_Title = 2131034446;
			
			public const int ME_Prohibited_Content_heading = 2131034554;
			
			public const int ME_Prohibited_Content_text_1 = 2131034555;
			
			public const int ME_Right_Of_Revision_Heading = 2131034467;
			
			public const int ME_Right_Of_Revision_Text = 2131034468;
			
			public const int ME_Right_of_Revision_heading = 2131034560;
			
			public const int ME_Right_of_Revision_text_1 = 2131034561;
			
			public const int ME_Security_Heading = 2131034448;
			
			public const int ME_Security_Text = 2131034449;
			
			public const int ME_Site_Function_heading = 2131034546;
			
			public const int ME_Site_function_text_1 = 2131034547;
			
			public const int ME_Submissions_From_You_heading = 2131034548;
			
			public const int ME_Submissions_From_You_text_1 = 2131034549;
			
			public const int ME_TERMS_AND_CONDITIONS_title = 2131034539;
			
			public const int ME_Terms_of_Use_and_Conditions_heading = 2131034534;
			
			public const int ME_Terms_of_Use_and_Conditions_text = 2131034535;
			
			public const int ME_United_States_Export_Control_heading = 2131034556;
			
			public const int ME_United_States_Export_Control_text_1 = 2131034557;
			
			public const int ME_Why_We_Collect_Information_Heading = 2131034450;
			
			public const int ME_Why_We_Collect_Information_Text = 2131034451;
			
			public const int ME_Your_Acceptance_Heading = 2131034465;
			
			public const int ME_Your_Acceptance_Text = 2131034466;
			
			public const int Manufactured_by = 2131034408;
			
			public const int No = 2131034142;
			
			public const int NonPersonalData_heading = 2131034434;
			
			public const int NonPersonalData_text = 2131034435;
			
			public const int Ok = 2131034140;
			
			public const int OtherLiability_heading = 2131034513;
			
			public const int OtherLiability_text1 = 2131034514;
			
			public const int OtherLiability_text2 = 2131034515;
			
			public const int OtherLiability_text3 = 2131034516;
			
			public const int PerposeLimitation_heading = 2131034425;
			
			public const int PerposeLimitation_text1 = 2131034426;
			
			public const int PerposeLimitation_text1_1 = 2131034427;
			
			public const int PerposeLimitation_text1_2 = 2131034428;
			
			public const int PerposeLimitation_text1_3 = 2131034429;
			
			public const int PerposeLimitation_text1_4 = 2131034430;
			
			public const int PerposeLimitation_text1_5 = 2131034431;
			
			public const int PerposeOfUse_heading = 2131034420;
			
			public const int PerposeOfUse_text1 = 2131034421;
			
			public const int PerposeOfUse_text2 = 2131034422;
			
			public const int PerposeOfUse_text3 = 2131034423;
			
			public const int PerposeOfUse_text4 = 2131034424;
			
			public const int PersonalData_heading = 2131034418;
			
			public const int PersonalData_text = 2131034419;
			
			public const int PrivacyPolicy_title = 2131034415;
			
			public const int PrivacyProtection_heading = 2131034416;
			
			public const int PrivacyProtection_text = 2131034417;
			
			public const int Program_Audio_Input = 2131034279;
			
			public const int Program_Bluetooth_Phone = 2131034269;
			
			public const int Program_Cross_Phone = 2131034284;
			
			public const int Program_Dereverberation = 2131034283;
			
			public const int Program_Ear_Protection = 2131034288;
			
			public const int Program_Home_Listening = 2131034285;
			
			public const int Program_Induction_Loop = 2131034275;
			
			public const int Program_Induction_Loop_T = 2131034282;
			
			public const int Program_Live_Listening = 2131034286;
			
			public const int Program_Making_Music = 2131034287;
			
			public const int Program_Music = 2131034270;
			
			public const int Program_Music_Plus_HD = 2131034289;
			
			public const int Program_Noisy_Environment = 2131034266;
			
			public const int Program_Outdoor_Sport = 2131034272;
			
			public const int Program_Phone_Acoustically = 2131034267;
			
			public const int Program_Phone_MT = 2131034280;
			
			public const int Program_Phone_T = 2131034281;
			
			public const int Program_Phone_mT = 2131034268;
			
			public const int Program_Privacy = 2131034273;
			
			public const int Program_Streaming_Audio = 2131034277;
			
			public const int Program_Stroll = 2131034276;
			
			public const int Program_TV = 2131034271;
			
			public const int Program_Tinnitus = 2131034274;
			
			public const int Program_Universal = 2131034265;
			
			public const int Program_easyTek_FM = 2131034278;
			
			public const int Question_1 = 2131034356;
			
			public const int Question_10 = 2131034378;
			
			public const int Question_11 = 2131034380;
			
			public const int Question_12 = 2131034382;
			
			public const int Question_13 = 2131034384;
			
			public const int Question_14 = 2131034386;
			
			public const int Question_15 = 2131034388;
			
			public const int Question_2 = 2131034361;
			
			public const int Question_3 = 2131034363;
			
			public const int Question_4 = 2131034366;
			
			public const int Question_5 = 2131034368;
			
			public const int Question_6 = 2131034370;
			
			public const int Question_7 = 2131034372;
			
			public const int Question_8 = 2131034374;
			
			public const int Question_9 = 2131034376;
			
			public const int QuestionsAndComments_heading = 2131034444;
			
			public const int QuestionsAndComments_text = 2131034445;
			
			public const int QuitApp = 2131034251;
			
			public const int Reconnect = 2131034244;
			
			public const int RegistrationPassword_heading = 2131034477;
			
			public const int RegistrationPassword_text1 = 2131034478;
			
			public const int RegistrationPassword_text1_1 = 2131034479;
			
			public const int RegistrationPassword_text1_2 = 2131034480;
			
			public const int RegistrationPassword_text1_3 = 2131034481;
			
			public const int RegistrationPassword_text1_4 = 2131034482;
			
			public const int RegistrationPassword_text2 = 2131034483;
			
			public const int RegistrationPassword_text3 = 2131034484;
			
			public const int RegistrationPassword_text4 = 2131034485;
			
			public const int RegistrationPassword_text5 = 2131034486;
			
			public const int RegistrationPassword_text6 = 2131034487;
			
			public const int Repair = 2131034245;
			
			public const int Retry = 2131034248;
			
			public const int Right = 2131034205;
			
			public const int RightsOfUse_heading = 2131034488;
			
			public const int RightsOfUse_text1 = 2131034489;
			
			public const int RightsOfUse_text2 = 2131034490;
			
			public const int RightsOfUse_text3 = 2131034491;
			
			public const int RightsOfUse_text4 = 2131034492;
			
			public const int RightsOfUse_text5 = 2131034493;
			
			public const int RightsOfUse_text6 = 2131034494;
			
			public const int Scope_heading = 2131034470;
			
			public const int Scope_text1 = 2131034471;
			
			public const int Scope_text2 = 2131034472;
			
			public const int Scope_text3 = 2131034473;
			
			public const int Services_heading = 2131034474;
			
			public const int Services_text1 = 2131034475;
			
			public const int Services_text2 = 2131034476;
			
			public const int SoundBalance_ListItem = 2131034347;
			
			public const int Source_FM_Receiver = 2131034290;
			
			public const int Source_In_Call = 2131034295;
			
			public const int Source_Line_In = 2131034291;
			
			public const int Source_Music_Player = 2131034293;
			
			public const int Source_Telecoil = 2131034292;
			
			public const int Source_Transmitter = 2131034294;
			
			public const int SpatialConfigurator_ListItem = 2131034348;
			
			public const int SupplementaryAgreements_heading = 2131034529;
			
			public const int SupplementaryAgreements_text1 = 2131034530;
			
			public const int SupplementaryAgreements_text2 = 2131034531;
			
			public const int SupplementaryAgreements_text3 = 2131034532;
			
			public const int SupplementaryAgreements_text4 = 2131034533;
			
			public const int TekTransmitters = 2131034155;
			
			public const int Terms_of_use = 2131034469;
			
			public const int Transmitter1_hint_text = 2131034213;
			
			public const int Version = 2131034392;
			
			public const int Versions = 2131034162;
			
			public const int Volume_ListItem = 2131034344;
			
			public const int WithoutEasyTek = 2131034246;
			
			public const int Yes = 2131034141;
			
			public const int abc_action_bar_home_description = 2131034112;
			
			public const int abc_action_bar_home_description_format = 2131034113;
			
			public const int abc_action_bar_home_subtitle_description_format = 2131034114;
			
			public const int abc_action_bar_up_description = 2131034115;
			
			public const int abc_action_menu_overflow_description = 2131034116;
			
			public const int abc_action_mode_done = 2131034117;
			
			public const int abc_activity_chooser_view_see_all = 2131034118;
			
			public const int abc_activitychooserview_choose_application = 2131034119;
			
			public const int abc_capital_off = 2131034120;
			
			public const int abc_capital_on = 2131034121;
			
			public const int abc_search_hint = 2131034122;
			
			public const int abc_searchview_description_clear = 2131034123;
			
			public const int abc_searchview_description_query = 2131034124;
			
			public const int abc_searchview_description_search = 2131034125;
			
			public const int abc_searchview_description_submit = 2131034126;
			
			public const int abc_searchview_description_voice = 2131034127;
			
			public const int abc_shareactionprovider_share_with = 2131034128;
			
			public const int abc_shareactionprovider_share_with_application = 2131034129;
			
			public const int abc_toolbar_collapse_description = 2131034130;
			
			public const int activate_demo_mode_body = 2131034225;
			
			public const int activate_demo_mode_title = 2131034224;
			
			public const int addTekTransmitterInfo = 2131034206;
			
			public const int agree = 2131034176;
			
			public const int alpha_warning_message = 2131034201;
			
			public const int alpha_warning_title = 2131034200;
			
			public const int app_info = 2131034195;
			
			public const int app_version = 2131034321;
			
			public const int bass = 2131034163;
			
			public const int battery_status_ListItem = 2131034351;
			
			public const int bluetooth_Address = 2131034212;
			
			public const int bt_error = 2131034226;
			
			public const int bt_not_available = 2131034190;
			
			public const int bt_not_enabled_leaving = 2131034170;
			
			public const int children_heading = 2131034438;
			
			public const int children_text = 2131034439;
			
			public const int commonSetUpInfo = 2131034191;
			
			public const int commonSetUpLabel = 2131034192;
			
			public const int common_bluetooth = 2131034139;
			
			public const int common_continue = 2131034138;
			
			public const int common_name = 2131034135;
			
			public const int common_remove = 2131034136;
			
			public const int common_setup = 2131034137;
			
			public const int connection_status_ListItem = 2131034350;
			
			public const int contactEmailAddress = 2131034336;
			
			public const int contact_us = 2131034315;
			
			public const int cookies_heading = 2131034436;
			
			public const int cookies_text = 2131034437;
			
			public const int copyright_appName = 2131034391;
			
			public const int copyright_text = 2131034393;
			
			public const int days = 2131034324;
			
			public const int device_type = 2131034319;
			
			public const int discovered_device_info = 2131034177;
			
			public const int do_not_show_this_alert_again = 2131034219;
			
			public const int duration_of_app_use = 2131034323;
			
			public const int easyTek_help = 2131034194;
			
			public const int empty = 2131034134;
			
			public const int exit_arc_mode_body = 2131034223;
			
			public const int exit_arc_mode_title = 2131034222;
			
			public const int exit_demo_mode_body = 2131034221;
			
			public const int exit_demo_mode_title = 2131034220;
			
			public const int faq = 2131034199;
			
			public const int finish_setup = 2131034188;
			
			public const int footer_standAloneMessage = 2131034264;
			
			public const int getAccountsPermissionMessage = 2131034338;
			
			public const int getCameraPermissionMessage = 2131034214;
			
			public const int getExternalStoragePermissionMessage = 2131034193;
			
			public const int header_program = 2131034169;
			
			public const int high = 2131034263;
			
			public const int hint_contactEmailAddress_field = 2131034333;
			
			public const int hint_subject_field = 2131034334;
			
			public const int hint_textbody_field = 2131034335;
			
			public const int in_progress = 2131034143;
			
			public const int intelliZoom = 2131034161;
			
			public const int keyLock = 2131034156;
			
			public const int labelSysInfoAppVersion = 2131034172;
			
			public const int labelSysInfoFirmwareVersion = 2131034174;
			
			public const int labelSysInfoHardwareVersion = 2131034175;
			
			public const int labelSysInfoSRVersion = 2131034171;
			
			public const int labelSysInfoSoftwareVersion = 2131034173;
			
			public const int language = 2131034151;
			
			public const int legal_notices = 2131034196;
			
			public const int legal_privacy = 2131034197;
			
			public const int legal_terms = 2131034198;
			
			public const int less_than_1_day = 2131034327;
			
			public const int low = 2131034261;
			
			public const int made_in_Germany = 2131034414;
			
			public const int management_heading = 2131034395;
			
			public const int management_officer_1 = 2131034396;
			
			public const int management_officer_2 = 2131034397;
			
			public const int management_officer_3 = 2131034398;
			
			public const int manual_pairing_screen_text1 = 2131034186;
			
			public const int manufacturer_text1 = 2131034409;
			
			public const int manufacturer_text2 = 2131034410;
			
			public const int manufacturer_text3 = 2131034411;
			
			public const int manufacturer_text4 = 2131034412;
			
			public const int manufacturer_text5 = 2131034413;
			
			public const int medium = 2131034262;
			
			public const int mic_mute = 2131034148;
			
			public const int months = 2131034325;
			
			public const int morePageHelp = 2131034152;
			
			public const int neckloop_unplugged_body = 2131034253;
			
			public const int neckloop_unplugged_title = 2131034252;
			
			public const int newTekTransmitter = 2131034207;
			
			public const int no_email_client_installed_message = 2131034332;
			
			public const int no_email_client_installed_title = 2131034331;
			
			public const int no_email_configured_message = 2131034330;
			
			public const int no_email_configured_title = 2131034329;
			
			public const int no_sources_connected = 2131034167;
			
			public const int no_transmitter_connected = 2131034211;
			
			public const int off = 2131034166;
			
			public const int officialAddress_heading = 2131034399;
			
			public const int officialAddress_line1 = 2131034400;
			
			public const int officialAddress_line2 = 2131034401;
			
			public const int officialAddress_line3 = 2131034402;
			
			public const int officialAddress_line4 = 2131034403;
			
			public const int officialAddress_line5 = 2131034404;
			
			public const int officialAddress_line6 = 2131034405;
			
			public const int officialAddress_line7 = 2131034406;
			
			public const int on = 2131034165;
			
			public const int opt_out_message = 2131034328;
			
			public const int os_version = 2131034320;
			
			public const int otherWebsites_heading = 2131034442;
			
			public const int otherWebsites_text = 2131034443;
			
			public const int pairing_prompt10_body = 2131034243;
			
			public const int pairing_prompt10_title = 2131034242;
			
			public const int pairing_prompt2a_body = 2131034228;
			
			public const int pairing_prompt2a_title = 2131034227;
			
			public const int pairing_prompt3_body = 2131034230;
			
			public const int pairing_prompt3_title = 2131034229;
			
			public const int pairing_prompt4_body = 2131034232;
			
			public const int pairing_prompt4_title = 2131034231;
			
			public const int pairing_prompt6_body = 2131034234;
			
			public const int pairing_prompt6_title = 2131034233;
			
			public const int pairing_prompt7_arc_disabled_body = 2131034238;
			
			public const int pairing_prompt7_arc_disabled_title = 2131034237;
			
			public const int pairing_prompt7_arc_enabled_body = 2131034236;
			
			public const int pairing_prompt7_arc_enabled_title = 2131034235;
			
			public const int pairing_prompt8_arc_disabled_body = 2131034241;
			
			public const int pairing_prompt8_arc_enabled_body = 2131034240;
			
			public const int pairing_prompt8_title = 2131034239;
			
			public const int permissionDialogTitle = 2131034145;
			
			public const int rateAppDialogTitle = 2131034256;
			
			public const int rate_app_dialog_text = 2131034257;
			
			public const int rate_never = 2131034260;
			
			public const int rate_not_now = 2131034259;
			
			public const int rate_now = 2131034258;
			
			public const int scanBarcode = 2131034209;
			
			public const int sectionHeaderSoundBalance = 2131034149;
			
			public const int security_heading = 2131034440;
			
			public const int security_text = 2131034441;
			
			public const int send = 2131034316;
			
			public const int settingsButtonTitle = 2131034144;
			
			public const int setup_begin = 2131034180;
			
			public const int setup_language_chinese = 2131034304;
			
			public const int setup_language_czech = 2131034307;
			
			public const int setup_language_danish = 2131034309;
			
			public const int setup_language_dutch = 2131034301;
			
			public const int setup_language_english = 2131034296;
			
			public const int setup_language_france = 2131034298;
			
			public const int setup_language_german = 2131034297;
			
			public const int setup_language_hungarian = 2131034314;
			
			public const int setup_language_italian = 2131034300;
			
			public const int setup_language_japan = 2131034302;
			
			public const int setup_language_korea = 2131034313;
			
			public const int setup_language_norway = 2131034303;
			
			public const int setup_language_polish = 2131034306;
			
			public const int setup_language_portuguese = 2131034308;
			
			public const int setup_language_russia = 2131034312;
			
			public const int setup_language_spanish = 2131034299;
			
			public const int setup_language_svenska = 2131034310;
			
			public const int setup_language_taiwanese = 2131034311;
			
			public const int setup_language_turkish = 2131034305;
			
			public const int setup_screen1_text1 = 2131034178;
			
			public const int setup_screen1_text2 = 2131034179;
			
			public const int setup_screen2_text1 = 2131034181;
			
			public const int setup_screen2_text2 = 2131034182;
			
			public const int setup_screen2_text3 = 2131034183;
			
			public const int setup_screen4_text1 = 2131034184;
			
			public const int setup_screen4_text2 = 2131034185;
			
			public const int setup_screen6_text1 = 2131034187;
			
			public const int setup_screen_connect_to_SR_text = 2131034189;
			
			public const int smartRelay = 2131034154;
			
			public const int sound_settings = 2131034150;
			
			public const int spatial_configurator = 2131034147;
			
			public const int status_bar_notification_info_overflow = 2131034131;
			
			public const int streaming_not_possible = 2131034168;
			
			public const int subject_label = 2131034317;
			
			public const int tek_transmitter = 2131034208;
			
			public const int textAudioNotAvailableDiaglogMessage = 2131034255;
			
			public const int textAudioNotAvailableDiaglogTitle = 2131034254;
			
			public const int timestamp = 2131034322;
			
			public const int tinnitus_masker = 2131034146;
			
			public const int to_label = 2131034318;
			
			public const int transmitter_disconnect = 2131034210;
			
			public const int treble = 2131034164;
			
			public const int usageStatisticsMessage = 2131034159;
			
			public const int usageStatisticsTitle = 2131034158;
			
			public const int volume_alert_Max_body = 2131034218;
			
			public const int volume_alert_Max_title = 2131034217;
			
			public const int volume_alert_body = 2131034216;
			
			public const int volume_alert_title = 2131034215;
			
			public const int years = 2131034326;
			
			public const int ARCDialogTitle = 2131034562;
			
			public const int ConnectionTimedOutMessage = 2131034563;
			
			public const int NoSourceDetectedInSatellite = 2131034564;
			
			public const int Off = 2131034565;
			
			public const int On = 2131034566;
			
			public const int RC_BTN_OK = 2131034567;
			
			public const int RC_LBL_CONTINUE = 2131034568;
			
			public const int RC_LBL_RETRY = 2131034569;
			
			public const int RC_TXT_ADD_AUDIO_ONLY_DEVICE = 2131034570;
			
			public const int RC_TXT_ALPHA_ALERT_MSG = 2131034571;
			
			public const int RC_TXT_ALPHA_ALERT_TITLE = 2131034572;
			
			public const int RC_TXT_BT_NOT_AVAILABLE_MSG = 2131034573;
			
			public const int RC_TXT_CONNECTING = 2131034574;
			
			public const int RC_TXT_COULD_NOT_CONNECT = 2131034575;
			
			public const int RC_TXT_COULD_NOT_CONNECT_MSG = 2131034576;
			
			public const int RC_TXT_COULD_NOT_CONNECT_SUBMSG = 2131034577;
			
			public const int RC_TXT_COULD_NOT_CONNECT_SUBTITLE = 2131034578;
			
			public const int RC_TXT_OPEN_ARC_MODE = 2131034579;
			
			public const int RC_TXT_QUIT = 2131034580;
			
			public const int StringAppBrandAppInfoText1 = 2131034581;
			
			public const int StringAppBrandAppInfoText10 = 2131034582;
			
			public const int StringAppBrandAppInfoText11 = 2131034583;
			
			public const int StringAppBrandAppInfoText12 = 2131034584;
			
			public const int StringAppBrandAppInfoText13 = 2131034585;
			
			public const int StringAppBrandAppInfoText14 = 2131034586;
			
			public const int StringAppBrandAppInfoText15 = 2131034587;
			
			public const int StringAppBrandAppInfoText16 = 2131034588;
			
			public const int StringAppBrandAppInfoText17 = 2131034589;
			
			public const int StringAppBrandAppInfoText2 = 2131034590;
			
			public const int StringAppBrandAppInfoText3 = 2131034591;
			
			public const int StringAppBrandAppInfoText4 = 2131034592;
			
			public const int StringAppBrandAppInfoText5 = 2131034593;
			
			public const int StringAppBrandAppInfoText6 = 2131034594;
			
			public const int StringAppBrandAppInfoText7 = 2131034595;
			
			public const int StringAppBrandAppInfoText8 = 2131034596;
			
			public const int StringAppBrandAppInfoText9 = 2131034597;
			
			public const int StringDemoModeAlert5Message = 2131034598;
			
			public const int StringDemoModeAlert5Title = 2131034599;
			
			public const int StringDurationDays = 2131034600;
			
			public const int StringDurationLessThanDay = 2131034601;
			
			public const int StringDurationMonth = 2131034602;
			
			public const int StringDurationYear = 2131034603;
			
			public const int StringFindSRAlert3Message = 2131034604;
			
			public const int StringFindSRAlert3Title = 2131034605;
			
			public const int StringFindSRAlertB3Button = 2131034606;
			
			public const int StringFindSRAlertB4Button = 2131034607;
			
			public const int StringFindquitappAlertB2Button = 2131034608;
			
			public const int StringSRAlert2Button = 2131034609;
			
			public const int TekTransmitters_Title = 2131034610;
			
			public const int TxtAppInfoActivityTitle = 2131034611;
			
			public const int TxtMaxVolumeMessage = 2131034612;
			
			public const int TxtMaxVolumeNegative = 2131034613;
			
			public const int TxtMaxVolumeTitle = 2131034614;
			
			public const int access_camera_permmision_msg = 2131034615;
			
			public const int action_bar_back = 2131034616;
			
			public const int alert_button_ok = 2131034617;
			
			public const int alert_ok = 2131034618;
			
			public const int app_title = 2131034619;
			
			public const int barchivediscovery_HW = 2131034620;
			
			public const int barchivediscovery_SW = 2131034621;
			
			public const int barchivediscovery_app_vers = 2131034622;
			
			public const int barchivediscovery_help = 2131034623;
			
			public const int barchivediscovery_left_hi = 2131034624;
			
			public const int barchivediscovery_right_hi = 2131034625;
			
			public const int barchivediscovery_ss_battery = 2131034626;
			
			public const int barchivediscovery_updateSW = 2131034627;
			
			public const int barchivediscovery_versions = 2131034628;
			
			public const int broadcast_level = 2131034629;
			
			public const int browse_programs = 2131034630;
			
			public const int common_text_no = 2131034631;
			
			public const int common_text_ok_capital = 2131034632;
			
			public const int common_text_yes = 2131034633;
			
			public const int connect_your_headsets_to_change_settings_message = 2131034634;
			
			public const int connect_your_headsets_to_change_settings_title = 2131034635;
			
			public const int connectionLost = 2131034636;
			
			public const int current_program = 2131034637;
			
			public const int default_no = 2131034638;
			
			public const int default_yes = 2131034639;
			
			public const int demo_mode_dialog_restart_pairing_guide = 2131034640;
			
			public const int demo_mode_dialog_restart_pairing_guide_alert_title = 2131034641;
			
			public const int demo_mode_guide_message = 2131034642;
			
			public const int demo_mode_guide_title = 2131034643;
			
			public const int demo_mode_set_label = 2131034644;
			
			public const int device_unplugged_alert = 2131034645;
			
			public const int devices_headset = 2131034646;
			
			public const int devices_headset_message = 2131034647;
			
			public const int dialog_ok = 2131034648;
			
			public const int dialog_title = 2131034649;
			
			public const int email_body = 2131034650;
			
			public const int email_report_issue = 2131034651;
			
			public const int email_support_app = 2131034652;
			
			public const int email_support_device = 2131034653;
			
			public const int email_support_duration = 2131034654;
			
			public const int email_support_os = 2131034655;
			
			public const int exitARCModeMessage = 2131034656;
			
			public const int exitARCModeTitle = 2131034657;
			
			public const int firmware = 2131034658;
			
			public const int forget = 2131034659;
			
			public const int help_item_appInfo = 2131034660;
			
			public const int help_item_faq = 2131034661;
			
			public const int help_item_help = 2131034662;
			
			public const int left_hearing_aid = 2131034663;
			
			public const int main_menu = 2131034664;
			
			public const int menu_help = 2131034665;
			
			public const int menu_title_connected_transmitter_detail = 2131034666;
			
			public const int more_arc_discovery = 2131034667;
			
			public const int more_basic_mode = 2131034668;
			
			public const int more_diagnostics = 2131034669;
			
			public const int more_hearingAidTest = 2131034670;
			
			public const int more_screen_title = 2131034671;
			
			public const int more_streaming = 2131034672;
			
			public const int more_usage_statistics = 2131034673;
			
			public const int more_usage_statistics_desc = 2131034674;
			
			public const int msg_audio_stream = 2131034675;
			
			public const int msg_btn_cancel = 2131034676;
			
			public const int msg_btn_ok = 2131034677;
			
			public const int msg_dialog_exit_demo = 2131034678;
			
			public const int msg_disconnect_tek_transmitter = 2131034679;
			
			public const int no = 2131034680;
			
			public const int no_bluetooth_connection = 2131034681;
			
			public const int no_email_account_configured = 2131034682;
			
			public const int no_email_account_configured_title = 2131034683;
			
			public const int no_email_client_installed = 2131034684;
			
			public const int no_label = 2131034685;
			
			public const int ok = 2131034686;
			
			public const int ok_button = 2131034687;
			
			public const int ok_label = 2131034688;
			
			public const int omnia_app = 2131034689;
			
			public const int permissions_required = 2131034690;
			
			public const int privacy_policy = 2131034691;
			
			public const int program_name_Universal = 2131034692;
			
			public const int program_name_bluetooth_phone = 2131034693;
			
			public const int program_name_cross_phone = 2131034694;
			
			public const int program_name_dereverberation = 2131034695;
			
			public const int program_name_ear_protection = 2131034696;
			
			public const int program_name_fm = 2131034697;
			
			public const int program_name_home_listening = 2131034698;
			
			public const int program_name_induction_loop = 2131034699;
			
			public const int program_name_live_listening = 2131034700;
			
			public const int program_name_making_music = 2131034701;
			
			public const int program_name_music = 2131034702;
			
			public const int program_name_music_direct = 2131034703;
			
			public const int program_name_music_enhancer = 2131034704;
			
			public const int program_name_noisy_environment = 2131034705;
			
			public const int program_name_outdoor_sport = 2131034706;
			
			public const int program_name_phone_acoustically = 2131034707;
			
			public const int program_name_phone_mt = 2131034708;
			
			public const int program_name_phone_t = 2131034709;
			
			public const int program_name_privacy = 2131034710;
			
			public const int program_name_streaming_audio = 2131034711;
			
			public const int program_name_stroll = 2131034712;
			
			public const int program_name_tinnitus = 2131034713;
			
			public const int program_name_tv = 2131034714;
			
			public const int rate_no_thanks = 2131034715;
			
			public const int rate_the_app_message = 2131034716;
			
			public const int rate_yes = 2131034717;
			
			public const int reconnect = 2131034718;
			
			public const int replace_tek_transmitter = 2131034719;
			
			public const int right_hearing_aid = 2131034720;
			
			public const int sCoO1 = 2131034721;
			
			public const int sCoO10 = 2131034722;
			
			public const int sCoO11 = 2131034723;
			
			public const int sCoO12 = 2131034724;
			
			public const int sCoO13 = 2131034725;
			
			public const int sCoO14 = 2131034726;
			
			public const int sCoO15 = 2131034727;
			
			public const int sCoO16 = 2131034728;
			
			public const int sCoO17 = 2131034729;
			
			public const int sCoO18 = 2131034730;
			
			public const int sCoO19 = 2131034731;
			
			public const int sCoO2 = 2131034732;
			
			public const int sCoO3 = 2131034733;
			
			public const int sCoO4 = 2131034734;
			
			public const int sCoO6 = 2131034735;
			
			public const int sCoO7 = 2131034736;
			
			public const int sCoO8 = 2131034737;
			
			public const int sCoO9 = 2131034738;
			
			public const int sCop1 = 2131034739;
			
			public const int sCopyRightPng = 2131034740;
			
			public const int sFAQA1 = 2131034741;
			
			public const int sFAQA10 = 2131034742;
			
			public const int sFAQA11 = 2131034743;
			
			public const int sFAQA12 = 2131034744;
			
			public const int sFAQA13 = 2131034745;
			
			public const int sFAQA14 = 2131034746;
			
			public const int sFAQA15 = 2131034747;
			
			public const int sFAQA16 = 2131034748;
			
			public const int sFAQA17 = 2131034749;
			
			public const int sFAQA2 = 2131034750;
			
			public const int sFAQA3 = 2131034751;
			
			public const int sFAQA4 = 2131034752;
			
			public const int sFAQA5 = 2131034753;
			
			public const int sFAQA6 = 2131034754;
			
			public const int sFAQA7 = 2131034755;
			
			public const int sFAQA8 = 2131034756;
			
			public const int sFAQA9 = 2131034757;
			
			public const int sFAQQ1 = 2131034758;
			
			public const int sFAQQ10 = 2131034759;
			
			public const int sFAQQ11 = 2131034760;
			
			public const int sFAQQ12 = 2131034761;
			
			public const int sFAQQ13 = 2131034762;
			
			public const int sFAQQ14 = 2131034763;
			
			public const int sFAQQ15 = 2131034764;
			
			public const int sFAQQ16 = 2131034765;
			
			public const int sFAQQ17 = 2131034766;
			
			public const int sFAQQ2 = 2131034767;
			
			public const int sFAQQ3 = 2131034768;
			
			public const int sFAQQ4 = 2131034769;
			
			public const int sFAQQ5 = 2131034770;
			
			public const int sFAQQ6 = 2131034771;
			
			public const int sFAQQ7 = 2131034772;
			
			public const int sFAQQ8 = 2131034773;
			
			public const int sFAQQ9 = 2131034774;
			
			public const int sPO5 = 2131034775;
			
			public const int sPO6 = 2131034776;
			
			public const int sTC1 = 2131034777;
			
			public const int sTC10 = 2131034778;
			
			public const int sTC11 = 2131034779;
			
			public const int sTC12 = 2131034780;
			
			public const int sTC13 = 2131034781;
			
			public const int sTC14 = 2131034782;
			
			public const int sTC15 = 2131034783;
			
			public const int sTC16 = 2131034784;
			
			public const int sTC17 = 2131034785;
			
			public const int sTC18 = 2131034786;
			
			public const int sTC19 = 2131034787;
			
			public const int sTC2 = 2131034788;
			
			public const int sTC20 = 2131034789;
			
			public const int sTC21 = 2131034790;
			
			public const int sTC22 = 2131034791;
			
			public const int sTC23 = 2131034792;
			
			public const int sTC24 = 2131034793;
			
			public const int sTC25 = 2131034794;
			
			public const int sTC26 = 2131034795;
			
			public const int sTC27 = 2131034796;
			
			public const int sTC28 = 2131034797;
			
			public const int sTC29 = 2131034798;
			
			public const int sTC3 = 2131034799;
			
			public const int sTC30 = 2131034800;
			
			public const int sTC31 = 2131034801;
			
			public const int sTC32 = 2131034802;
			
			public const int sTC33 = 2131034803;
			
			public const int sTC34 = 2131034804;
			
			public const int sTC35 = 2131034805;
			
			public const int sTC36 = 2131034806;
			
			public const int sTC37 = 2131034807;
			
			public const int sTC38 = 2131034808;
			
			public const int sTC39 = 2131034809;
			
			public const int sTC4 = 2131034810;
			
			public const int sTC40 = 2131034811;
			
			public const int sTC41 = 2131034812;
			
			public const int sTC42 = 2131034813;
			
			public const int sTC43 = 2131034814;
			
			public const int sTC44 = 2131034815;
			
			public const int sTC45 = 2131034816;
			
			public const int sTC46 = 2131034817;
			
			public const int sTC47 = 2131034818;
			
			public const int sTC48 = 2131034819;
			
			public const int sTC49 = 2131034820;
			
			public const int sTC5 = 2131034821;
			
			public const int sTC50 = 2131034822;
			
			public const int sTC51 = 2131034823;
			
			public const int sTC52 = 2131034824;
			
			public const int sTC53 = 2131034825;
			
			public const int sTC54 = 2131034826;
			
			public const int sTC6 = 2131034827;
			
			public const int sTC7 = 2131034828;
			
			public const int sTC8 = 2131034829;
			
			public const int sTC9 = 2131034830;
			
			public const int sTCBackgroundChecks = 2131034831;
			
			public const int sTCFeedbackSubmissions = 2131034832;
			
			public const int sTCHeader = 2131034833;
			
			public const int sTCLicence = 2131034834;
			
			public const int sTCLicenceSoft = 2131034835;
			
			public const int sTCLimitationsOfLiability = 2131034836;
			
			public const int sTCProhibitedActitivity = 2131034837;
			
			public const int sTCServiceAgreement = 2131034838;
			
			public const int sTCTermination = 2131034839;
			
			public const int sTCThirdPartyOffers = 2131034840;
			
			public const int sTLContact = 2131034841;
			
			public const int sTLCopyright = 2131034842;
			
			public const int sTLPp1 = 2131034843;
			
			public const int sTLPp10 = 2131034844;
			
			public const int sTLPp11 = 2131034845;
			
			public const int sTLPp12 = 2131034846;
			
			public const int sTLPp13 = 2131034847;
			
			public const int sTLPp14 = 2131034848;
			
			public const int sTLPp15 = 2131034849;
			
			public const int sTLPp16 = 2131034850;
			
			public const int sTLPp17 = 2131034851;
			
			public const int sTLPp18 = 2131034852;
			
			public const int sTLPp19 = 2131034853;
			
			public const int sTLPp2 = 2131034854;
			
			public const int sTLPp20 = 2131034855;
			
			public const int sTLPp21 = 2131034856;
			
			public const int sTLPp22 = 2131034857;
			
			public const int sTLPp23 = 2131034858;
			
			public const int sTLPp24 = 2131034859;
			
			public const int sTLPp25 = 2131034860;
			
			public const int sTLPp26 = 2131034861;
			
			public const int sTLPp27 = 2131034862;
			
			public const int sTLPp28 = 2131034863;
			
			public const int sTLPp29 = 2131034864;
			
			public const int sTLPp3 = 2131034865;
			
			public const int sTLPp30 = 2131034866;
			
			public const int sTLPp4 = 2131034867;
			
			public const int sTLPp5 = 2131034868;
			
			public const int sTLPp6 = 2131034869;
			
			public const int sTLPp7 = 2131034870;
			
			public const int sTLPp8 = 2131034871;
			
			public const int sTLPp9 = 2131034872;
			
			public const int sTLPrivacyPolicy = 2131034873;
			
			public const int sTLTermsConditions = 2131034874;
			
			public const int sTitle108Version = 2131034875;
			
			public const int sTitle129ApplicationInfo = 2131034876;
			
			public const int sTitle130CorporateInformation = 2131034877;
			
			public const int sTitle131PrivacyPolicy = 2131034878;
			
			public const int sTitle132FAQ = 2131034879;
			
			public const int sTitle133TermsOfUse = 2131034880;
			
			public const int sTitle153Legal = 2131034881;
			
			public const int scan_address_permission_msg = 2131034882;
			
			public const int settings_hardware = 2131034883;
			
			public const int settings_page_title = 2131034884;
			
			public const int settings_sound_language_title = 2131034885;
			
			public const int setup_screen_action_bar_title = 2131034886;
			
			public const int setupscreen_demo_mode_cancel_button_label = 2131034887;
			
			public const int setupscreen_demo_mode_heading = 2131034888;
			
			public const int setupscreen_demo_mode_message = 2131034889;
			
			public const int setupscreen_device_unplugged_alert_message = 2131034890;
			
			public const int setupscreen_incompatible_hi_TemplateMajorLow_2_title = 2131034891;
			
			public const int setupscreen_incompatible_hi_TemplateMajorLow_message = 2131034892;
			
			public const int setupscreen_incompatible_hi_message = 2131034893;
			
			public const int setupscreen_incompatible_hi_title = 2131034894;
			
			public const int setupscreen_no_hi_message = 2131034895;
			
			public const int setupscreen_no_hi_title = 2131034896;
			
			public const int sidelook = 2131034897;
			
			public const int soldafen_email = 2131034898;
			
			public const int soundbalance = 2131034899;
			
			public const int sourcename_fmreceiver = 2131034900;
			
			public const int sourcename_inacall = 2131034901;
			
			public const int sourcename_linein = 2131034902;
			
			public const int sourcename_musicplayer = 2131034903;
			
			public const int sourcename_telecoil = 2131034904;
			
			public const int storage_read_write_permission_msg = 2131034905;
			
			public const int strOk = 2131034906;
			
			public const int strWarning = 2131034907;
			
			public const int str_BT_WARNING_LOST_CONNECTION_ARC = 2131034908;
			
			public const int str_BT_WARNING_LOST_CONNECTION_DEMO_MESSAGE = 2131034909;
			
			public const int str_BT_WARNING_LOST_CONNECTION_MESSAGE = 2131034910;
			
			public const int str_BT_WARNING_LOST_CONNECTION_RECONNECT = 2131034911;
			
			public const int str_BT_WARNING_LOST_CONNECTION_TITLE = 2131034912;
			
			public const int str_BT_WARNING_NO_ANSWER_MESSAGE = 2131034913;
			
			public const int str_LYRD_No = 2131034914;
			
			public const int str_LYRD_Retry = 2131034915;
			
			public const int str_LYRD_Unplugged_Message_1 = 2131034916;
			
			public const int str_LYRD_Unplugged_Tittle = 2131034917;
			
			public const int system_information_page_title = 2131034918;
			
			public const int terms_use = 2131034919;
			
			public const int title_audio_stream = 2131034920;
			
			public const int title_dialog_exit_demo = 2131034921;
			
			public const int title_program_select = 2131034922;
			
			public const int tx_cloud = 2131034923;
			
			public const int vc_msg_another_device_online = 2131034924;
			
			public const int vc_msg_information = 2131034925;
			
			public const int yes = 2131034926;
			
			public const int yes_label = 2131034927;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			public const int AlertDialog_AppCompat = 2131230854;
			
			public const int AlertDialog_AppCompat_Light = 2131230855;
			
			public const int AlertDialogCustom = 2131231057;
			
			public const int AlertText = 2131231066;
			
			public const int AlertTitle = 2131231065;
			
			public const int AlertVolumeSliderIcon = 2131231050;
			
			public const int Animation_AppCompat_Dialog = 2131230856;
			
			public const int Animation_AppCompat_DropDownUp = 2131230857;
			
			public const int Base_AlertDialog_AppCompat = 2131230858;
			
			public const int Base_AlertDialog_AppCompat_Light = 2131230859;
			
			public const int Base_Animation_AppCompat_Dialog = 2131230860;
			
			public const int Base_Animation_AppCompat_DropDownUp = 2131230861;
			
			public const int Base_DialogWindowTitle_AppCompat = 2131230862;
			
			public const int Base_DialogWindowTitleBackground_AppCompat = 2131230863;
			
			public const int Base_TextAppearance_AppCompat = 2131230774;
			
			public const int Base_TextAppearance_AppCompat_Body1 = 2131230775;
			
			public const int Base_TextAppearance_AppCompat_Body2 = 2131230776;
			
			public const int Base_TextAppearance_AppCompat_Button = 2131230752;
			
			public const int Base_TextAppearance_AppCompat_Caption = 2131230777;
			
			public const int Base_TextAppearance_AppCompat_Display1 = 2131230778;
			
			public const int Base_TextAppearance_AppCompat_Display2 = 2131230779;
			
			public const int Base_TextAppearance_AppCompat_Display3 = 2131230780;
			
			public const int Base_TextAppearance_AppCompat_Display4 = 2131230781;
			
			public const int Base_TextAppearance_AppCompat_Headline = 2131230782;
			
			public const int Base_TextAppearance_AppCompat_Inverse = 2131230731;
			
			public const int Base_TextAppearance_AppCompat_Large = 2131230783;
			
			public const int Base_TextAppearance_AppCompat_Large_Inverse = 2131230732;
			
			public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131230784;
			
			public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131230785;
			
			public const int Base_TextAppearance_AppCompat_Medium = 2131230786;
			
			public const int Base_TextAppearance_AppCompat_Medium_Inverse = 2131230733;
			
			public const int Base_TextAppearance_AppCompat_Menu = 2131230787;
			
			public const int Base_TextAppearance_AppCompat_SearchResult = 2131230864;
			
			public const int Base_TextAppearance_AppCompat_SearchResult_Subtitle = 2131230788;
			
			public const int Base_TextAppearance_AppCompat_SearchResult_Title = 2131230789;
			
			public const int Base_TextAppearance_AppCompat_Small = 2131230790;
			
			public const int Base_TextAppearance_AppCompat_Small_Inverse = 2131230734;
			
			public const int Base_TextAppearance_AppCompat_Subhead = 2131230791;
			
			public const int Base_TextAppearance_AppCompat_Subhead_Inverse = 2131230735;
			
			public const int Base_TextAppearance_AppCompat_Title = 2131230792;
			
			public const int Base_TextAppearance_AppCompat_Title_Inverse = 2131230736;
			
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131230847;
			
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131230793;
			
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131230794;
			
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title = 2131230795;
			
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131230796;
			
			public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131230797;
			
			public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Title = 2131230798;
			
			public const int Base_TextAppearance_AppCompat_Widget_Button = 2131230799;
			
			public const int Base_TextAppearance_AppCompat_Widget_Button_Inverse = 2131230848;
			
			public const int Base_TextAppearance_AppCompat_Widget_DropDownItem = 2131230865;
			
			public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131230800;
			
			public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131230801;
			
			public const int Base_TextAppearance_AppCompat_Widget_Switch = 2131230802;
			
			public const int Base_TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131230803;
			
			public const int Base_TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131230866;
			
			public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131230804;
			
			public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Title = 2131230805;
			
			public const int Base_Theme_AppCompat = 2131230806;
			
			public const int Base_Theme_AppCompat_CompactMenu = 2131230867;
			
			public const int Base_Theme_AppCompat_Dialog = 2131230737;
			
			public const int Base_Theme_AppCompat_Dialog_Alert = 2131230868;
			
			public const int Base_Theme_AppCompat_Dialog_FixedSize = 2131230869;
			
			public const int Base_Theme_AppCompat_Dialog_MinWidth = 2131230870;
			
			public const int Base_Theme_AppCompat_DialogWhenLarge = 2131230721;
			
			public const int Base_Theme_AppCompat_Light = 2131230807;
			
			public const int Base_Theme_AppCompat_Light_DarkActionBar = 2131230871;
			
			public const int Base_Theme_AppCompat_Light_Dialog = 2131230738;
			
			public const int Base_Theme_AppCompat_Light_Dialog_Alert = 2131230872;
			
			public const int Base_Theme_AppCompat_Light_Dialog_FixedSize = 2131230873;
			
			public const int Base_Theme_AppCompat_Light_Dialog_MinWidth = 2131230874;
			
			public const int Base_Theme_AppCompat_Light_DialogWhenLarge = 2131230722;
			
			public const int Base_ThemeOverlay_AppCompat = 2131230875;
			
			public const int Base_ThemeOverlay_AppCompat_ActionBar = 2131230876;
			
			public const int Base_ThemeOverlay_AppCompat_Dark = 2131230877;
			
			public const int Base_ThemeOverlay_AppCompat_Dark_ActionBar = 2131230878;
			
			public const int Base_ThemeOverlay_AppCompat_Light = 2131230879;
			
			public const int Base_V11_Theme_AppCompat_Dialog = 2131230739;
			
			public const int Base_V11_Theme_AppCompat_Light_Dialog = 2131230740;
			
			public const int Base_V12_Widget_AppCompat_AutoCompleteTextView = 2131230748;
			
			public const int Base_V12_Widget_AppCompat_EditText = 2131230749;
			
			public const int Base_V21_Theme_AppCompat = 2131230808;
			
			public const int Base_V21_Theme_AppCompat_Dialog = 2131230809;
			
			public const int Base_V21_Theme_AppCompat_Light = 2131230810;
			
			public const int Base_V21_Theme_AppCompat_Light_Dialog = 2131230811;
			
			public const int Base_V22_Theme_AppCompat = 2131230845;
			
			public const int Base_V22_Theme_AppCompat_Light = 2131230846;
			
			public const int Base_V23_Theme_AppCompat = 2131230849;
			
			public const int Base_V23_Theme_AppCompat_Light = 2131230850;
			
			public const int Base_V7_Theme_AppCompat = 2131230880;
			
			public const int Base_V7_Theme_AppCompat_Dialog = 2131230881;
			
			public const int Base_V7_Theme_AppCompat_Light = 2131230882;
			
			public const int Base_V7_Theme_AppCompat_Light_Dialog = 2131230883;
			
			public const int Base_V7_Widget_AppCompat_AutoCompleteTextView = 2131230884;
			
			public const int Base_V7_Widget_AppCompat_EditText = 2131230885;
			
			public const int Base_Widget_AppCompat_ActionBar = 2131230886;
			
			public const int Base_Widget_AppCompat_ActionBar_Solid = 2131230887;
			
			public const int Base_Widget_AppCompat_ActionBar_TabBar = 2131230888;
			
			public const int Base_Widget_AppCompat_ActionBar_TabText = 2131230812;
			
			public const int Base_Widget_AppCompat_ActionBar_TabView = 2131230813;
			
			public const int Base_Widget_AppCompat_ActionButton = 2131230814;
			
			public const int Base_Widget_AppCompat_ActionButton_CloseMode = 2131230815;
			
			public const int Base_Widget_AppCompat_ActionButton_Overflow = 2131230816;
			
			public const int Base_Widget_AppCompat_ActionMode = 2131230889;
			
			public const int Base_Widget_AppCompat_ActivityChooserView = 2131230890;
			
			public const int Base_Widget_AppCompat_AutoCompleteTextView = 2131230750;
			
			public const int Base_Widget_AppCompat_Button = 2131230817;
			
			public const int Base_Widget_AppCompat_Button_Borderless = 2131230818;
			
			public const int Base_Widget_AppCompat_Button_Borderless_Colored = 2131230819;
			
			public const int Base_Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131230891;
			
			public const int Base_Widget_AppCompat_Button_Colored = 2131230851;
			
			public const int Base_Widget_AppCompat_Button_Small = 2131230820;
			
			public const int Base_Widget_AppCompat_ButtonBar = 2131230821;
			
			public const int Base_Widget_AppCompat_ButtonBar_AlertDialog = 2131230892;
			
			public const int Base_Widget_AppCompat_CompoundButton_CheckBox = 2131230822;
			
			public const int Base_Widget_AppCompat_CompoundButton_RadioButton = 2131230823;
			
			public const int Base_Widget_AppCompat_CompoundButton_Switch = 2131230893;
			
			public const int Base_Widget_AppCompat_DrawerArrowToggle = 2131230720;
			
			public const int Base_Widget_AppCompat_DrawerArrowToggle_Common = 2131230894;
			
			public const int Base_Widget_AppCompat_DropDownItem_Spinner = 2131230824;
			
			public const int Base_Widget_AppCompat_EditText = 2131230751;
			
			public const int Base_Widget_AppCompat_ImageButton = 2131230825;
			
			public const int Base_Widget_AppCompat_Light_ActionBar = 2131230895;
			
			public const int Base_Widget_AppCompat_Light_ActionBar_Solid = 2131230896;
			
			public const int Base_Widget_AppCompat_Light_ActionBar_TabBar = 2131230897;
			
			public const int Base_Widget_AppCompat_Light_ActionBar_TabText = 2131230826;
			
			public const int Base_Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131230827;
			
			public const int Base_Widget_AppCompat_Light_ActionBar_TabView = 2131230828;
			
			public const int Base_Widget_AppCompat_Light_PopupMenu = 2131230829;
			
			public const int Base_Widget_AppCompat_Light_PopupMenu_Overflow = 2131230830;
			
			public const int Base_Widget_AppCompat_ListPopupWindow = 2131230831;
			
			public const int Base_Widget_AppCompat_ListView = 2131230832;
			
			public const int Base_Widget_AppCompat_ListView_DropDown = 2131230833;
			
			public const int Base_Widget_AppCompat_ListView_Menu = 2131230834;
			
			public const int Base_Widget_AppCompat_PopupMenu = 2131230835;
			
			public const int Base_Widget_AppCompat_PopupMenu_Overflow = 2131230836;
			
			public const int Base_Widget_AppCompat_PopupWindow = 2131230898;
			
			public const int Base_Widget_AppCompat_ProgressBar = 2131230741;
			
			public const int Base_Widget_AppCompat_ProgressBar_Horizontal = 2131230742;
			
			public const int Base_Widget_AppCompat_RatingBar = 2131230837;
			
			public const int Base_Widget_AppCompat_RatingBar_Indicator = 2131230852;
			
			public const int Base_Widget_AppCompat_RatingBar_Small = 2131230853;
			
			public const int Base_Widget_AppCompat_SearchView = 2131230899;
			
			public const int Base_Widget_AppCompat_SearchView_ActionBar = 2131230900;
			
			public const int Base_Widget_AppCompat_SeekBar = 2131230838;
			
			public const int Base_Widget_AppCompat_Spinner = 2131230839;
			
			public const int Base_Widget_AppCompat_Spinner_Underlined = 2131230723;
			
			public const int Base_Widget_AppCompat_TextView_SpinnerItem = 2131230840;
			
			public const int Base_Widget_AppCompat_Toolbar = 2131230901;
			
			public const int Base_Widget_AppCompat_Toolbar_Button_Navigation = 2131230841;
			
			public const int BottomMenuIcon = 2131231051;
			
			public const int Button = 2131231060;
			
			public const int CheckIcon = 2131231055;
			
			public const int EmailClientEditText = 2131231070;
			
			public const int HomeIconText = 2131231058;
			
			public const int HomeImageViewLarge = 2131231068;
			
			public const int HomeImageViewMedium = 2131231067;
			
			public const int HomeImageViewSmall = 2131231069;
			
			public const int HomeScreenProgramSelectIcon = 2131231053;
			
			public const int Label = 2131231059;
			
			public const int ListItem = 2131231061;
			
			public const int ListItemToolTip = 2131231062;
			
			public const int ListView = 2131231063;
			
			public const int ListViewFooter = 2131231045;
			
			public const int ListViewHeader = 2131231044;
			
			public const int MyActionBar = 2131231041;
			
			public const int MyActionBarTitleText = 2131231042;
			
			public const int Platform_AppCompat = 2131230743;
			
			public const int Platform_AppCompat_Light = 2131230744;
			
			public const int Platform_ThemeOverlay_AppCompat = 2131230842;
			
			public const int Platform_ThemeOverlay_AppCompat_Dark = 2131230843;
			
			public const int Platform_ThemeOverlay_AppCompat_Light = 2131230844;
			
			public const int Platform_V11_AppCompat = 2131230745;
			
			public const int Platform_V11_AppCompat_Light = 2131230746;
			
			public const int Platform_V14_AppCompat = 2131230753;
			
			public const int Platform_V14_AppCompat_Light = 2131230754;
			
			public const int Platform_Widget_AppCompat_Spinner = 2131230747;
			
			public const int ProgramSelectIcon = 2131231054;
			
			public const int RtlOverlay_DialogWindowTitle_AppCompat = 2131230760;
			
			public const int RtlOverlay_Widget_AppCompat_ActionBar_TitleItem = 2131230761;
			
			public const int RtlOverlay_Widget_AppCompat_DialogTitle_Icon = 2131230762;
			
			public const int RtlOverlay_Widget_AppCompat_PopupMenuItem = 2131230763;
			
			public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_InternalGroup = 2131230764;
			
			public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_Text = 2131230765;
			
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown = 2131230766;
			
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon1 = 2131230767;
			
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon2 = 2131230768;
			
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Query = 2131230769;
			
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Text = 2131230770;
			
			public const int RtlOverlay_Widget_AppCompat_SearchView_MagIcon = 2131230771;
			
			public const int RtlUnderlay_Widget_AppCompat_ActionButton = 2131230772;
			
			public const int RtlUnderlay_Widget_AppCompat_ActionButton_Overflow = 2131230773;
			
			public const int SwitchTextAppearance = 2131231064;
			
			public const int TextAppearance_AppCompat = 2131230902;
			
			public const int TextAppearance_AppCompat_Body1 = 2131230903;
			
			public const int TextAppearance_AppCompat_Body2 = 2131230904;
			
			public const int TextAppearance_AppCompat_Button = 2131230905;
			
			public const int TextAppearance_AppCompat_Caption = 2131230906;
			
			public const int TextAppearance_AppCompat_Display1 = 2131230907;
			
			public const int TextAppearance_AppCompat_Display2 = 2131230908;
			
			public const int TextAppearance_AppCompat_Display3 = 2131230909;
			
			public const int TextAppearance_AppCompat_Display4 = 2131230910;
			
			public const int TextAppearance_AppCompat_Headline = 2131230911;
			
			public const int TextAppearance_AppCompat_Inverse = 2131230912;
			
			public const int TextAppearance_AppCompat_Large = 2131230913;
			
			public const int TextAppearance_AppCompat_Large_Inverse = 2131230914;
			
			public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131230915;
			
			public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131230916;
			
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131230917;
			
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131230918;
			
			public const int TextAppearance_AppCompat_Medium = 2131230919;
			
			public const int TextAppearance_AppCompat_Medium_Inverse = 2131230920;
			
			public const int TextAppearance_AppCompat_Menu = 2131230921;
			
			public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131230922;
			
			public const int TextAppearance_AppCompat_SearchResult_Title = 2131230923;
			
			public const int TextAppearance_AppCompat_Small = 2131230924;
			
			public const int TextAppearance_AppCompat_Small_Inverse = 2131230925;
			
			public const int TextAppearance_AppCompat_Subhead = 2131230926;
			
			public const int TextAppearance_AppCompat_Subhead_Inverse = 2131230927;
			
			public const int TextAppearance_AppCompat_Title = 2131230928;
			
			public const int TextAppearance_AppCompat_Title_Inverse = 2131230929;
			
			public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131230930;
			
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131230931;
			
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131230932;
			
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131230933;
			
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131230934;
			
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131230935;
			
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131230936;
			
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131230937;
			
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131230938;
			
			public const int TextAppearance_AppCompat_Widget_Button = 2131230939;
			
			public const int TextAppearance_AppCompat_Widget_Button_Inverse = 2131230940;
			
			public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131230941;
			
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131230942;
			
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131230943;
			
			public const int TextAppearance_AppCompat_Widget_Switch = 2131230944;
			
			public const int TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131230945;
			
			public const int TextAppearance_StatusBar_EventContent = 2131230755;
			
			public const int TextAppearance_StatusBar_EventContent_Info = 2131230756;
			
			public const int TextAppearance_StatusBar_EventContent_Line2 = 2131230757;
			
			public const int TextAppearance_StatusBar_EventContent_Time = 2131230758;
			
			public const int TextAppearance_StatusBar_EventContent_Title = 2131230759;
			
			public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131230946;
			
			public const int TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131230947;
			
			public const int TextAppearance_Widget_AppCompat_Toolbar_Title = 2131230948;
			
			public const int TextNormal = 2131231071;
			
			public const int Theme_AppCompat = 2131230949;
			
			public const int Theme_AppCompat_CompactMenu = 2131230950;
			
			public const int Theme_AppCompat_DayNight = 2131230724;
			
			public const int Theme_AppCompat_DayNight_DarkActionBar = 2131230725;
			
			public const int Theme_AppCompat_DayNight_Dialog = 2131230726;
			
			public const int Theme_AppCompat_DayNight_Dialog_Alert = 2131230727;
			
			public const int Theme_AppCompat_DayNight_Dialog_MinWidth = 2131230728;
			
			public const int Theme_AppCompat_DayNight_DialogWhenLarge = 2131230729;
			
			public const int Theme_AppCompat_DayNight_NoActionBar = 2131230730;
			
			public const int Theme_AppCompat_Dialog = 2131230951;
			
			public const int Theme_AppCompat_Dialog_Alert = 2131230952;
			
			public const int Theme_AppCompat_Dialog_MinWidth = 2131230953;
			
			public const int Theme_AppCompat_DialogWhenLarge = 2131230954;
			
			public const int Theme_AppCompat_Light = 2131230955;
			
			public const int Theme_AppCompat_Light_DarkActionBar = 2131230956;
			
			public const int Theme_AppCompat_Light_Dialog = 2131230957;
			
			public const int Theme_AppCompat_Light_Dialog_Alert = 2131230958;
			
			public const int Theme_AppCompat_Light_Dialog_MinWidth = 2131230959;
			
			public const int Theme_AppCompat_Light_DialogWhenLarge = 2131230960;
			
			public const int Theme_AppCompat_Light_NoActionBar = 2131230961;
			
			public const int Theme_AppCompat_NoActionBar = 2131230962;
			
			public const int Theme_AppDefault = 2131231040;
			
			public const int Theme_Default = 2131231039;
			
			public const int Theme_Default_Developer = 2131231043;
			
			public const int Theme_Splash = 2131231038;
			
			public const int ThemeOverlay_AppCompat = 2131230963;
			
			public const int ThemeOverlay_AppCompat_ActionBar = 2131230964;
			
			public const int ThemeOverlay_AppCompat_Dark = 2131230965;
			
			public const int ThemeOverlay_AppCompat_Dark_ActionBar = 2131230966;
			
			public const int ThemeOverlay_AppCompat_Light = 2131230967;
			
			public const int TinitusSliderIcon = 2131231052;
			
			public const int VolumeSliderIcon = 2131231049;
			
			public const int Widget_AppCompat_ActionBar = 2131230968;
			
			public const int Widget_AppCompat_ActionBar_Solid = 2131230969;
			
			public const int Widget_AppCompat_ActionBar_TabBar = 2131230970;
			
			public const int Widget_AppCompat_ActionBar_TabText = 2131230971;
			
			public const int Widget_AppCompat_ActionBar_TabView = 2131230972;
			
			public const int Widget_AppCompat_ActionButton = 2131230973;
			
			public const int Widget_AppCompat_ActionButton_CloseMode = 2131230974;
			
			public const int Widget_AppCompat_ActionButton_Overflow = 2131230975;
			
			public const int Widget_AppCompat_ActionMode = 2131230976;
			
			public const int Widget_AppCompat_ActivityChooserView = 2131230977;
			
			public const int Widget_AppCompat_AutoCompleteTextView = 2131230978;
			
			public const int Widget_AppCompat_Button = 2131230979;
			
			public const int Widget_AppCompat_Button_Borderless = 2131230980;
			
			public const int Widget_AppCompat_Button_Borderless_Colored = 2131230981;
			
			public const int Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131230982;
			
			public const int Widget_AppCompat_Button_Colored = 2131230983;
			
			public const int Widget_AppCompat_Button_Small = 2131230984;
			
			public const int Widget_AppCompat_ButtonBar = 2131230985;
			
			public const int Widget_AppCompat_ButtonBar_AlertDialog = 2131230986;
			
			public const int Widget_AppCompat_CompoundButton_CheckBox = 2131230987;
			
			public const int Widget_AppCompat_CompoundButton_RadioButton = 2131230988;
			
			public const int Widget_AppCompat_CompoundButton_Switch = 2131230989;
			
			public const int Widget_AppCompat_DrawerArrowToggle = 2131230990;
			
			public const int Widget_AppCompat_DropDownItem_Spinner = 2131230991;
			
			public const int Widget_AppCompat_EditText = 2131230992;
			
			public const int Widget_AppCompat_ImageButton = 2131230993;
			
			public const int Widget_AppCompat_Light_ActionBar = 2131230994;
			
			public const int Widget_AppCompat_Light_ActionBar_Solid = 2131230995;
			
			public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131230996;
			
			public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131230997;
			
			public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131230998;
			
			public const int Widget_AppCompat_Light_ActionBar_TabText = 2131230999;
			
			public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131231000;
			
			public const int Widget_AppCompat_Light_ActionBar_TabView = 2131231001;
			
			public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131231002;
			
			public const int Widget_AppCompat_Light_ActionButton = 2131231003;
			
			public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131231004;
			
			public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131231005;
			
			public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131231006;
			
			public const int Widget_AppCompat_Light_ActivityChooserView = 2131231007;
			
			public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131231008;
			
			public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131231009;
			
			public const int Widget_AppCompat_Light_ListPopupWindow = 2131231010;
			
			public const int Widget_AppCompat_Light_ListView_DropDown = 2131231011;
			
			public const int Widget_AppCompat_Light_PopupMenu = 2131231012;
			
			public const int Widget_AppCompat_Light_PopupMenu_Overflow = 2131231013;
			
			public const int Widget_AppCompat_Light_SearchView = 2131231014;
			
			public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131231015;
			
			public const int Widget_AppCompat_ListPopupWindow = 2131231016;
			
			public const int Widget_AppCompat_ListView = 2131231017;
			
			public const int Widget_AppCompat_ListView_DropDown = 2131231018;
			
			public const int Widget_AppCompat_ListView_Menu = 2131231019;
			
			public const int Widget_AppCompat_PopupMenu = 2131231020;
			
			public const int Widget_AppCompat_PopupMenu_Overflow = 2131231021;
			
			public const int Widget_AppCompat_PopupWindow = 2131231022;
			
			public const int Widget_AppCompat_ProgressBar = 2131231023;
			
			public const int Widget_AppCompat_ProgressBar_Horizontal = 2131231024;
			
			public const int Widget_AppCompat_RatingBar = 2131231025;
			
			public const int Widget_AppCompat_RatingBar_Indicator = 2131231026;
			
			public const int Widget_AppCompat_RatingBar_Small = 2131231027;
			
			public const int Widget_AppCompat_SearchView = 2131231028;
			
			public const int Widget_AppCompat_SearchView_ActionBar = 2131231029;
			
			public const int Widget_AppCompat_SeekBar = 2131231030;
			
			public const int Widget_AppCompat_Spinner = 2131231031;
			
			public const int Widget_AppCompat_Spinner_DropDown = 2131231032;
			
			public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131231033;
			
			public const int Widget_AppCompat_Spinner_Underlined = 2131231034;
			
			public const int Widget_AppCompat_TextView_SpinnerItem = 2131231035;
			
			public const int Widget_AppCompat_Toolbar = 2131231036;
			
			public const int Widget_AppCompat_Toolbar_Button_Navigation = 2131231037;
			
			public const int Widget_TextView_Black = 2131231046;
			
			public const int Widget_TextView_White = 2131231047;
			
			public const int WidgetButton = 2131231056;
			
			public const int WidgetVolumeBar = 2131231048;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
			public const int ActionBar_background = 10;
			
			public const int ActionBar_backgroundSplit = 12;
			
			public const int ActionBar_backgroundStacked = 11;
			
			public const int ActionBar_contentInsetEnd = 21;
			
			public const int ActionBar_contentInsetLeft = 22;
			
			public const int ActionBar_contentInsetRight = 23;
			
			public const int ActionBar_contentInsetStart = 20;
			
			public const int ActionBar_customNavigationLayout = 13;
			
			public const int ActionBar_displayOptions = 3;
			
			public const int ActionBar_divider = 9;
			
			public const int ActionBar_elevation = 24;
			
			public const int ActionBar_height = 0;
			
			public const int ActionBar_hideOnContentScroll = 19;
			
			public const int ActionBar_homeAsUpIndicator = 26;
			
			public const int ActionBar_homeLayout = 14;
			
			public const int ActionBar_icon = 7;
			
			public const int ActionBar_indeterminateProgressStyle = 16;
			
			public const int ActionBar_itemPadding = 18;
			
			public const int ActionBar_logo = 8;
			
			public const int ActionBar_navigationMode = 2;
			
			public const int ActionBar_popupTheme = 25;
			
			public const int ActionBar_progressBarPadding = 17;
			
			public const int ActionBar_progressBarStyle = 15;
			
			public const int ActionBar_subtitle = 4;
			
			public const int ActionBar_subtitleTextStyle = 6;
			
			public const int ActionBar_title = 1;
			
			public const int ActionBar_titleTextStyle = 5;
			
			public const int ActionBarLayout_android_layout_gravity = 0;
			
			public const int ActionMenuItemView_android_minWidth = 0;
			
			public const int ActionMode_background = 3;
			
			public const int ActionMode_backgroundSplit = 4;
			
			public const int ActionMode_closeItemLayout = 5;
			
			public const int ActionMode_height = 0;
			
			public const int ActionMode_subtitleTextStyle = 2;
			
			public const int ActionMode_titleTextStyle = 1;
			
			public const int ActivityChooserView_expandActivityOverflowButtonDrawable = 1;
			
			public const int ActivityChooserView_initialActivityCount = 0;
			
			public const int AlertDialog_android_layout = 0;
			
			public const int AlertDialog_buttonPanelSideLayout = 1;
			
			public const int AlertDialog_listItemLayout = 5;
			
			public const int AlertDialog_listLayout = 2;
			
			public const int AlertDialog_multiChoiceItemLayout = 3;
			
			public const int AlertDialog_singleChoiceItemLayout = 4;
			
			public const int AppCompatImageView_android_src = 0;
			
			public const int AppCompatImageView_srcCompat = 1;
			
			public const int AppCompatTextView_android_textAppearance = 0;
			
			public const int AppCompatTextView_textAllCaps = 1;
			
			public const int AppCompatTheme_actionBarDivider = 23;
			
			public const int AppCompatTheme_actionBarItemBackground = 24;
			
			public const int AppCompatTheme_actionBarPopupTheme = 17;
			
			public const int AppCompatTheme_actionBarSize = 22;
			
			public const int AppCompatTheme_actionBarSplitStyle = 19;
			
			public const int AppCompatTheme_actionBarStyle = 18;
			
			public const int AppCompatTheme_actionBarTabBarStyle = 13;
			
			public const int AppCompatTheme_actionBarTabStyle = 12;
			
			public const int AppCompatTheme_actionBarTabTextStyle = 14;
			
			public const int AppCompatTheme_actionBarTheme = 20;
			
			public const int AppCompatTheme_actionBarWidgetTheme = 21;
			
			public const int AppCompatTheme_actionButtonStyle = 49;
			
			public const int AppCompatTheme_actionDropDownStyle = 45;
			
			public const int AppCompatTheme_actionMenuTextAppearance = 25;
			
			public const int AppCompatTheme_actionMenuTextColor = 26;
			
			public const int AppCompatTheme_actionModeBackground = 29;
			
			public const int AppCompatTheme_actionModeCloseButtonStyle = 28;
			
			public const int AppCompatTheme_actionModeCloseDrawable = 31;
			
			public const int AppCompatTheme_actionModeCopyDrawable = 33;
			
			public const int AppCompatTheme_actionModeCutDrawable = 32;
			
			public const int AppCompatTheme_actionModeFindDrawable = 37;
			
			public const int AppCompatTheme_actionModePasteDrawable = 34;
			
			public const int AppCompatTheme_actionModePopupWindowStyle = 39;
			
			public const int AppCompatTheme_actionModeSelectAllDrawable = 35;
			
			public const int AppCompatTheme_actionModeShareDrawable = 36;
			
			public const int AppCompatTheme_actionModeSplitBackground = 30;
			
			public const int AppCompatTheme_actionModeStyle = 27;
			
			public const int AppCompatTheme_actionModeWebSearchDrawable = 38;
			
			public const int AppCompatTheme_actionOverflowButtonStyle = 15;
			
			public const int AppCompatTheme_actionOverflowMenuStyle = 16;
			
			public const int AppCompatTheme_activityChooserViewStyle = 57;
			
			public const int AppCompatTheme_alertDialogButtonGroupStyle = 92;
			
			public const int AppCompatTheme_alertDialogCenterButtons = 93;
			
			public const int AppCompatTheme_alertDialogStyle = 91;
			
			public const int AppCompatTheme_alertDialogTheme = 94;
			
			public const int AppCompatTheme_android_windowAnimationStyle = 1;
			
			public const int AppCompatTheme_android_windowIsFloating = 0;
			
			public const int AppCompatTheme_autoCompleteTextViewStyle = 99;
			
			public const int AppCompatTheme_borderlessButtonStyle = 54;
			
			public const int AppCompatTheme_buttonBarButtonStyle = 51;
			
			public const int AppCompatTheme_buttonBarNegativeButtonStyle = 97;
			
			public const int AppCompatTheme_buttonBarNeutralButtonStyle = 98;
			
			public const int AppCompatTheme_buttonBarPositiveButtonStyle = 96;
			
			public const int AppCompatTheme_buttonBarStyle = 50;
			
			public const int AppCompatTheme_buttonStyle = 100;
			
			public const int AppCompatTheme_buttonStyleSmall = 101;
			
			public const int AppCompatTheme_checkboxStyle = 102;
			
			public const int AppCompatTheme_checkedTextViewStyle = 103;
			
			public const int AppCompatTheme_colorAccent = 84;
			
			public const int AppCompatTheme_colorButtonNormal = 88;
			
			public const int AppCompatTheme_colorControlActivated = 86;
			
			public const int AppCompatTheme_colorControlHighlight = 87;
			
			public const int AppCompatTheme_colorControlNormal = 85;
			
			public const int AppCompatTheme_colorPrimary = 82;
			
			public const int AppCompatTheme_colorPrimaryDark = 83;
			
			public const int AppCompatTheme_colorSwitchThumbNormal = 89;
			
			public const int AppCompatTheme_controlBackground = 90;
			
			public const int AppCompatTheme_dialogPreferredPadding = 43;
			
			public const int AppCompatTheme_dialogTheme = 42;
			
			public const int AppCompatTheme_dividerHorizontal = 56;
			
			public const int AppCompatTheme_dividerVertical = 55;
			
			public const int AppCompatTheme_dropDownListViewStyle = 74;
			
			public const int AppCompatTheme_dropdownListPreferredItemHeight = 46;
			
			public const int AppCompatTheme_editTextBackground = 63;
			
			public const int AppCompatTheme_editTextColor = 62;
			
			public const int AppCompatTheme_editTextStyle = 104;
			
			public const int AppCompatTheme_homeAsUpIndicator = 48;
			
			public const int AppCompatTheme_imageButtonStyle = 64;
			
			public const int AppCompatTheme_listChoiceBackgroundIndicator = 81;
			
			public const int AppCompatTheme_listDividerAlertDialog = 44;
			
			public const int AppCompatTheme_listPopupWindowStyle = 75;
			
			public const int AppCompatTheme_listPreferredItemHeight = 69;
			
			public const int AppCompatTheme_listPreferredItemHeightLarge = 71;
			
			public const int AppCompatTheme_listPreferredItemHeightSmall = 70;
			
			public const int AppCompatTheme_listPreferredItemPaddingLeft = 72;
			
			public const int AppCompatTheme_listPreferredItemPaddingRight = 73;
			
			public const int AppCompatTheme_panelBackground = 78;
			
			public const int AppCompatTheme_panelMenuListTheme = 80;
			
			public const int AppCompatTheme_panelMenuListWidth = 79;
			
			public const int AppCompatTheme_popupMenuStyle = 60;
			
			public const int AppCompatTheme_popupWindowStyle = 61;
			
			public const int AppCompatTheme_radioButtonStyle = 105;
			
			public const int AppCompatTheme_ratingBarStyle = 106;
			
			public const int AppCompatTheme_ratingBarStyleIndicator = 107;
			
			public const int AppCompatTheme_ratingBarStyleSmall = 108;
			
			public const int AppCompatTheme_searchViewStyle = 68;
			
			public const int AppCompatTheme_seekBarStyle = 109;
			
			public const int AppCompatTheme_selectableItemBackground = 52;
			
			public const int AppCompatTheme_selectableItemBackgroundBorderless = 53;
			
			public const int AppCompatTheme_spinnerDropDownItemStyle = 47;
			
			public const int AppCompatTheme_spinnerStyle = 110;
			
			public const int AppCompatTheme_switchStyle = 111;
			
			public const int AppCompatTheme_textAppearanceLargePopupMenu = 40;
			
			public const int AppCompatTheme_textAppearanceListItem = 76;
			
			public const int AppCompatTheme_textAppearanceListItemSmall = 77;
			
			public const int AppCompatTheme_textAppearanceSearchResultSubtitle = 66;
			
			public const int AppCompatTheme_textAppearanceSearchResultTitle = 65;
			
			public const int AppCompatTheme_textAppearanceSmallPopupMenu = 41;
			
			public const int AppCompatTheme_textColorAlertDialogListItem = 95;
			
			public const int AppCompatTheme_textColorSearchUrl = 67;
			
			public const int AppCompatTheme_toolbarNavigationButtonStyle = 59;
			
			public const int AppCompatTheme_toolbarStyle = 58;
			
			public const int AppCompatTheme_windowActionBar = 2;
			
			public const int AppCompatTheme_windowActionBarOverlay = 4;
			
			public const int AppCompatTheme_windowActionModeOverlay = 5;
			
			public const int AppCompatTheme_windowFixedHeightMajor = 9;
			
			public const int AppCompatTheme_windowFixedHeightMinor = 7;
			
			public const int AppCompatTheme_windowFixedWidthMajor = 6;
			
			public const int AppCompatTheme_windowFixedWidthMinor = 8;
			
			public const int AppCompatTheme_windowMinWidthMajor = 10;
			
			public const int AppCompatTheme_windowMinWidthMinor = 11;
			
			public const int AppCompatTheme_windowNoTitle = 3;
			
			public const int ButtonBarLayout_allowStacking = 0;
			
			public const int CompoundButton_android_button = 0;
			
			public const int CompoundButton_buttonTint = 1;
			
			public const int CompoundButton_buttonTintMode = 2;
			
			public const int DrawerArrowToggle_arrowHeadLength = 4;
			
			public const int DrawerArrowToggle_arrowShaftLength = 5;
			
			public const int DrawerArrowToggle_barLength = 6;
			
			public const int DrawerArrowToggle_color = 0;
			
			public const int DrawerArrowToggle_drawableSize = 2;
			
			public const int DrawerArrowToggle_gapBetweenBars = 3;
			
			public const int DrawerArrowToggle_spinBars = 1;
			
			public const int DrawerArrowToggle_thickness = 7;
			
			public const int LinearLayoutCompat_android_baselineAligned = 2;
			
			public const int LinearLayoutCompat_android_baselineAlignedChildIndex = 3;
			
			public const int LinearLayoutCompat_android_gravity = 0;
			
			public const int LinearLayoutCompat_android_orientation = 1;
			
			public const int LinearLayoutCompat_android_weightSum = 4;
			
			public const int LinearLayoutCompat_divider = 5;
			
			public const int LinearLayoutCompat_dividerPadding = 8;
			
			public const int LinearLayoutCompat_measureWithLargestChild = 6;
			
			public const int LinearLayoutCompat_showDividers = 7;
			
			public const int LinearLayoutCompat_Layout_android_layout_gravity = 0;
			
			public const int LinearLayoutCompat_Layout_android_layout_height = 2;
			
			public const int LinearLayoutCompat_Layout_android_layout_weight = 3;
			
			public const int LinearLayoutCompat_Layout_android_layout_width = 1;
			
			public const int ListPopupWindow_android_dropDownHorizontalOffset = 0;
			
			public const int ListPopupWindow_android_dropDownVerticalOffset = 1;
			
			public const int MenuGroup_android_checkableBehavior = 5;
			
			public const int MenuGroup_android_enabled = 0;
			
			public const int MenuGroup_android_id = 1;
			
			public const int MenuGroup_android_menuCategory = 3;
			
			public const int MenuGroup_android_orderInCategory = 4;
			
			public const int MenuGroup_android_visible = 2;
			
			public const int MenuItem_actionLayout = 14;
			
			public const int MenuItem_actionProviderClass = 16;
			
			public const int MenuItem_actionViewClass = 15;
			
			public const int MenuItem_android_alphabeticShortcut = 9;
			
			public const int MenuItem_android_checkable = 11;
			
			public const int MenuItem_android_checked = 3;
			
			public const int MenuItem_android_enabled = 1;
			
			public const int MenuItem_android_icon = 0;
			
			public const int MenuItem_android_id = 2;
			
			public const int MenuItem_android_menuCategory = 5;
			
			public const int MenuItem_android_numericShortcut = 10;
			
			public const int MenuItem_android_onClick = 12;
			
			public const int MenuItem_android_orderInCategory = 6;
			
			public const int MenuItem_android_title = 7;
			
			public const int MenuItem_android_titleCondensed = 8;
			
			public const int MenuItem_android_visible = 4;
			
			public const int MenuItem_showAsAction = 13;
			
			public const int MenuView_android_headerBackground = 4;
			
			public const int MenuView_android_horizontalDivider = 2;
			
			public const int MenuView_android_itemBackground = 5;
			
			public const int MenuView_android_itemIconDisabledAlpha = 6;
			
			public const int MenuView_android_itemTextAppearance = 1;
			
			public const int MenuView_android_verticalDivider = 3;
			
			public const int MenuView_android_windowAnimationStyle = 0;
			
			public const int MenuView_preserveIconSpacing = 7;
			
			public const int PopupWindow_android_popupBackground = 0;
			
			public const int PopupWindow_overlapAnchor = 1;
			
			public const int PopupWindowBackgroundState_state_above_anchor = 0;
			
			public const int SearchView_android_focusable = 0;
			
			public const int SearchView_android_imeOptions = 3;
			
			public const int SearchView_android_inputType = 2;
			
			public const int SearchView_android_maxWidth = 1;
			
			public const int SearchView_closeIcon = 8;
			
			public const int SearchView_commitIcon = 13;
			
			public const int SearchView_defaultQueryHint = 7;
			
			public const int SearchView_goIcon = 9;
			
			public const int SearchView_iconifiedByDefault = 5;
			
			public const int SearchView_layout = 4;
			
			public const int SearchView_queryBackground = 15;
			
			public const int SearchView_queryHint = 6;
			
			public const int SearchView_searchHintIcon = 11;
			
			public const int SearchView_searchIcon = 10;
			
			public const int SearchView_submitBackground = 16;
			
			public const int SearchView_suggestionRowLayout = 14;
			
			public const int SearchView_voiceIcon = 12;
			
			public const int Spinner_android_dropDownWidth = 3;
			
			public const int Spinner_android_entries = 0;
			
			public const int Spinner_android_popupBackground = 1;
			
			public const int Spinner_android_prompt = 2;
			
			public const int Spinner_popupTheme = 4;
			
			public const int SwitchCompat_android_textOff = 1;
			
			public const int SwitchCompat_android_textOn = 0;
			
			public const int SwitchCompat_android_thumb = 2;
			
			public const int SwitchCompat_showText = 9;
			
			public const int SwitchCompat_splitTrack = 8;
			
			public const int SwitchCompat_switchMinWidth = 6;
			
			public const int SwitchCompat_switchPadding = 7;
			
			public const int SwitchCompat_switchTextAppearance = 5;
			
			public const int SwitchCompat_thumbTextPadding = 4;
			
			public const int SwitchCompat_track = 3;
			
			public const int TextAppearance_android_shadowColor = 4;
			
			public const int TextAppearance_android_shadowDx = 5;
			
			public const int TextAppearance_android_shadowDy = 6;
			
			public const int TextAppearance_android_shadowRadius = 7;
			
			public const int TextAppearance_android_textColor = 3;
			
			public const int TextAppearance_android_textSize = 0;
			
			public const int TextAppearance_android_textStyle = 2;
			
			public const int TextAppearance_android_typeface = 1;
			
			public const int TextAppearance_textAllCaps = 8;
			
			public const int Toolbar_android_gravity = 0;
			
			public const int Toolbar_android_minHeight = 1;
			
			public const int Toolbar_collapseContentDescription = 19;
			
			public const int Toolbar_collapseIcon = 18;
			
			public const int Toolbar_contentInsetEnd = 6;
			
			public const int Toolbar_contentInsetLeft = 7;
			
			public const int Toolbar_contentInsetRight = 8;
			
			public const int Toolbar_contentInsetStart = 5;
			
			public const int Toolbar_logo = 4;
			
			public const int Toolbar_logoDescription = 22;
			
			public const int Toolbar_maxButtonHeight = 17;
			
			public const int Toolbar_navigationContentDescription = 21;
			
			public const int Toolbar_navigationIcon = 20;
			
			public const int Toolbar_popupTheme = 9;
			
			public const int Toolbar_subtitle = 3;
			
			public const int Toolbar_subtitleTextAppearance = 11;
			
			public const int Toolbar_subtitleTextColor = 24;
			
			public const int Toolbar_title = 2;
			
			public const int Toolbar_titleMarginBottom = 16;
			
			public const int Toolbar_titleMarginEnd = 14;
			
			public const int Toolbar_titleMarginStart = 13;
			
			public const int Toolbar_titleMarginTop = 15;
			
			public const int Toolbar_titleMargins = 12;
			
			public const int Toolbar_titleTextAppearance = 10;
			
			public const int Toolbar_titleTextColor = 23;
			
			public const int View_android_focusable = 1;
			
			public const int View_android_theme = 0;
			
			public const int View_paddingEnd = 3;
			
			public const int View_paddingStart = 2;
			
			public const int View_theme = 4;
			
			public const int ViewBackgroundHelper_android_background = 0;
			
			public const int ViewBackgroundHelper_backgroundTint = 1;
			
			public const int ViewBackgroundHelper_backgroundTintMode = 2;
			
			public const int ViewStubCompat_android_id = 0;
			
			public const int ViewStubCompat_android_inflatedId = 2;
			
			public const int ViewStubCompat_android_layout = 1;
			
			public const int custom_image_view_theme_dependent_image = 0;
			
			public static int[] ActionBar = new int[] {
					2130771969, 2130771971, 2130771972, 2130771973, 2130771974, 2130771975, 2130771976, 2130771977, 2130771978,
					2130771979, 2130771980, 2130771981, 2130771982, 2130771983, 2130771984, 2130771985, 2130771986, 2130771987,
					2130771988, 2130771989, 2130771990, 2130771991, 2130771992, 2130771993, 2130771994, 2130771995, 2130772052};
			
			public static int[] ActionBarLayout = new int[] {
					16842931};
			
			public static int[] ActionMenuItemView = new int[] {
					16843071};
			
			public static int[] ActionMenuView;
			
			public static int[] ActionMode = new int[] {
					2130771969, 2130771975, 2130771976, 2130771980, 2130771982, 2130771996};
			
			public static int[] ActivityChooserView = new int[] {
					2130771997, 2130771998};
			
			public static int[] AlertDialog = new int[] {
					16842994, 2130771999, 2130772000, 2130772001, 2130772002, 2130772003};
			
			public static int[] AppCompatImageView = new int[] {
					16843033, 2130772004};
			
			public static int[] AppCompatTextView = new int[] {
					16842804, 2130772005};
			
			public static int[] AppCompatTheme = new int[] {
					16842839, 16842926, 2130772006, 2130772007, 2130772008, 2130772009, 2130772010, 2130772011, 2130772012,
					2130772013, 2130772014, 2130772015, 2130772016, 2130772017, 2130772018, 2130772019, 2130772020, 2130772021,
					2130772022, 2130772023, 2130772024, 2130772025, 2130772026, 2130772027, 2130772028, 2130772029, 2130772030,
					2130772031, 2130772032, 2130772033, 2130772034, 2130772035, 2130772036, 2130772037, 2130772038, 2130772039,
					2130772040, 2130772041, 2130772042, 2130772043, 2130772044, 2130772045, 2130772046, 2130772047, 2130772048,
					2130772049, 2130772050, 2130772051, 2130772052, 2130772053, 2130772054, 2130772055, 2130772056, 2130772057,
					2130772058, 2130772059, 2130772060, 2130772061, 2130772062, 2130772063, 2130772064, 2130772065, 2130772066,
					2130772067, 2130772068, 2130772069, 2130772070, 2130772071, 2130772072, 2130772073, 2130772074, 2130772075,
					2130772076, 2130772077, 2130772078, 2130772079, 2130772080, 2130772081, 2130772082, 2130772083, 2130772084,
					2130772085, 2130772086, 2130772087, 2130772088, 2130772089, 2130772090, 2130772091, 2130772092, 2130772093,
					2130772094, 2130772095, 2130772096, 2130772097, 2130772098, 2130772099, 2130772100, 2130772101, 2130772102,
					2130772103, 2130772104, 2130772105, 2130772106, 2130772107, 2130772108, 2130772109, 2130772110, 2130772111,
					2130772112, 2130772113, 2130772114, 2130772115};
			
			public static int[] ButtonBarLayout = new int[] {
					2130772116};
			
			public static int[] CompoundButton = new int[] {
					16843015, 2130772117, 2130772118};
			
			public static int[] DrawerArrowToggle = new int[] {
					2130772119, 2130772120, 2130772121, 2130772122, 2130772123, 2130772124, 2130772125, 2130772126};
			
			public static int[] LinearLayoutCompat = new int[] {
					16842927, 16842948, 16843046, 16843047, 16843048, 2130771979, 2130772127, 2130772128, 2130772129};
			
			public static int[] LinearLayoutCompat_Layout = new int[] {
					16842931, 16842996, 16842997, 16843137};
			
			public static int[] ListPopupWindow = new int[] {
					16843436, 16843437};
			
			public static int[] MenuGroup = new int[] {
					16842766, 16842960, 16843156, 16843230, 16843231, 16843232};
			
			public static int[] MenuItem = new int[] {
					16842754, 16842766, 16842960, 16843014, 16843156, 16843230, 16843231, 16843233, 16843234,
					16843235, 16843236, 16843237, 16843375, 2130772130, 2130772131, 2130772132, 2130772133};
			
			public static int[] MenuView = new int[] {
					16842926, 16843052, 16843053, 16843054, 16843055, 16843056, 16843057, 2130772134};
			
			public static int[] PopupWindow = new int[] {
					16843126, 2130772135};
			
			public static int[] PopupWindowBackgroundState = new int[] {
					2130772136};
			
			public static int[] SearchView = new int[] {
					16842970, 16843039, 16843296, 16843364, 2130772137, 2130772138, 2130772139, 2130772140, 2130772141,
					2130772142, 2130772143, 2130772144, 2130772145, 2130772146, 2130772147, 2130772148, 2130772149};
			
			public static int[] Spinner = new int[] {
					16842930, 16843126, 16843131, 16843362, 2130771995};
			
			public static int[] SwitchCompat = new int[] {
					16843044, 16843045, 16843074, 2130772150, 2130772151, 2130772152, 2130772153, 2130772154, 2130772155,
					2130772156};
			
			public static int[] TextAppearance = new int[] {
					16842901, 16842902, 16842903, 16842904, 16843105, 16843106, 16843107, 16843108, 2130772005};
			
			public static int[] Toolbar = new int[] {
					16842927, 16843072, 2130771971, 2130771974, 2130771978, 2130771990, 2130771991, 2130771992, 2130771993,
					2130771995, 2130772157, 2130772158, 2130772159, 2130772160, 2130772161, 2130772162, 2130772163, 2130772164,
					2130772165, 2130772166, 2130772167, 2130772168, 2130772169, 2130772170, 2130772171};
			
			public static int[] View = new int[] {
					16842752, 16842970, 2130772172, 2130772173, 2130772174};
			
			public static int[] ViewBackgroundHelper = new int[] {
					16842964, 2130772175, 2130772176};
			
			public static int[] ViewStubCompat = new int[] {
					16842960, 16842994, 16842995};
			
			public static int[] custom_image_view = new int[] {
					2130772177};
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
