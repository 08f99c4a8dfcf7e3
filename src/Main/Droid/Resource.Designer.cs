#pragma warning disable 1591

namespace LoyaltyApp.Droid {
	
	
	/// <summary>Resource designer</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
			global::ZXing.Mobile.Resource.Id.contentFrame = global::LoyaltyApp.Droid.Resource.Id.contentFrame;
			global::ZXing.Mobile.Resource.Layout.zxingscanneractivitylayout = global::LoyaltyApp.Droid.Resource.Layout.zxingscanneractivitylayout;
			global::ZXing.Mobile.Resource.Layout.zxingscannerfragmentlayout = global::LoyaltyApp.Droid.Resource.Layout.zxingscannerfragmentlayout;
		}
		
		public class Array {
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
			
			public const int country = 2131492865;
			
			public const int planets_array = 2131492864;
		}
		
		public class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
			
			public const int buttonSize = 2130771971;
			
			public const int circleCrop = 2130771970;
			
			public const int colorScheme = 2130771972;
			
			public const int font = 2130771981;
			
			public const int fontProviderAuthority = 2130771974;
			
			public const int fontProviderCerts = 2130771977;
			
			public const int fontProviderFetchStrategy = 2130771978;
			
			public const int fontProviderFetchTimeout = 2130771979;
			
			public const int fontProviderPackage = 2130771975;
			
			public const int fontProviderQuery = 2130771976;
			
			public const int fontStyle = 2130771980;
			
			public const int fontWeight = 2130771982;
			
			public const int imageAspectRatio = 2130771969;
			
			public const int imageAspectRatioAdjust = 2130771968;
			
			public const int scopeUris = 2130771973;
			
			public const int swipeActionLeft = 2130771991;
			
			public const int swipeActionRight = 2130771992;
			
			public const int swipeAnimationTime = 2130771984;
			
			public const int swipeBackView = 2130771989;
			
			public const int swipeCloseAllItemsWhenMoveList = 2130771987;
			
			public const int swipeDrawableChecked = 2130771993;
			
			public const int swipeDrawableUnchecked = 2130771994;
			
			public const int swipeFrontView = 2130771988;
			
			public const int swipeMode = 2130771990;
			
			public const int swipeOffsetLeft = 2130771985;
			
			public const int swipeOffsetRight = 2130771986;
			
			public const int swipeOpenOnLongPress = 2130771983;
		}
		
		public class Boolean {
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
			
			public const int abc_action_bar_embed_tabs = 2131296256;
		}
		
		public class Color {
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
			
			public const int background_app = 2131165199;
			
			public const int background_list_back = 2131165200;
			
			public const int background_list_front = 2131165201;
			
			public const int background_new_tag = 2131165205;
			
			public const int common_google_signin_btn_text_dark = 2131165207;
			
			public const int common_google_signin_btn_text_dark_default = 2131165184;
			
			public const int common_google_signin_btn_text_dark_disabled = 2131165185;
			
			public const int common_google_signin_btn_text_dark_focused = 2131165186;
			
			public const int common_google_signin_btn_text_dark_pressed = 2131165187;
			
			public const int common_google_signin_btn_text_light = 2131165208;
			
			public const int common_google_signin_btn_text_light_default = 2131165188;
			
			public const int common_google_signin_btn_text_light_disabled = 2131165189;
			
			public const int common_google_signin_btn_text_light_focused = 2131165190;
			
			public const int common_google_signin_btn_text_light_pressed = 2131165191;
			
			public const int common_google_signin_btn_tint = 2131165209;
			
			public const int line = 2131165204;
			
			public const int notification_action_color_filter = 2131165195;
			
			public const int notification_icon_bg_color = 2131165196;
			
			public const int notification_material_background_media_default_color = 2131165192;
			
			public const int primary_text_default_material_dark = 2131165193;
			
			public const int ripple_material_light = 2131165197;
			
			public const int secondary_text_default_material_dark = 2131165194;
			
			public const int secondary_text_default_material_light = 2131165198;
			
			public const int text_description = 2131165203;
			
			public const int text_new_tag = 2131165206;
			
			public const int text_title = 2131165202;
		}
		
		public class Dimension {
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
			
			public const int compat_button_inset_horizontal_material = 2131361796;
			
			public const int compat_button_inset_vertical_material = 2131361797;
			
			public const int compat_button_padding_horizontal_material = 2131361798;
			
			public const int compat_button_padding_vertical_material = 2131361799;
			
			public const int compat_control_corner_material = 2131361800;
			
			public const int font_size_description = 2131361819;
			
			public const int font_size_new_tag = 2131361821;
			
			public const int font_size_title = 2131361818;
			
			public const int height_list = 2131361816;
			
			public const int line_default = 2131361815;
			
			public const int margin_default = 2131361814;
			
			public const int margin_setting = 2131361820;
			
			public const int notification_action_icon_size = 2131361801;
			
			public const int notification_action_text_size = 2131361802;
			
			public const int notification_big_circle_margin = 2131361803;
			
			public const int notification_content_margin_start = 2131361793;
			
			public const int notification_large_icon_height = 2131361804;
			
			public const int notification_large_icon_width = 2131361805;
			
			public const int notification_main_column_padding_top = 2131361794;
			
			public const int notification_media_narrow_margin = 2131361795;
			
			public const int notification_right_icon_size = 2131361806;
			
			public const int notification_right_side_padding_top = 2131361792;
			
			public const int notification_small_icon_background_padding = 2131361807;
			
			public const int notification_small_icon_size_as_large = 2131361808;
			
			public const int notification_subtext_size = 2131361809;
			
			public const int notification_top_pad = 2131361810;
			
			public const int notification_top_pad_large_text = 2131361811;
			
			public const int padding_default = 2131361813;
			
			public const int padding_new_tag = 2131361822;
			
			public const int radius_default = 2131361812;
			
			public const int size_list_image = 2131361817;
		}
		
		public class Drawable {
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
			
			public const int background_item = 2130837504;
			
			public const int background_new_tag = 2130837505;
			
			public const int barcodehelp = 2130837506;
			
			public const int building = 2130837507;
			
			public const int ButtonStyle = 2130837508;
			
			public const int ButtonStyleRed = 2130837509;
			
			public const int ButtonStyleTransparant = 2130837510;
			
			public const int choice_selected = 2130837511;
			
			public const int choice_unselected = 2130837512;
			
			public const int common_full_open_on_phone = 2130837513;
			
			public const int common_google_signin_btn_icon_dark = 2130837514;
			
			public const int common_google_signin_btn_icon_dark_focused = 2130837515;
			
			public const int common_google_signin_btn_icon_dark_normal = 2130837516;
			
			public const int common_google_signin_btn_icon_dark_normal_background = 2130837517;
			
			public const int common_google_signin_btn_icon_disabled = 2130837518;
			
			public const int common_google_signin_btn_icon_light = 2130837519;
			
			public const int common_google_signin_btn_icon_light_focused = 2130837520;
			
			public const int common_google_signin_btn_icon_light_normal = 2130837521;
			
			public const int common_google_signin_btn_icon_light_normal_background = 2130837522;
			
			public const int common_google_signin_btn_text_dark = 2130837523;
			
			public const int common_google_signin_btn_text_dark_focused = 2130837524;
			
			public const int common_google_signin_btn_text_dark_normal = 2130837525;
			
			public const int common_google_signin_btn_text_dark_normal_background = 2130837526;
			
			public const int common_google_signin_btn_text_disabled = 2130837527;
			
			public const int common_google_signin_btn_text_light = 2130837528;
			
			public const int common_google_signin_btn_text_light_focused = 2130837529;
			
			public const int common_google_signin_btn_text_light_normal = 2130837530;
			
			public const int common_google_signin_btn_text_light_normal_background = 2130837531;
			
			public const int creditcard = 2130837532;
			
			public const int Default2x = 2130837533;
			
			public const int Default568h2x = 2130837534;
			
			public const int EditTextStyle = 2130837535;
			
			public const int EditTextStyleBig = 2130837536;
			
			public const int EditTextStyleLogin = 2130837537;
			
			public const int googleg_disabled_color_18 = 2130837538;
			
			public const int googleg_standard_color_18 = 2130837539;
			
			public const int HeadLogo = 2130837540;
			
			public const int HeadLogo2x = 2130837541;
			
			public const int HeadLogo3x = 2130837542;
			
			public const int iBeacon = 2130837543;
			
			public const int Icon = 2130837544;
			
			public const int line = 2130837545;
			
			public const int mail = 2130837546;
			
			public const int maildark = 2130837547;
			
			public const int MainMenuStyle = 2130837548;
			
			public const int notification_action_background = 2130837549;
			
			public const int notification_bg = 2130837550;
			
			public const int notification_bg_low = 2130837551;
			
			public const int notification_bg_low_normal = 2130837552;
			
			public const int notification_bg_low_pressed = 2130837553;
			
			public const int notification_bg_normal = 2130837554;
			
			public const int notification_bg_normal_pressed = 2130837555;
			
			public const int notification_icon_background = 2130837556;
			
			public const int notification_template_icon_bg = 2130837565;
			
			public const int notification_template_icon_low_bg = 2130837566;
			
			public const int notification_tile_bg = 2130837557;
			
			public const int notify_panel_notification_icon_bg = 2130837558;
			
			public const int popup = 2130837559;
			
			public const int spinnerItemStyle = 2130837560;
			
			public const int splash = 2130837561;
			
			public const int splash3 = 2130837562;
			
			public const int threelines = 2130837563;
			
			public const int trashcan = 2130837564;
		}
		
		public class Id {
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
			
			public const int action0 = 2131427424;
			
			public const int action_container = 2131427421;
			
			public const int action_divider = 2131427428;
			
			public const int action_image = 2131427422;
			
			public const int action_text = 2131427423;
			
			public const int actions = 2131427438;
			
			public const int adjust_height = 2131427334;
			
			public const int adjust_width = 2131427335;
			
			public const int @async = 2131427343;
			
			public const int auto = 2131427340;
			
			public const int back = 2131427420;
			
			public const int barcodeLayout = 2131427394;
			
			public const int BarcodeLayout = 2131427489;
			
			public const int blocking = 2131427344;
			
			public const int both = 2131427348;
			
			public const int Bottom = 2131427490;
			
			public const int bottom_tray = 2131427506;
			
			public const int bottomContainer = 2131427505;
			
			public const int bottomLayoutCenter = 2131427358;
			
			public const int bottomLayoutRight = 2131427355;
			
			public const int BottomTray = 2131427491;
			
			public const int bottomtray = 2131427507;
			
			public const int btnApplyChanges = 2131427508;
			
			public const int btnCancel = 2131427368;
			
			public const int btnCard = 2131427389;
			
			public const int BtnCard = 2131427492;
			
			public const int btnChangePassword = 2131427471;
			
			public const int btnChangePwd = 2131427367;
			
			public const int BtnChangePwd = 2131427493;
			
			public const int btnClose = 2131427380;
			
			public const int btnEmail = 2131427483;
			
			public const int btnInlogCode = 2131427509;
			
			public const int btnIntro = 2131427510;
			
			public const int btnLogCode = 2131427386;
			
			public const int btnLogin = 2131427384;
			
			public const int btnMenu = 2131427390;
			
			public const int BtnMenu = 2131427494;
			
			public const int btnPhone = 2131427480;
			
			public const int btnSave = 2131427472;
			
			public const int btnShop = 2131427486;
			
			public const int btnYep = 2131427388;
			
			public const int CallButton = 2131427495;
			
			public const int cancel_action = 2131427425;
			
			public const int CardButton = 2131427496;
			
			public const int cardscanButton = 2131427511;
			
			public const int cbRemember = 2131427385;
			
			public const int checkBoxPassword = 2131427512;
			
			public const int choice = 2131427351;
			
			public const int chronometer = 2131427433;
			
			public const int contentContainer = 2131427454;
			
			public const int contentFrame = 2131427487;
			
			public const int contentLayout = 2131427370;
			
			public const int dark = 2131427341;
			
			public const int dismiss = 2131427352;
			
			public const int editText = 2131427473;
			
			public const int editText1 = 2131427474;
			
			public const int editTxtOpen = 2131427476;
			
			public const int EmailButton = 2131427497;
			
			public const int end_padder = 2131427440;
			
			public const int etBitrhDateDay = 2131427513;
			
			public const int etBitrhDateMonth = 2131427514;
			
			public const int etBitrhDateYear = 2131427515;
			
			public const int etCity = 2131427516;
			
			public const int etconfirmnewpassword = 2131427528;
			
			public const int etEmail = 2131427517;
			
			public const int etFirstName = 2131427518;
			
			public const int etInsert = 2131427519;
			
			public const int etIntroText = 2131427520;
			
			public const int etLastName = 2131427521;
			
			public const int etMobile = 2131427522;
			
			public const int etnewpassword = 2131427529;
			
			public const int etNumber = 2131427523;
			
			public const int etoldpassword = 2131427530;
			
			public const int etPassword = 2131427524;
			
			public const int etStreet = 2131427525;
			
			public const int etUsername = 2131427526;
			
			public const int etZip = 2131427527;
			
			public const int example_lv_list = 2131427418;
			
			public const int example_row_b_action_3 = 2131427443;
			
			public const int forever = 2131427345;
			
			public const int fragmentContainer = 2131427531;
			
			public const int front = 2131427419;
			
			public const int gdVersion = 2131427532;
			
			public const int getExchangeText = 2131427533;
			
			public const int icon = 2131427435;
			
			public const int icon_group = 2131427439;
			
			public const int icon_only = 2131427337;
			
			public const int imBtnMessage = 2131427356;
			
			public const int image = 2131427452;
			
			public const int imageButton1 = 2131427362;
			
			public const int imageLine1 = 2131427397;
			
			public const int imageLine2 = 2131427400;
			
			public const int imageLine3 = 2131427403;
			
			public const int imageLine4 = 2131427406;
			
			public const int imageLine5 = 2131427409;
			
			public const int imageLine6 = 2131427412;
			
			public const int imageLine7 = 2131427415;
			
			public const int imageLogo = 2131427373;
			
			public const int imageView1 = 2131427376;
			
			public const int info = 2131427434;
			
			public const int italic = 2131427346;
			
			public const int layoutAddress1 = 2131427459;
			
			public const int layoutAddress2 = 2131427462;
			
			public const int layoutBottom = 2131427354;
			
			public const int layoutMessageBtn = 2131427361;
			
			public const int left = 2131427349;
			
			public const int light = 2131427342;
			
			public const int line = 2131427534;
			
			public const int line1 = 2131427328;
			
			public const int line3 = 2131427329;
			
			public const int linearLayout1 = 2131427363;
			
			public const int linearLayout122 = 2131427481;
			
			public const int linearLayout123 = 2131427484;
			
			public const int linearLayout134 = 2131427478;
			
			public const int linearLayout2 = 2131427377;
			
			public const int linearLayout3 = 2131427379;
			
			public const int linearLayout4 = 2131427448;
			
			public const int linearLayout5 = 2131427450;
			
			public const int linearLayoutContent = 2131427381;
			
			public const int masterContainer = 2131427369;
			
			public const int media_actions = 2131427427;
			
			public const int MenuButton = 2131427498;
			
			public const int message_badge = 2131427535;
			
			public const int MessageButton = 2131427499;
			
			public const int none = 2131427336;
			
			public const int normal = 2131427347;
			
			public const int notification_background = 2131427437;
			
			public const int notification_main_column = 2131427430;
			
			public const int notification_main_column_container = 2131427429;
			
			public const int oderdetail_layout = 2131427536;
			
			public const int OpeningTime = 2131427500;
			
			public const int orderdetaillist = 2131427442;
			
			public const int orderlist = 2131427441;
			
			public const int orders_listview = 2131427537;
			
			public const int PersonalBadge = 2131427501;
			
			public const int reveal = 2131427353;
			
			public const int right = 2131427350;
			
			public const int right_icon = 2131427436;
			
			public const int right_side = 2131427431;
			
			public const int right_tray = 2131427538;
			
			public const int RightTray = 2131427502;
			
			public const int scrollView1 = 2131427453;
			
			public const int spinner = 2131427465;
			
			public const int spinner1 = 2131427539;
			
			public const int standard = 2131427338;
			
			public const int status_bar_latest_event_content = 2131427426;
			
			public const int SwGender = 2131427503;
			
			public const int switchGender = 2131427455;
			
			public const int tag_transition_group = 2131427330;
			
			public const int text = 2131427331;
			
			public const int text2 = 2131427332;
			
			public const int textView = 2131427540;
			
			public const int textView1 = 2131427451;
			
			public const int textView2 = 2131427475;
			
			public const int textView3 = 2131427477;
			
			public const int textView4 = 2131427479;
			
			public const int textView5 = 2131427482;
			
			public const int textView6 = 2131427485;
			
			public const int time = 2131427432;
			
			public const int title = 2131427333;
			
			public const int topLayout = 2131427371;
			
			public const int TopLeftLayout = 2131427374;
			
			public const int TopRightLayout = 2131427372;
			
			public const int trayBottom = 2131427393;
			
			public const int trayRight = 2131427392;
			
			public const int TrendWebview = 2131427504;
			
			public const int txt1 = 2131427395;
			
			public const int txt2 = 2131427398;
			
			public const int txt3 = 2131427401;
			
			public const int txt4 = 2131427404;
			
			public const int txt5 = 2131427407;
			
			public const int txt6 = 2131427410;
			
			public const int txt7 = 2131427413;
			
			public const int txt8 = 2131427416;
			
			public const int txtAmount = 2131427445;
			
			public const int BadgeText = 2131427357;
			
			public const int bottomRow1 = 2131427359;
			
			public const int bottomRow2 = 2131427360;
			
			public const int txtCity = 2131427464;
			
			public const int txtDate = 2131427447;
			
			public const int TxtDay = 2131427466;
			
			public const int txtDiscount = 2131427446;
			
			public const int txtEmail = 2131427469;
			
			public const int txtFirstname = 2131427458;
			
			public const int txtInsertname = 2131427457;
			
			public const int txtIntro = 2131427378;
			
			public const int txtKorting = 2131427541;
			
			public const int txtLastname = 2131427456;
			
			public const int txtMobilePhone = 2131427470;
			
			public const int TxtMonth = 2131427467;
			
			public const int txtNaam = 2131427542;
			
			public const int txtNumber = 2131427461;
			
			public const int txtOldPwd = 2131427364;
			
			public const int txtPassword = 2131427383;
			
			public const int txtPassword1 = 2131427365;
			
			public const int txtPassword2 = 2131427366;
			
			public const int txtPrijs = 2131427543;
			
			public const int txtStore = 2131427449;
			
			public const int txtStreet = 2131427460;
			
			public const int txtTitle = 2131427444;
			
			public const int txtType = 2131427544;
			
			public const int txtUserId = 2131427382;
			
			public const int txtVersion = 2131427387;
			
			public const int TxtYear = 2131427468;
			
			public const int txtZip = 2131427463;
			
			public const int txt1Sub = 2131427396;
			
			public const int txt2Sub = 2131427399;
			
			public const int txt3Sub = 2131427402;
			
			public const int txt4Sub = 2131427405;
			
			public const int txt5Sub = 2131427408;
			
			public const int txt6Sub = 2131427411;
			
			public const int txt7Sub = 2131427414;
			
			public const int txt8Sub = 2131427417;
			
			public const int webLayout = 2131427375;
			
			public const int webView = 2131427391;
			
			public const int wide = 2131427339;
		}
		
		public class Integer {
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
			
			public const int cancel_button_image_alpha = 2131099649;
			
			public const int google_play_services_version = 2131099648;
			
			public const int status_bar_notification_info_maxnum = 2131099650;
		}
		
		public class Layout {
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
			
			public const int BottomFragment = 2130903040;
			
			public const int ChangePassword = 2130903041;
			
			public const int Intro = 2130903042;
			
			public const int Login = 2130903043;
			
			public const int Main = 2130903044;
			
			public const int fragment_menu = 2130903045;
			
			public const int Message = 2130903046;
			
			public const int notification_action = 2130903047;
			
			public const int notification_action_tombstone = 2130903048;
			
			public const int notification_media_action = 2130903049;
			
			public const int notification_media_cancel_action = 2130903050;
			
			public const int notification_template_big_media = 2130903051;
			
			public const int notification_template_big_media_custom = 2130903052;
			
			public const int notification_template_big_media_narrow = 2130903053;
			
			public const int notification_template_big_media_narrow_custom = 2130903054;
			
			public const int notification_template_custom_big = 2130903055;
			
			public const int notification_template_icon_group = 2130903056;
			
			public const int notification_template_lines_media = 2130903057;
			
			public const int notification_template_media = 2130903058;
			
			public const int notification_template_media_custom = 2130903059;
			
			public const int notification_template_part_chronometer = 2130903060;
			
			public const int notification_template_part_time = 2130903061;
			
			public const int Order = 2130903062;
			
			public const int OrderDetail = 2130903063;
			
			public const int OrderDetailRow = 2130903064;
			
			public const int OrderRow = 2130903065;
			
			public const int package_row = 2130903066;
			
			public const int Personal = 2130903067;
			
			public const int Popup = 2130903068;
			
			public const int ServiceActivity = 2130903069;
			
			public const int TrendActivity = 2130903070;
			
			public const int zxingscanneractivitylayout = 2130903071;
			
			public const int zxingscannerfragmentlayout = 2130903072;
		}
		
		public class Raw {
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
			
			public const int message = 2130968576;
		}
		
		public class String {
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
			
			public const int about = 2131034165;
			
			public const int aboutMessage = 2131034166;
			
			public const int animationTime = 2131034162;
			
			public const int appName = 2131034144;
			
			public const int app_label = 2131034140;
			
			public const int app_name = 2131034139;
			
			public const int both = 2131034153;
			
			public const int cantOpen = 2131034148;
			
			public const int choice = 2131034157;
			
			public const int common_google_play_services_enable_button = 2131034120;
			
			public const int common_google_play_services_enable_text = 2131034121;
			
			public const int common_google_play_services_enable_title = 2131034122;
			
			public const int common_google_play_services_install_button = 2131034123;
			
			public const int common_google_play_services_install_text = 2131034124;
			
			public const int common_google_play_services_install_title = 2131034125;
			
			public const int common_google_play_services_notification_ticker = 2131034126;
			
			public const int common_google_play_services_unknown_issue = 2131034119;
			
			public const int common_google_play_services_unsupported_text = 2131034127;
			
			public const int common_google_play_services_update_button = 2131034128;
			
			public const int common_google_play_services_update_text = 2131034129;
			
			public const int common_google_play_services_update_title = 2131034130;
			
			public const int common_google_play_services_updating_text = 2131034131;
			
			public const int common_google_play_services_wear_update_text = 2131034132;
			
			public const int common_open_on_phone = 2131034133;
			
			public const int common_signin_button_text = 2131034134;
			
			public const int common_signin_button_text_long = 2131034135;
			
			public const int countries_prompt = 2131034142;
			
			public const int default_web_client_id = 2131034114;
			
			public const int discard = 2131034174;
			
			public const int dismiss = 2131034156;
			
			public const int dontShow = 2131034170;
			
			public const int dp = 2131034161;
			
			public const int fcm_fallback_notification_channel_label = 2131034136;
			
			public const int firebase_database_url = 2131034115;
			
			public const int gcm_defaultSenderId = 2131034112;
			
			public const int goToGitHub = 2131034169;
			
			public const int googlePlay = 2131034146;
			
			public const int google_api_key = 2131034116;
			
			public const int google_app_id = 2131034113;
			
			public const int google_crash_reporting_api_key = 2131034117;
			
			public const int google_storage_bucket = 2131034118;
			
			public const int left = 2131034151;
			
			public const int leftAction = 2131034154;
			
			public const int leftOffset = 2131034160;
			
			public const int loading = 2131034172;
			
			public const int message = 2131034175;
			
			public const int milliseconds = 2131034163;
			
			public const int mode = 2131034150;
			
			public const int monkey_notification = 2131034141;
			
			public const int newTag = 2131034173;
			
			public const int nologincode = 2131034143;
			
			public const int notification_title = 2131034176;
			
			public const int ok = 2131034167;
			
			public const int open = 2131034145;
			
			public const int openOnLongPress = 2131034164;
			
			public const int others = 2131034171;
			
			public const int reveal = 2131034155;
			
			public const int right = 2131034152;
			
			public const int rightAction = 2131034158;
			
			public const int rightOffset = 2131034159;
			
			public const int settings = 2131034149;
			
			public const int status_bar_notification_info_overflow = 2131034137;
			
			public const int swipeRevealDismissThreshold = 2131034138;
			
			public const int uninstall = 2131034147;
			
			public const int visit47 = 2131034168;
		}
		
		public class Style {
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
			
			public const int Line = 2131230744;
			
			public const int ListBackContent = 2131230735;
			
			public const int ListButtonAction = 2131230740;
			
			public const int ListDescription = 2131230739;
			
			public const int ListFrontContent = 2131230736;
			
			public const int ListImage = 2131230737;
			
			public const int ListTitle = 2131230738;
			
			public const int New = 2131230745;
			
			public const int SettingContent = 2131230742;
			
			public const int SettingText = 2131230743;
			
			public const int SettingTitle = 2131230741;
			
			public const int TextAppearance_Compat_Notification = 2131230725;
			
			public const int TextAppearance_Compat_Notification_Info = 2131230726;
			
			public const int TextAppearance_Compat_Notification_Info_Media = 2131230720;
			
			public const int TextAppearance_Compat_Notification_Line2 = 2131230731;
			
			public const int TextAppearance_Compat_Notification_Line2_Media = 2131230724;
			
			public const int TextAppearance_Compat_Notification_Media = 2131230721;
			
			public const int TextAppearance_Compat_Notification_Time = 2131230727;
			
			public const int TextAppearance_Compat_Notification_Time_Media = 2131230722;
			
			public const int TextAppearance_Compat_Notification_Title = 2131230728;
			
			public const int TextAppearance_Compat_Notification_Title_Media = 2131230723;
			
			public const int Theme_Black_NoTitleBar_Fullscreen = 2131230732;
			
			public const int Theme_Splash = 2131230733;
			
			public const int Widget_Compat_NotificationActionContainer = 2131230729;
			
			public const int Widget_Compat_NotificationActionText = 2131230730;
			
			public const int spinnerStyle = 2131230734;
		}
		
		public class Styleable {
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
			
			public static int[] FontFamily = new int[] {
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979};

			
			public const int FontFamily_fontProviderAuthority = 0;

			
			public const int FontFamily_fontProviderCerts = 3;

			
			public const int FontFamily_fontProviderFetchStrategy = 4;

			
			public const int FontFamily_fontProviderFetchTimeout = 5;

			
			public const int FontFamily_fontProviderPackage = 1;

			
			public const int FontFamily_fontProviderQuery = 2;

			
			public static int[] FontFamilyFont = new int[] {
					16844082,
					16844083,
					16844095,
					2130771980,
					2130771981,
					2130771982};

			
			public const int FontFamilyFont_android_font = 0;

			
			public const int FontFamilyFont_android_fontStyle = 2;

			
			public const int FontFamilyFont_android_fontWeight = 1;

			
			public const int FontFamilyFont_font = 4;

			
			public const int FontFamilyFont_fontStyle = 3;

			
			public const int FontFamilyFont_fontWeight = 5;

			
			public static int[] LoadingImageView = new int[] {
					2130771968,
					2130771969,
					2130771970};

			
			public const int LoadingImageView_circleCrop = 2;

			
			public const int LoadingImageView_imageAspectRatio = 1;

			
			public const int LoadingImageView_imageAspectRatioAdjust = 0;

			
			public static int[] SignInButton = new int[] {
					2130771971,
					2130771972,
					2130771973};

			
			public const int SignInButton_buttonSize = 0;

			
			public const int SignInButton_colorScheme = 1;

			
			public const int SignInButton_scopeUris = 2;

			
			public static int[] SwipeListView = new int[] {
					2130771983,
					2130771984,
					2130771985,
					2130771986,
					2130771987,
					2130771988,
					2130771989,
					2130771990,
					2130771991,
					2130771992,
					2130771993,
					2130771994};

			
			public const int SwipeListView_swipeActionLeft = 8;

			
			public const int SwipeListView_swipeActionRight = 9;

			
			public const int SwipeListView_swipeAnimationTime = 1;

			
			public const int SwipeListView_swipeBackView = 6;

			
			public const int SwipeListView_swipeCloseAllItemsWhenMoveList = 4;

			
			public const int SwipeListView_swipeDrawableChecked = 10;

			
			public const int SwipeListView_swipeDrawableUnchecked = 11;

			
			public const int SwipeListView_swipeFrontView = 5;

			
			public const int SwipeListView_swipeMode = 7;

			
			public const int SwipeListView_swipeOffsetLeft = 2;

			
			public const int SwipeListView_swipeOffsetRight = 3;

			
			public const int SwipeListView_swipeOpenOnLongPress = 0;
		}
	}
}
#pragma warning restore 1591
