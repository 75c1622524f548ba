#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("WeldaRix.Resource", IsApplication=true)]

namespace WeldaRix {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
			global::com.brivoza.cropImage.Resource.Drawable.camera_crop_height = global::WeldaRix.Resource.Drawable.camera_crop_height;
			global::com.brivoza.cropImage.Resource.Drawable.camera_crop_width = global::WeldaRix.Resource.Drawable.camera_crop_width;
			global::com.brivoza.cropImage.Resource.Drawable.checked21 = global::WeldaRix.Resource.Drawable.checked21;
			global::com.brivoza.cropImage.Resource.Drawable.delete102 = global::WeldaRix.Resource.Drawable.delete102;
			global::com.brivoza.cropImage.Resource.Drawable.delete85 = global::WeldaRix.Resource.Drawable.delete85;
			global::com.brivoza.cropImage.Resource.Drawable.indicator_autocrop = global::WeldaRix.Resource.Drawable.indicator_autocrop;
			global::com.brivoza.cropImage.Resource.Drawable.leftArrow = global::WeldaRix.Resource.Drawable.leftArrow;
			global::com.brivoza.cropImage.Resource.Drawable.rightArrow = global::WeldaRix.Resource.Drawable.rightArrow;
			global::com.brivoza.cropImage.Resource.Drawable.rotateRight = global::WeldaRix.Resource.Drawable.rotateRight;
			global::com.brivoza.cropImage.Resource.Id.discard = global::WeldaRix.Resource.Id.discard;
			global::com.brivoza.cropImage.Resource.Id.image = global::WeldaRix.Resource.Id.image;
			global::com.brivoza.cropImage.Resource.Id.rotateRight = global::WeldaRix.Resource.Id.rotateRight;
			global::com.brivoza.cropImage.Resource.Id.save = global::WeldaRix.Resource.Id.save;
			global::com.brivoza.cropImage.Resource.Layout.cropimage = global::WeldaRix.Resource.Layout.cropimage;
			global::com.brivoza.cropImage.Resource.String.library_name = global::WeldaRix.Resource.String.library_name;
			global::Xamarin.InAppBilling.Resource.String.library_name = global::WeldaRix.Resource.String.library_name;
		}
		
		public class Array {
			
			// aapt resource value: 0x7f0a0000
			public const int array_dot_active = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int array_dot_inactive = 2131361793;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		public class Attribute {
			
			// aapt resource value: 0x7f010003
			public const int adSize = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int adSizes = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int adUnitId = 2130771973;
			
			// aapt resource value: 0x7f010002
			public const int circleCrop = 2130771970;
			
			// aapt resource value: 0x7f010001
			public const int imageAspectRatio = 2130771969;
			
			// aapt resource value: 0x7f010000
			public const int imageAspectRatioAdjust = 2130771968;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f090010
			public const int DisplayBackgroundColor = 2131296272;
			
			// aapt resource value: 0x7f090014
			public const int DisplayFontChangeColor = 2131296276;
			
			// aapt resource value: 0x7f090011
			public const int DisplayFontNormalColor = 2131296273;
			
			// aapt resource value: 0x7f090013
			public const int DisplayFontTotalColor = 2131296275;
			
			// aapt resource value: 0x7f090012
			public const int DisplayHighlightColor = 2131296274;
			
			// aapt resource value: 0x7f090003
			public const int accent = 2131296259;
			
			// aapt resource value: 0x7f090015
			public const int bg_screen1 = 2131296277;
			
			// aapt resource value: 0x7f090016
			public const int bg_screen2 = 2131296278;
			
			// aapt resource value: 0x7f090017
			public const int bg_screen3 = 2131296279;
			
			// aapt resource value: 0x7f090018
			public const int bg_screen4 = 2131296280;
			
			// aapt resource value: 0x7f09000b
			public const int buttonBorderColor = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public const int buttonBorderPressedColor = 2131296268;
			
			// aapt resource value: 0x7f090008
			public const int buttonColorDisabled = 2131296264;
			
			// aapt resource value: 0x7f090009
			public const int buttonColorNormal = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public const int buttonColorPress = 2131296266;
			
			// aapt resource value: 0x7f09000e
			public const int buttonShowColorNormal = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public const int buttonShowColorPress = 2131296271;
			
			// aapt resource value: 0x7f09000d
			public const int buttonShowTextColor = 2131296269;
			
			// aapt resource value: 0x7f090000
			public const int colorPrimary = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int colorPrimaryDark = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int colorPrimaryLight = 2131296258;
			
			// aapt resource value: 0x7f090007
			public const int divider = 2131296263;
			
			// aapt resource value: 0x7f090019
			public const int dot_dark_screen1 = 2131296281;
			
			// aapt resource value: 0x7f09001a
			public const int dot_dark_screen2 = 2131296282;
			
			// aapt resource value: 0x7f09001b
			public const int dot_dark_screen3 = 2131296283;
			
			// aapt resource value: 0x7f09001c
			public const int dot_dark_screen4 = 2131296284;
			
			// aapt resource value: 0x7f09001d
			public const int dot_light_screen1 = 2131296285;
			
			// aapt resource value: 0x7f09001e
			public const int dot_light_screen2 = 2131296286;
			
			// aapt resource value: 0x7f09001f
			public const int dot_light_screen3 = 2131296287;
			
			// aapt resource value: 0x7f090020
			public const int dot_light_screen4 = 2131296288;
			
			// aapt resource value: 0x7f090004
			public const int primary_text = 2131296260;
			
			// aapt resource value: 0x7f090005
			public const int secondary_text = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int text = 2131296262;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			// aapt resource value: 0x7f0b0005
			public const int activity_horizontal_margin = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int activity_vertical_margin = 2131427334;
			
			// aapt resource value: 0x7f0b000d
			public const int desc_padding = 2131427341;
			
			// aapt resource value: 0x7f0b0008
			public const int dots_height = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int dots_margin_bottom = 2131427337;
			
			// aapt resource value: 0x7f0b0007
			public const int fab_margin = 2131427335;
			
			// aapt resource value: 0x7f0b0000
			public const int font_Display = 2131427328;
			
			// aapt resource value: 0x7f0b000a
			public const int img_width_height = 2131427338;
			
			// aapt resource value: 0x7f0b0003
			public const int margin_CashInput = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int padding_Highlight = 2131427332;
			
			// aapt resource value: 0x7f0b0001
			public const int row_Padding = 2131427329;
			
			// aapt resource value: 0x7f0b000c
			public const int slide_desc = 2131427340;
			
			// aapt resource value: 0x7f0b000b
			public const int slide_title = 2131427339;
			
			// aapt resource value: 0x7f0b0002
			public const int unitPrice_Width = 2131427330;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int about = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int brightness10 = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int buttonNormalSelector = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int buttonShowSelector = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int camera_crop_height = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int camera_crop_width = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int checked21 = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int checkUpdate = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int delete102 = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int delete85 = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int developer2 = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int email = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int filmmovie = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int help9 = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int ic_customerDisplay = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int ic_discount = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int ic_movie = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int ic_wifi81 = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int indicator_autocrop = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int leftArrow = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int magic20 = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int painter14 = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int play105 = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int rightArrow = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int rotateRight = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int round55 = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int share39 = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int underline7 = 2130837531;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f0c003d
			public const int aboutUs = 2131492925;
			
			// aapt resource value: 0x7f0c003e
			public const int adView = 2131492926;
			
			// aapt resource value: 0x7f0c0000
			public const int adjust_height = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int adjust_width = 2131492865;
			
			// aapt resource value: 0x7f0c0036
			public const int banAbout = 2131492918;
			
			// aapt resource value: 0x7f0c0039
			public const int banBlank = 2131492921;
			
			// aapt resource value: 0x7f0c000b
			public const int banCheckForUpdate = 2131492875;
			
			// aapt resource value: 0x7f0c0005
			public const int banCommunity = 2131492869;
			
			// aapt resource value: 0x7f0c002f
			public const int banDisplayTheme = 2131492911;
			
			// aapt resource value: 0x7f0c0003
			public const int banFeedback = 2131492867;
			
			// aapt resource value: 0x7f0c002e
			public const int banMarquee = 2131492910;
			
			// aapt resource value: 0x7f0c002c
			public const int banMoive = 2131492908;
			
			// aapt resource value: 0x7f0c0031
			public const int banPauseVideo = 2131492913;
			
			// aapt resource value: 0x7f0c0033
			public const int banReduceBrightness = 2131492915;
			
			// aapt resource value: 0x7f0c002a
			public const int banRun = 2131492906;
			
			// aapt resource value: 0x7f0c0004
			public const int banShare = 2131492868;
			
			// aapt resource value: 0x7f0c0035
			public const int banUpgrade = 2131492917;
			
			// aapt resource value: 0x7f0c003f
			public const int btnAddBitmap2 = 2131492927;
			
			// aapt resource value: 0x7f0c0040
			public const int btnStart = 2131492928;
			
			// aapt resource value: 0x7f0c003b
			public const int btnUpgrade1 = 2131492923;
			
			// aapt resource value: 0x7f0c000f
			public const int btn_next = 2131492879;
			
			// aapt resource value: 0x7f0c0010
			public const int btn_skip = 2131492880;
			
			// aapt resource value: 0x7f0c0034
			public const int cbReduceBrightness = 2131492916;
			
			// aapt resource value: 0x7f0c0032
			public const int cbStopVideo = 2131492914;
			
			// aapt resource value: 0x7f0c0041
			public const int checkbox_Cashback = 2131492929;
			
			// aapt resource value: 0x7f0c0042
			public const int checkbox_last_bill = 2131492930;
			
			// aapt resource value: 0x7f0c0043
			public const int customUrlRow = 2131492931;
			
			// aapt resource value: 0x7f0c0013
			public const int discard = 2131492883;
			
			// aapt resource value: 0x7f0c003a
			public const int editText1 = 2131492922;
			
			// aapt resource value: 0x7f0c0044
			public const int editTextMessage = 2131492932;
			
			// aapt resource value: 0x7f0c0045
			public const int facebookRow = 2131492933;
			
			// aapt resource value: 0x7f0c0011
			public const int image = 2131492881;
			
			// aapt resource value: 0x7f0c0007
			public const int imageView1 = 2131492871;
			
			// aapt resource value: 0x7f0c000e
			public const int layoutDots = 2131492878;
			
			// aapt resource value: 0x7f0c0006
			public const int linearLayout1 = 2131492870;
			
			// aapt resource value: 0x7f0c0008
			public const int linearLayout2 = 2131492872;
			
			// aapt resource value: 0x7f0c002b
			public const int linearLayout3 = 2131492907;
			
			// aapt resource value: 0x7f0c0021
			public const int linearLayout4 = 2131492897;
			
			// aapt resource value: 0x7f0c0046
			public const int linearLayout5 = 2131492934;
			
			// aapt resource value: 0x7f0c0020
			public const int linearLayout6 = 2131492896;
			
			// aapt resource value: 0x7f0c0047
			public const int linearLayout7 = 2131492935;
			
			// aapt resource value: 0x7f0c0015
			public const int lnBackground = 2131492885;
			
			// aapt resource value: 0x7f0c0024
			public const int lnChange = 2131492900;
			
			// aapt resource value: 0x7f0c001b
			public const int lnMedia = 2131492891;
			
			// aapt resource value: 0x7f0c001a
			public const int lnMediaTotal = 2131492890;
			
			// aapt resource value: 0x7f0c0016
			public const int lnProductDetail = 2131492886;
			
			// aapt resource value: 0x7f0c0027
			public const int lnTextMarquee = 2131492903;
			
			// aapt resource value: 0x7f0c001d
			public const int lnTotal = 2131492893;
			
			// aapt resource value: 0x7f0c0002
			public const int none = 2131492866;
			
			// aapt resource value: 0x7f0c0012
			public const int rotateRight = 2131492882;
			
			// aapt resource value: 0x7f0c0014
			public const int save = 2131492884;
			
			// aapt resource value: 0x7f0c0048
			public const int scrollBackground = 2131492936;
			
			// aapt resource value: 0x7f0c0049
			public const int scrollMessage = 2131492937;
			
			// aapt resource value: 0x7f0c004a
			public const int scrollRoundUp2 = 2131492938;
			
			// aapt resource value: 0x7f0c004b
			public const int scrollShowLastBill = 2131492939;
			
			// aapt resource value: 0x7f0c004c
			public const int sendRow = 2131492940;
			
			// aapt resource value: 0x7f0c004d
			public const int shareRow = 2131492941;
			
			// aapt resource value: 0x7f0c0029
			public const int tableLayout1 = 2131492905;
			
			// aapt resource value: 0x7f0c004e
			public const int textSizeToggle = 2131492942;
			
			// aapt resource value: 0x7f0c0009
			public const int textView1 = 2131492873;
			
			// aapt resource value: 0x7f0c000a
			public const int textView2 = 2131492874;
			
			// aapt resource value: 0x7f0c0038
			public const int textView4 = 2131492920;
			
			// aapt resource value: 0x7f0c004f
			public const int textView5 = 2131492943;
			
			// aapt resource value: 0x7f0c0050
			public const int textView6 = 2131492944;
			
			// aapt resource value: 0x7f0c0051
			public const int textView7 = 2131492945;
			
			// aapt resource value: 0x7f0c0052
			public const int textView8 = 2131492946;
			
			// aapt resource value: 0x7f0c0053
			public const int textViewCashInput = 2131492947;
			
			// aapt resource value: 0x7f0c0054
			public const int textViewOpenShiftDate = 2131492948;
			
			// aapt resource value: 0x7f0c0055
			public const int textViewPrice0 = 2131492949;
			
			// aapt resource value: 0x7f0c0056
			public const int textViewPrice1 = 2131492950;
			
			// aapt resource value: 0x7f0c0057
			public const int textViewPrice2 = 2131492951;
			
			// aapt resource value: 0x7f0c0037
			public const int txtAbount = 2131492919;
			
			// aapt resource value: 0x7f0c0022
			public const int txtCashInput = 2131492898;
			
			// aapt resource value: 0x7f0c0023
			public const int txtCashInputAmount = 2131492899;
			
			// aapt resource value: 0x7f0c0025
			public const int txtChange = 2131492901;
			
			// aapt resource value: 0x7f0c0026
			public const int txtChangeAmount = 2131492902;
			
			// aapt resource value: 0x7f0c000c
			public const int txtCrediticon = 2131492876;
			
			// aapt resource value: 0x7f0c0030
			public const int txtDisplayTheme = 2131492912;
			
			// aapt resource value: 0x7f0c0028
			public const int txtMarquee = 2131492904;
			
			// aapt resource value: 0x7f0c0019
			public const int txtProductAmount = 2131492889;
			
			// aapt resource value: 0x7f0c0017
			public const int txtProductDescription = 2131492887;
			
			// aapt resource value: 0x7f0c0018
			public const int txtSaleUnitPrice = 2131492888;
			
			// aapt resource value: 0x7f0c001e
			public const int txtTotal = 2131492894;
			
			// aapt resource value: 0x7f0c001f
			public const int txtTotalAmount = 2131492895;
			
			// aapt resource value: 0x7f0c002d
			public const int txtVdoPath = 2131492909;
			
			// aapt resource value: 0x7f0c001c
			public const int videoView1 = 2131492892;
			
			// aapt resource value: 0x7f0c000d
			public const int view_pager = 2131492877;
			
			// aapt resource value: 0x7f0c0058
			public const int wBackgroundForTag = 2131492952;
			
			// aapt resource value: 0x7f0c003c
			public const int webView1 = 2131492924;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f070000
			public const int google_play_services_version = 2131165184;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f04000b
			public const int AboutActivity = 2130968587;
			
			// aapt resource value: 0x7f040000
			public const int AboutLayout = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int activity_welcome = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int cropimage = 2130968578;
			
			// aapt resource value: 0x7f04000c
			public const int customer_display = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int CustomerDisplayLayout = 2130968589;
			
			// aapt resource value: 0x7f040003
			public const int CustomerDisplayProfessionalLayout = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int MainLayout = 2130968580;
			
			// aapt resource value: 0x7f04000e
			public const int MessageDialogLayout = 2130968590;
			
			// aapt resource value: 0x7f040005
			public const int SimpleEditTextLayout = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int UpgradeLayout = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int welcome_slide1 = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int welcome_slide2 = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int welcome_slide3 = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int welcome_slide4 = 2130968586;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Mipmap {
			
			// aapt resource value: 0x7f030000
			public const int ic_launcher = 2130903040;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public class Raw {
			
			// aapt resource value: 0x7f050000
			public const int gtm_analytics = 2131034112;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f06002a
			public const int About = 2131099690;
			
			// aapt resource value: 0x7f06002b
			public const int AboutDesc = 2131099691;
			
			// aapt resource value: 0x7f060029
			public const int Cancel = 2131099689;
			
			// aapt resource value: 0x7f060037
			public const int Change = 2131099703;
			
			// aapt resource value: 0x7f060021
			public const int CheckForUpdate = 2131099681;
			
			// aapt resource value: 0x7f060022
			public const int CheckForUpdateDesc = 2131099682;
			
			// aapt resource value: 0x7f060023
			public const int ChooseSendEmail = 2131099683;
			
			// aapt resource value: 0x7f06003a
			public const int ChooseVideo = 2131099706;
			
			// aapt resource value: 0x7f060020
			public const int CreditsAndReference = 2131099680;
			
			// aapt resource value: 0x7f060016
			public const int DisplayTheme = 2131099670;
			
			// aapt resource value: 0x7f060017
			public const int DisplayThemeDesc = 2131099671;
			
			// aapt resource value: 0x7f06002f
			public const int HintMarquee = 2131099695;
			
			// aapt resource value: 0x7f060031
			public const int IdleTime = 2131099697;
			
			// aapt resource value: 0x7f06003f
			public const int NeedCheckRightClient = 2131099711;
			
			// aapt resource value: 0x7f06003c
			public const int NoVdoSelected = 2131099708;
			
			// aapt resource value: 0x7f060028
			public const int OK = 2131099688;
			
			// aapt resource value: 0x7f06003d
			public const int OpenWifiAndReOpen = 2131099709;
			
			// aapt resource value: 0x7f060036
			public const int Received = 2131099702;
			
			// aapt resource value: 0x7f060033
			public const int ReduceBrightness = 2131099699;
			
			// aapt resource value: 0x7f060030
			public const int RemoveAds = 2131099696;
			
			// aapt resource value: 0x7f06001a
			public const int SendEmail = 2131099674;
			
			// aapt resource value: 0x7f060019
			public const int SendEmailDesc = 2131099673;
			
			// aapt resource value: 0x7f06001e
			public const int SettingsCommunity = 2131099678;
			
			// aapt resource value: 0x7f06001f
			public const int SettingsCommunityDesc = 2131099679;
			
			// aapt resource value: 0x7f06001c
			public const int SettingsShare = 2131099676;
			
			// aapt resource value: 0x7f06001d
			public const int SettingsShareDesc = 2131099677;
			
			// aapt resource value: 0x7f06001b
			public const int ShareToYou = 2131099675;
			
			// aapt resource value: 0x7f060038
			public const int Show = 2131099704;
			
			// aapt resource value: 0x7f060039
			public const int ShowDesc = 2131099705;
			
			// aapt resource value: 0x7f060032
			public const int StopVideo = 2131099698;
			
			// aapt resource value: 0x7f060018
			public const int Suggestion = 2131099672;
			
			// aapt resource value: 0x7f06002e
			public const int TextMarquee = 2131099694;
			
			// aapt resource value: 0x7f060035
			public const int Total = 2131099701;
			
			// aapt resource value: 0x7f060025
			public const int Trial7days = 2131099685;
			
			// aapt resource value: 0x7f060026
			public const int Trial7daysDesc = 2131099686;
			
			// aapt resource value: 0x7f060024
			public const int Trial7daysExpired = 2131099684;
			
			// aapt resource value: 0x7f06002c
			public const int Upgrade = 2131099692;
			
			// aapt resource value: 0x7f06002d
			public const int UpgradeDesc = 2131099693;
			
			// aapt resource value: 0x7f060027
			public const int Vote = 2131099687;
			
			// aapt resource value: 0x7f060034
			public const int Welcome = 2131099700;
			
			// aapt resource value: 0x7f06003b
			public const int YourIpAddress = 2131099707;
			
			// aapt resource value: 0x7f060005
			public const int accept = 2131099653;
			
			// aapt resource value: 0x7f06000a
			public const int app_name = 2131099658;
			
			// aapt resource value: 0x7f060001
			public const int auth_google_play_services_client_facebook_display_name = 2131099649;
			
			// aapt resource value: 0x7f060000
			public const int auth_google_play_services_client_google_display_name = 2131099648;
			
			// aapt resource value: 0x7f060040
			public const int cancel = 2131099712;
			
			// aapt resource value: 0x7f06003e
			public const int com_crashlytics_android_build_id = 2131099710;
			
			// aapt resource value: 0x7f060002
			public const int common_google_play_services_unknown_issue = 2131099650;
			
			// aapt resource value: 0x7f060008
			public const int create_calendar_message = 2131099656;
			
			// aapt resource value: 0x7f060007
			public const int create_calendar_title = 2131099655;
			
			// aapt resource value: 0x7f060006
			public const int decline = 2131099654;
			
			// aapt resource value: 0x7f060041
			public const int enter_message = 2131099713;
			
			// aapt resource value: 0x7f060042
			public const int free_app = 2131099714;
			
			// aapt resource value: 0x7f060043
			public const int got_it = 2131099715;
			
			// aapt resource value: 0x7f060044
			public const int ip_address = 2131099716;
			
			// aapt resource value: 0x7f060009
			public const int library_name = 2131099657;
			
			// aapt resource value: 0x7f06000b
			public const int next = 2131099659;
			
			// aapt resource value: 0x7f060045
			public const int no_message = 2131099717;
			
			// aapt resource value: 0x7f060046
			public const int no_network = 2131099718;
			
			// aapt resource value: 0x7f060047
			public const int notification = 2131099719;
			
			// aapt resource value: 0x7f060048
			public const int notification_message = 2131099720;
			
			// aapt resource value: 0x7f060049
			public const int pck_Name = 2131099721;
			
			// aapt resource value: 0x7f06004a
			public const int pick_image_message = 2131099722;
			
			// aapt resource value: 0x7f06004b
			public const int preferences = 2131099723;
			
			// aapt resource value: 0x7f06004c
			public const int selectColor = 2131099724;
			
			// aapt resource value: 0x7f06004d
			public const int share = 2131099725;
			
			// aapt resource value: 0x7f06004e
			public const int share_message = 2131099726;
			
			// aapt resource value: 0x7f06000c
			public const int skip = 2131099660;
			
			// aapt resource value: 0x7f06000f
			public const int slide1desc = 2131099663;
			
			// aapt resource value: 0x7f06000e
			public const int slide1title = 2131099662;
			
			// aapt resource value: 0x7f060011
			public const int slide2desc = 2131099665;
			
			// aapt resource value: 0x7f060010
			public const int slide2title = 2131099664;
			
			// aapt resource value: 0x7f060013
			public const int slide3desc = 2131099667;
			
			// aapt resource value: 0x7f060012
			public const int slide3title = 2131099666;
			
			// aapt resource value: 0x7f060015
			public const int slide4desc = 2131099669;
			
			// aapt resource value: 0x7f060014
			public const int slide4title = 2131099668;
			
			// aapt resource value: 0x7f06000d
			public const int start = 2131099661;
			
			// aapt resource value: 0x7f06004f
			public const int start_using = 2131099727;
			
			// aapt resource value: 0x7f060004
			public const int store_picture_message = 2131099652;
			
			// aapt resource value: 0x7f060003
			public const int store_picture_title = 2131099651;
			
			// aapt resource value: 0x7f060050
			public const int version = 2131099728;
			
			// aapt resource value: 0x7f060051
			public const int write_review = 2131099729;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f080001
			public const int AppBaseTheme = 2131230721;
			
			// aapt resource value: 0x7f080000
			public const int Theme_IAPTheme = 2131230720;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
			public static int[] AdsAttrs = new int[] {
					2130771971,
					2130771972,
					2130771973};
			
			// aapt resource value: 0
			public const int AdsAttrs_adSize = 0;
			
			// aapt resource value: 1
			public const int AdsAttrs_adSizes = 1;
			
			// aapt resource value: 2
			public const int AdsAttrs_adUnitId = 2;
			
			public static int[] LoadingImageView = new int[] {
					2130771968,
					2130771969,
					2130771970};
			
			// aapt resource value: 2
			public const int LoadingImageView_circleCrop = 2;
			
			// aapt resource value: 1
			public const int LoadingImageView_imageAspectRatio = 1;
			
			// aapt resource value: 0
			public const int LoadingImageView_imageAspectRatioAdjust = 0;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
