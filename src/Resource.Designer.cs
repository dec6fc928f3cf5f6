#pragma warning disable 1591

namespace MelneRio {
	
	
	/// <summary>
	///  Class containing all references to resources in Resources folder
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		public static void UpdateIdValues() {
		}
		public Resource() {
		}
		public class Array {
			
			// aapt resource value: 0x7f050001
			public const int payinstallment_type = 2131034113;
			
			// aapt resource value: 0x7f050000
			public const int payment_type = 2131034112;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Array() {
			}
		}
		
		public class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Attribute() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int dorvivio_button = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int dorvivio_button_text = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int BlankBackground = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int BottomLogoBackground = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int CenterLogoBackground = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int DLPLLogo = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int HeaderBackground = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int Icon = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int masterbutton = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int masterbutton_disabled = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int masterbutton_focused = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int masterbutton_normal = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int masterbutton_pressed = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int masterbuttondisabled = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int JALTARIX = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int JALTARIX_nb = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int PayMyWay380x130 = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int Splash = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int button_white = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int button_white_disabled = 2130837523;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f0700ad
			public const int Logo = 2131165357;
			
			// aapt resource value: 0x7f070048
			public const int btn_contact_agency = 2131165256;
			
			// aapt resource value: 0x7f070099
			public const int btn_place_claim_by_phone = 2131165337;
			
			// aapt resource value: 0x7f070087
			public const int bullet_01 = 2131165319;
			
			// aapt resource value: 0x7f07008a
			public const int bullet_02 = 2131165322;
			
			// aapt resource value: 0x7f07008d
			public const int bullet_03 = 2131165325;
			
			// aapt resource value: 0x7f070090
			public const int bullet_04 = 2131165328;
			
			// aapt resource value: 0x7f070093
			public const int bullet_05 = 2131165331;
			
			// aapt resource value: 0x7f070096
			public const int bullet_06 = 2131165334;
			
			// aapt resource value: 0x7f070071
			public const int button_accidentchecklist = 2131165297;
			
			// aapt resource value: 0x7f07003d
			public const int button_add_miles = 2131165245;
			
			// aapt resource value: 0x7f07007c
			public const int button_cancel = 2131165308;
			
			// aapt resource value: 0x7f07006d
			public const int button_cancel_payment = 2131165293;
			
			// aapt resource value: 0x7f07004a
			public const int button_close = 2131165258;
			
			// aapt resource value: 0x7f070075
			public const int button_contactus = 2131165301;
			
			// aapt resource value: 0x7f070073
			public const int button_dlplestimator = 2131165299;
			
			// aapt resource value: 0x7f070082
			public const int button_forgotpassword = 2131165314;
			
			// aapt resource value: 0x7f070052
			public const int button_home = 2131165266;
			
			// aapt resource value: 0x7f07006c
			public const int button_make_payment = 2131165292;
			
			// aapt resource value: 0x7f070063
			public const int button_makeapayment = 2131165283;
			
			// aapt resource value: 0x7f070080
			public const int button_newuser = 2131165312;
			
			// aapt resource value: 0x7f070074
			public const int button_paymywaydetails = 2131165300;
			
			// aapt resource value: 0x7f070072
			public const int button_placeaclaim = 2131165298;
			
			// aapt resource value: 0x7f07006f
			public const int button_policyinformation = 2131165295;
			
			// aapt resource value: 0x7f070034
			public const int button_review_payment = 2131165236;
			
			// aapt resource value: 0x7f07007b
			public const int button_signin = 2131165307;
			
			// aapt resource value: 0x7f07003c
			public const int button_subtract_miles = 2131165244;
			
			// aapt resource value: 0x7f070070
			public const int button_viewidcard = 2131165296;
			
			// aapt resource value: 0x7f07006b
			public const int buttons = 2131165291;
			
			// aapt resource value: 0x7f070028
			public const int datepicker_pay_thru_date = 2131165224;
			
			// aapt resource value: 0x7f07009f
			public const int dlnumber = 2131165343;
			
			// aapt resource value: 0x7f070032
			public const int edittext_cc_cvv = 2131165234;
			
			// aapt resource value: 0x7f07002e
			public const int edittext_cc_exp_month = 2131165230;
			
			// aapt resource value: 0x7f070030
			public const int edittext_cc_exp_year = 2131165232;
			
			// aapt resource value: 0x7f07002c
			public const int edittext_cc_number = 2131165228;
			
			// aapt resource value: 0x7f070079
			public const int edittext_password = 2131165305;
			
			// aapt resource value: 0x7f070025
			public const int edittext_pay_an_amount = 2131165221;
			
			// aapt resource value: 0x7f070077
			public const int edittext_username = 2131165303;
			
			// aapt resource value: 0x7f070037
			public const int imageview_dlpl_logo = 2131165239;
			
			// aapt resource value: 0x7f07009e
			public const int lbldlnumber = 2131165342;
			
			// aapt resource value: 0x7f0700a2
			public const int lblpassword = 2131165346;
			
			// aapt resource value: 0x7f07009c
			public const int lblpolicynumber = 2131165340;
			
			// aapt resource value: 0x7f07009a
			public const int lblusername = 2131165338;
			
			// aapt resource value: 0x7f0700a4
			public const int lblverifypassword = 2131165348;
			
			// aapt resource value: 0x7f0700a0
			public const int lblzipcode = 2131165344;
			
			// aapt resource value: 0x7f070036
			public const int linearlayout_agency_list = 2131165238;
			
			// aapt resource value: 0x7f070065
			public const int linearlayout_driverdetailarea = 2131165285;
			
			// aapt resource value: 0x7f070064
			public const int linearlayout_driverheaderarea = 2131165284;
			
			// aapt resource value: 0x7f070067
			public const int linearlayout_vehicledetailarea = 2131165287;
			
			// aapt resource value: 0x7f070066
			public const int linearlayout_vehicleheaderarea = 2131165286;
			
			// aapt resource value: 0x7f07004d
			public const int loading = 2131165261;
			
			// aapt resource value: 0x7f07004e
			public const int loadingprogress = 2131165262;
			
			// aapt resource value: 0x7f07004f
			public const int loadingtext = 2131165263;
			
			// aapt resource value: 0x7f0700a7
			public const int mbCancel = 2131165351;
			
			// aapt resource value: 0x7f0700a6
			public const int mbOK = 2131165350;
			
			// aapt resource value: 0x7f0700a3
			public const int password = 2131165347;
			
			// aapt resource value: 0x7f07004c
			public const int paymywaygraphic = 2131165260;
			
			// aapt resource value: 0x7f07009d
			public const int policynumber = 2131165341;
			
			// aapt resource value: 0x7f070004
			public const int relativelayout_actionitem_01 = 2131165188;
			
			// aapt resource value: 0x7f070007
			public const int relativelayout_actionitem_02 = 2131165191;
			
			// aapt resource value: 0x7f07000a
			public const int relativelayout_actionitem_03 = 2131165194;
			
			// aapt resource value: 0x7f07000d
			public const int relativelayout_actionitem_04 = 2131165197;
			
			// aapt resource value: 0x7f070010
			public const int relativelayout_actionitem_05 = 2131165200;
			
			// aapt resource value: 0x7f070013
			public const int relativelayout_actionitem_06 = 2131165203;
			
			// aapt resource value: 0x7f070016
			public const int relativelayout_actionitem_07 = 2131165206;
			
			// aapt resource value: 0x7f070019
			public const int relativelayout_actionitem_08 = 2131165209;
			
			// aapt resource value: 0x7f07001c
			public const int relativelayout_actionitem_09 = 2131165212;
			
			// aapt resource value: 0x7f07007f
			public const int relativelayout_actionlinks = 2131165311;
			
			// aapt resource value: 0x7f070045
			public const int relativelayout_bullet_01 = 2131165253;
			
			// aapt resource value: 0x7f070046
			public const int relativelayout_bullet_02 = 2131165254;
			
			// aapt resource value: 0x7f070047
			public const int relativelayout_bullet_03 = 2131165255;
			
			// aapt resource value: 0x7f07007a
			public const int relativelayout_buttons = 2131165306;
			
			// aapt resource value: 0x7f07007d
			public const int relativelayout_loadingmessage = 2131165309;
			
			// aapt resource value: 0x7f07001f
			public const int root = 2131165215;
			
			// aapt resource value: 0x7f070035
			public const int scrollview_main = 2131165237;
			
			// aapt resource value: 0x7f070050
			public const int scrollview_message = 2131165264;
			
			// aapt resource value: 0x7f070023
			public const int spinner_select_installment = 2131165219;
			
			// aapt resource value: 0x7f070020
			public const int spinner_select_pay_my_way = 2131165216;
			
			// aapt resource value: 0x7f0700a8
			public const int svmessage = 2131165352;
			
			// aapt resource value: 0x7f070005
			public const int textview_actionitem_01_bullet = 2131165189;
			
			// aapt resource value: 0x7f070006
			public const int textview_actionitem_01_text = 2131165190;
			
			// aapt resource value: 0x7f070008
			public const int textview_actionitem_02_bullet = 2131165192;
			
			// aapt resource value: 0x7f070009
			public const int textview_actionitem_02_text = 2131165193;
			
			// aapt resource value: 0x7f07000b
			public const int textview_actionitem_03_bullet = 2131165195;
			
			// aapt resource value: 0x7f07000c
			public const int textview_actionitem_03_text = 2131165196;
			
			// aapt resource value: 0x7f07000e
			public const int textview_actionitem_04_bullet = 2131165198;
			
			// aapt resource value: 0x7f07000f
			public const int textview_actionitem_04_text = 2131165199;
			
			// aapt resource value: 0x7f070011
			public const int textview_actionitem_05_bullet = 2131165201;
			
			// aapt resource value: 0x7f070012
			public const int textview_actionitem_05_text = 2131165202;
			
			// aapt resource value: 0x7f070014
			public const int textview_actionitem_06_bullet = 2131165204;
			
			// aapt resource value: 0x7f070015
			public const int textview_actionitem_06_text = 2131165205;
			
			// aapt resource value: 0x7f070017
			public const int textview_actionitem_07_bullet = 2131165207;
			
			// aapt resource value: 0x7f070018
			public const int textview_actionitem_07_text = 2131165208;
			
			// aapt resource value: 0x7f07001a
			public const int textview_actionitem_08_bullet = 2131165210;
			
			// aapt resource value: 0x7f07001b
			public const int textview_actionitem_08_text = 2131165211;
			
			// aapt resource value: 0x7f07001d
			public const int textview_actionitem_09_bullet = 2131165213;
			
			// aapt resource value: 0x7f07001e
			public const int textview_actionitem_09_text = 2131165214;
			
			// aapt resource value: 0x7f070003
			public const int textview_body_header = 2131165187;
			
			// aapt resource value: 0x7f070061
			public const int textview_cancellationnotice = 2131165281;
			
			// aapt resource value: 0x7f07002d
			public const int textview_cc_expdate = 2131165229;
			
			// aapt resource value: 0x7f07002f
			public const int textview_cc_expdate_slash = 2131165231;
			
			// aapt resource value: 0x7f070033
			public const int textview_cc_message = 2131165235;
			
			// aapt resource value: 0x7f07002b
			public const int textview_cc_number_header = 2131165227;
			
			// aapt resource value: 0x7f070031
			public const int textview_cc_seccode = 2131165233;
			
			// aapt resource value: 0x7f070049
			public const int textview_detail = 2131165257;
			
			// aapt resource value: 0x7f070081
			public const int textview_divider01 = 2131165313;
			
			// aapt resource value: 0x7f07005f
			public const int textview_effectivedate = 2131165279;
			
			// aapt resource value: 0x7f070062
			public const int textview_enrolledineftpayments = 2131165282;
			
			// aapt resource value: 0x7f070041
			public const int textview_estimated_savings_from_precentage = 2131165249;
			
			// aapt resource value: 0x7f070040
			public const int textview_estimated_savings_to_precentage = 2131165248;
			
			// aapt resource value: 0x7f070060
			public const int textview_expirationdate = 2131165280;
			
			// aapt resource value: 0x7f070000
			public const int textview_header = 2131165184;
			
			// aapt resource value: 0x7f070002
			public const int textview_insured_name = 2131165186;
			
			// aapt resource value: 0x7f07005d
			public const int textview_insuredname = 2131165277;
			
			// aapt resource value: 0x7f07003e
			public const int textview_label_discount = 2131165246;
			
			// aapt resource value: 0x7f070043
			public const int textview_label_estimated_savings_amount = 2131165251;
			
			// aapt resource value: 0x7f070042
			public const int textview_label_estimated_savings_from = 2131165250;
			
			// aapt resource value: 0x7f07003f
			public const int textview_label_estimated_savings_to = 2131165247;
			
			// aapt resource value: 0x7f070044
			public const int textview_label_marketing_message = 2131165252;
			
			// aapt resource value: 0x7f07007e
			public const int textview_loadingmessage = 2131165310;
			
			// aapt resource value: 0x7f070051
			public const int textview_message = 2131165265;
			
			// aapt resource value: 0x7f07003a
			public const int textview_milespermonth_1 = 2131165242;
			
			// aapt resource value: 0x7f070039
			public const int textview_milespermonth_2 = 2131165241;
			
			// aapt resource value: 0x7f07003b
			public const int textview_milespermonth_3 = 2131165243;
			
			// aapt resource value: 0x7f070038
			public const int textview_milespermonth_label = 2131165240;
			
			// aapt resource value: 0x7f07005e
			public const int textview_monthlypaymentwithfees = 2131165278;
			
			// aapt resource value: 0x7f070027
			public const int textview_new_expiration_date = 2131165223;
			
			// aapt resource value: 0x7f070078
			public const int textview_password = 2131165304;
			
			// aapt resource value: 0x7f070024
			public const int textview_pay_an_amount_header = 2131165220;
			
			// aapt resource value: 0x7f070026
			public const int textview_pay_an_amount_minimum = 2131165222;
			
			// aapt resource value: 0x7f07002a
			public const int textview_pay_thru_date_amount = 2131165226;
			
			// aapt resource value: 0x7f070029
			public const int textview_pay_thru_date_header = 2131165225;
			
			// aapt resource value: 0x7f070068
			public const int textview_payment_amount = 2131165288;
			
			// aapt resource value: 0x7f07006a
			public const int textview_payment_message = 2131165290;
			
			// aapt resource value: 0x7f070069
			public const int textview_payment_method = 2131165289;
			
			// aapt resource value: 0x7f070022
			public const int textview_policy_status_message = 2131165218;
			
			// aapt resource value: 0x7f070001
			public const int textview_policynumber = 2131165185;
			
			// aapt resource value: 0x7f070021
			public const int textview_select_installment_header = 2131165217;
			
			// aapt resource value: 0x7f07006e
			public const int textview_title = 2131165294;
			
			// aapt resource value: 0x7f070076
			public const int textview_username = 2131165302;
			
			// aapt resource value: 0x7f070088
			public const int tv_bullet_01 = 2131165320;
			
			// aapt resource value: 0x7f070089
			public const int tv_bullet_01_text = 2131165321;
			
			// aapt resource value: 0x7f07008b
			public const int tv_bullet_02 = 2131165323;
			
			// aapt resource value: 0x7f07008c
			public const int tv_bullet_02_text = 2131165324;
			
			// aapt resource value: 0x7f07008e
			public const int tv_bullet_03 = 2131165326;
			
			// aapt resource value: 0x7f07008f
			public const int tv_bullet_03_text = 2131165327;
			
			// aapt resource value: 0x7f070091
			public const int tv_bullet_04 = 2131165329;
			
			// aapt resource value: 0x7f070092
			public const int tv_bullet_04_text = 2131165330;
			
			// aapt resource value: 0x7f070094
			public const int tv_bullet_05 = 2131165332;
			
			// aapt resource value: 0x7f070095
			public const int tv_bullet_05_text = 2131165333;
			
			// aapt resource value: 0x7f070097
			public const int tv_bullet_06 = 2131165335;
			
			// aapt resource value: 0x7f070098
			public const int tv_bullet_06_text = 2131165336;
			
			// aapt resource value: 0x7f070086
			public const int tv_header = 2131165318;
			
			// aapt resource value: 0x7f070084
			public const int tv_insured_name = 2131165316;
			
			// aapt resource value: 0x7f070083
			public const int tv_main_header = 2131165315;
			
			// aapt resource value: 0x7f070085
			public const int tv_policy_number = 2131165317;
			
			// aapt resource value: 0x7f0700b1
			public const int tvdataeffdates = 2131165361;
			
			// aapt resource value: 0x7f0700b7
			public const int tvdatainsuredaddr1 = 2131165367;
			
			// aapt resource value: 0x7f0700b8
			public const int tvdatainsuredaddr2 = 2131165368;
			
			// aapt resource value: 0x7f0700b9
			public const int tvdatainsuredaddr3 = 2131165369;
			
			// aapt resource value: 0x7f0700b6
			public const int tvdatainsuredname = 2131165366;
			
			// aapt resource value: 0x7f0700b0
			public const int tvdatapolicynumber = 2131165360;
			
			// aapt resource value: 0x7f0700b3
			public const int tvdatavehicle = 2131165363;
			
			// aapt resource value: 0x7f0700b4
			public const int tvdatavin = 2131165364;
			
			// aapt resource value: 0x7f07005c
			public const int tvdrivelesspayless = 2131165276;
			
			// aapt resource value: 0x7f07005b
			public const int tvdrivelesspaylessheader = 2131165275;
			
			// aapt resource value: 0x7f0700bc
			public const int tvfooter0 = 2131165372;
			
			// aapt resource value: 0x7f0700bd
			public const int tvfooter1 = 2131165373;
			
			// aapt resource value: 0x7f0700be
			public const int tvfooter2 = 2131165374;
			
			// aapt resource value: 0x7f0700af
			public const int tvhdreffdates = 2131165359;
			
			// aapt resource value: 0x7f0700b5
			public const int tvhdrinsured = 2131165365;
			
			// aapt resource value: 0x7f0700ae
			public const int tvhdrpolicynumber = 2131165358;
			
			// aapt resource value: 0x7f0700b2
			public const int tvhdrvehicle = 2131165362;
			
			// aapt resource value: 0x7f07004b
			public const int tvheader = 2131165259;
			
			// aapt resource value: 0x7f0700ba
			public const int tvmessage1 = 2131165370;
			
			// aapt resource value: 0x7f0700bb
			public const int tvmessage2 = 2131165371;
			
			// aapt resource value: 0x7f0700ac
			public const int tvnaic = 2131165356;
			
			// aapt resource value: 0x7f0700ab
			public const int tvngic = 2131165355;
			
			// aapt resource value: 0x7f070054
			public const int tvpaybytheday = 2131165268;
			
			// aapt resource value: 0x7f070053
			public const int tvpaybythedayheader = 2131165267;
			
			// aapt resource value: 0x7f070058
			public const int tvpaybythemonth = 2131165272;
			
			// aapt resource value: 0x7f070057
			public const int tvpaybythemonthheader = 2131165271;
			
			// aapt resource value: 0x7f07005a
			public const int tvpayonline = 2131165274;
			
			// aapt resource value: 0x7f070059
			public const int tvpayonlineheader = 2131165273;
			
			// aapt resource value: 0x7f0700a9
			public const int tvsubheader1 = 2131165353;
			
			// aapt resource value: 0x7f0700aa
			public const int tvsubheader2 = 2131165354;
			
			// aapt resource value: 0x7f070056
			public const int tvyoupicktheday = 2131165270;
			
			// aapt resource value: 0x7f070055
			public const int tvyoupickthedayheader = 2131165269;
			
			// aapt resource value: 0x7f07009b
			public const int username = 2131165339;
			
			// aapt resource value: 0x7f0700a5
			public const int verifypassword = 2131165349;
			
			// aapt resource value: 0x7f0700a1
			public const int zipcode = 2131165345;
			
			// aapt resource value: 0x7f0700bf
			public const int AccidentChecklist_TextView_1 = 2131165375;
			
			// aapt resource value: 0x7f0700c0
			public const int AccidentChecklist_TextView_2 = 2131165376;
			
			// aapt resource value: 0x7f0700c1
			public const int AccidentChecklist_TextView_3 = 2131165377;
			
			// aapt resource value: 0x7f0700c2
			public const int AccidentChecklist_TextView_4 = 2131165378;
			
			// aapt resource value: 0x7f0700c3
			public const int AccidentChecklist_TextView_5 = 2131165379;
			
			// aapt resource value: 0x7f0700c4
			public const int AccidentChecklist_TextView_6 = 2131165380;
			
			// aapt resource value: 0x7f0700c5
			public const int AccidentChecklist_TextView_7 = 2131165381;
			
			// aapt resource value: 0x7f0700c6
			public const int AccidentChecklist_TextView_8 = 2131165382;
			
			// aapt resource value: 0x7f0700c7
			public const int AccidentChecklist_TextView_9 = 2131165383;
			
			// aapt resource value: 0x7f0700c8
			public const int AccidentChecklist_policy_display = 2131165384;
			
			// aapt resource value: 0x7f0700c9
			public const int AccidentChecklist_policy_number = 2131165385;
			
			// aapt resource value: 0x7f0700ca
			public const int Auto = 2131165386;
			
			// aapt resource value: 0x7f0700cb
			public const int Border1 = 2131165387;
			
			// aapt resource value: 0x7f0700cc
			public const int Border2 = 2131165388;
			
			// aapt resource value: 0x7f0700cd
			public const int Border3 = 2131165389;
			
			// aapt resource value: 0x7f0700ce
			public const int Border4 = 2131165390;
			
			// aapt resource value: 0x7f0700cf
			public const int Contactus = 2131165391;
			
			// aapt resource value: 0x7f0700d0
			public const int DLPL = 2131165392;
			
			// aapt resource value: 0x7f0700d1
			public const int ErrorPage_Button_Continue = 2131165393;
			
			// aapt resource value: 0x7f0700d2
			public const int LINAGENCIES = 2131165394;
			
			// aapt resource value: 0x7f0700d3
			public const int MakeandModel = 2131165395;
			
			// aapt resource value: 0x7f0700d4
			public const int One = 2131165396;
			
			// aapt resource value: 0x7f0700d5
			public const int Paybill = 2131165397;
			
			// aapt resource value: 0x7f0700d6
			public const int Paymyway = 2131165398;
			
			// aapt resource value: 0x7f0700d7
			public const int Policyinfo = 2131165399;
			
			// aapt resource value: 0x7f0700d8
			public const int Proof = 2131165400;
			
			// aapt resource value: 0x7f0700d9
			public const int Sigin_RelativeLayout_Loading = 2131165401;
			
			// aapt resource value: 0x7f0700da
			public const int Signin_Button_Cancel = 2131165402;
			
			// aapt resource value: 0x7f0700db
			public const int Signin_Button_Forgoten = 2131165403;
			
			// aapt resource value: 0x7f0700dc
			public const int Signin_Button_NewUserMaintenance = 2131165404;
			
			// aapt resource value: 0x7f0700dd
			public const int Signin_Button_Signin = 2131165405;
			
			// aapt resource value: 0x7f0700de
			public const int Signin_EditText_Password = 2131165406;
			
			// aapt resource value: 0x7f0700df
			public const int Signin_EditText_Username = 2131165407;
			
			// aapt resource value: 0x7f0700e0
			public const int Signin_TextView_Loading = 2131165408;
			
			// aapt resource value: 0x7f0700e1
			public const int Signin_TitleText = 2131165409;
			
			// aapt resource value: 0x7f0700e2
			public const int Signin_textview_nopolicy = 2131165410;
			
			// aapt resource value: 0x7f0700e3
			public const int Start = 2131165411;
			
			// aapt resource value: 0x7f0700e4
			public const int Toaccident = 2131165412;
			
			// aapt resource value: 0x7f0700e5
			public const int UserMaintenance_Button_Maintenance_Cancel = 2131165413;
			
			// aapt resource value: 0x7f0700e6
			public const int UserMaintenance_Button_Save = 2131165414;
			
			// aapt resource value: 0x7f0700e7
			public const int UserMaintenance_EditText_DL = 2131165415;
			
			// aapt resource value: 0x7f0700e8
			public const int UserMaintenance_EditText_Password = 2131165416;
			
			// aapt resource value: 0x7f0700e9
			public const int UserMaintenance_EditText_Policy = 2131165417;
			
			// aapt resource value: 0x7f0700ea
			public const int UserMaintenance_EditText_Username = 2131165418;
			
			// aapt resource value: 0x7f0700eb
			public const int UserMaintenance_EditText_Verify = 2131165419;
			
			// aapt resource value: 0x7f0700ec
			public const int UserMaintenance_EditText_Zip = 2131165420;
			
			// aapt resource value: 0x7f0700ed
			public const int UserMaintenance_RelativeLayout_Loading = 2131165421;
			
			// aapt resource value: 0x7f0700ee
			public const int UserMaintenance_TextView_Loading = 2131165422;
			
			// aapt resource value: 0x7f0700ef
			public const int UserMaintenance_TitleText = 2131165423;
			
			// aapt resource value: 0x7f0700f0
			public const int billpay_button_review_payment = 2131165424;
			
			// aapt resource value: 0x7f0700f1
			public const int billpay_datepicker_pay_thru_date = 2131165425;
			
			// aapt resource value: 0x7f0700f2
			public const int billpay_edittext_cc_cvv = 2131165426;
			
			// aapt resource value: 0x7f0700f3
			public const int billpay_edittext_cc_exp_month = 2131165427;
			
			// aapt resource value: 0x7f0700f4
			public const int billpay_edittext_cc_exp_year = 2131165428;
			
			// aapt resource value: 0x7f0700f5
			public const int billpay_edittext_cc_number = 2131165429;
			
			// aapt resource value: 0x7f0700f6
			public const int billpay_edittext_pay_an_amount = 2131165430;
			
			// aapt resource value: 0x7f0700f7
			public const int billpay_spinner_select_installment = 2131165431;
			
			// aapt resource value: 0x7f0700f8
			public const int billpay_spinner_select_pay_my_way = 2131165432;
			
			// aapt resource value: 0x7f0700f9
			public const int billpay_textview_cc_expdate = 2131165433;
			
			// aapt resource value: 0x7f0700fa
			public const int billpay_textview_cc_expdate_slash = 2131165434;
			
			// aapt resource value: 0x7f0700fb
			public const int billpay_textview_cc_message = 2131165435;
			
			// aapt resource value: 0x7f0700fc
			public const int billpay_textview_cc_number_header = 2131165436;
			
			// aapt resource value: 0x7f0700fd
			public const int billpay_textview_cc_seccode = 2131165437;
			
			// aapt resource value: 0x7f0700fe
			public const int billpay_textview_new_expiration_date = 2131165438;
			
			// aapt resource value: 0x7f0700ff
			public const int billpay_textview_pay_an_amount_header = 2131165439;
			
			// aapt resource value: 0x7f070100
			public const int billpay_textview_pay_an_amount_minimum = 2131165440;
			
			// aapt resource value: 0x7f070101
			public const int billpay_textview_pay_thru_date_amount = 2131165441;
			
			// aapt resource value: 0x7f070102
			public const int billpay_textview_pay_thru_date_header = 2131165442;
			
			// aapt resource value: 0x7f070103
			public const int billpay_textview_policy_status_message = 2131165443;
			
			// aapt resource value: 0x7f070104
			public const int billpay_textview_select_installment_header = 2131165444;
			
			// aapt resource value: 0x7f070105
			public const int bottomMiddle = 2131165445;
			
			// aapt resource value: 0x7f070106
			public const int bottombottom = 2131165446;
			
			// aapt resource value: 0x7f070107
			public const int bottombottom2 = 2131165447;
			
			// aapt resource value: 0x7f070108
			public const int bottommiddle2 = 2131165448;
			
			// aapt resource value: 0x7f070109
			public const int bottomtop = 2131165449;
			
			// aapt resource value: 0x7f07010a
			public const int btnCallNow = 2131165450;
			
			// aapt resource value: 0x7f07010b
			public const int buttonDone = 2131165451;
			
			// aapt resource value: 0x7f07010c
			public const int callus = 2131165452;
			
			// aapt resource value: 0x7f07010d
			public const int dlp = 2131165453;
			
			// aapt resource value: 0x7f07010e
			public const int imageone = 2131165454;
			
			// aapt resource value: 0x7f07010f
			public const int insuredname = 2131165455;
			
			// aapt resource value: 0x7f070110
			public const int layoutcontrol_driverholder = 2131165456;
			
			// aapt resource value: 0x7f070111
			public const int layoutcontrol_vehicleholder = 2131165457;
			
			// aapt resource value: 0x7f070112
			public const int linearlayout_driverrows = 2131165458;
			
			// aapt resource value: 0x7f070113
			public const int linearlayout_vehiclerows = 2131165459;
			
			// aapt resource value: 0x7f070114
			public const int message = 2131165460;
			
			// aapt resource value: 0x7f070115
			public const int mpm1 = 2131165461;
			
			// aapt resource value: 0x7f070116
			public const int mpm2 = 2131165462;
			
			// aapt resource value: 0x7f070117
			public const int mpm3 = 2131165463;
			
			// aapt resource value: 0x7f070118
			public const int nopayment = 2131165464;
			
			// aapt resource value: 0x7f070119
			public const int pb_AmountDueHeader = 2131165465;
			
			// aapt resource value: 0x7f07011a
			public const int pb_ButtonBack = 2131165466;
			
			// aapt resource value: 0x7f07011b
			public const int pb_PaidThroughDate = 2131165467;
			
			// aapt resource value: 0x7f07011c
			public const int pb_PaymentButton = 2131165468;
			
			// aapt resource value: 0x7f07011d
			public const int pb_PaymentMethod = 2131165469;
			
			// aapt resource value: 0x7f07011e
			public const int pi_ButtonMakePayment = 2131165470;
			
			// aapt resource value: 0x7f07011f
			public const int pi_Cancellation = 2131165471;
			
			// aapt resource value: 0x7f070120
			public const int pi_EFT = 2131165472;
			
			// aapt resource value: 0x7f070121
			public const int pi_EffectiveDate = 2131165473;
			
			// aapt resource value: 0x7f070122
			public const int pi_ExpirationDate = 2131165474;
			
			// aapt resource value: 0x7f070123
			public const int pi_MonthlyPayment = 2131165475;
			
			// aapt resource value: 0x7f070124
			public const int pi_PolicyNumber = 2131165476;
			
			// aapt resource value: 0x7f070125
			public const int pi_PrimaryInsured = 2131165477;
			
			// aapt resource value: 0x7f070126
			public const int pii_num = 2131165478;
			
			// aapt resource value: 0x7f070127
			public const int pii_pin = 2131165479;
			
			// aapt resource value: 0x7f070128
			public const int pii_title = 2131165480;
			
			// aapt resource value: 0x7f070129
			public const int plp = 2131165481;
			
			// aapt resource value: 0x7f07012a
			public const int rp_PaymentMessage = 2131165482;
			
			// aapt resource value: 0x7f07012b
			public const int selectpolicy_textview_insured_name = 2131165483;
			
			// aapt resource value: 0x7f07012c
			public const int selectpolicy_textview_policynumber = 2131165484;
			
			// aapt resource value: 0x7f07012d
			public const int thumbdown = 2131165485;
			
			// aapt resource value: 0x7f07012e
			public const int thumbup = 2131165486;
			
			// aapt resource value: 0x7f07012f
			public const int title = 2131165487;
			
			// aapt resource value: 0x7f070130
			public const int title_bar = 2131165488;
			
			// aapt resource value: 0x7f070131
			public const int tvdates = 2131165489;
			
			// aapt resource value: 0x7f070132
			public const int txtCustomerName = 2131165490;
			
			// aapt resource value: 0x7f070133
			public const int txtPolicyNumber = 2131165491;
			
			// aapt resource value: 0x7f070134
			public const int vehicle_list = 2131165492;
			
			// aapt resource value: 0x7f070135
			public const int viewLoading = 2131165493;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Id() {
			}
		}
		
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int AccidentChecklist = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int BillPay = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int ContactUs = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int DLPLEstimator = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int ErrorPage = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int LoadData = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int PaymentComplete = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int PayMyWay = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int PolicyInfo = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int ProcessPayment = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int ProofOfInsuranceList = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int ReviewPayment = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int Root = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int Signin = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int StartClaim = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int UserMaintenance = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int ViewIDCard = 2130903056;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Layout() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f040001
			public const int ApplicationName = 2130968577;
			
			// aapt resource value: 0x7f040000
			public const int Hello = 2130968576;
			
			// aapt resource value: 0x7f040003
			public const int payinstallment_prompt = 2130968579;
			
			// aapt resource value: 0x7f040002
			public const int payment_prompt = 2130968578;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f060001
			public const int Theme_Blank = 2131099649;
			
			// aapt resource value: 0x7f060003
			public const int Theme_BottomLogo = 2131099651;
			
			// aapt resource value: 0x7f060002
			public const int Theme_CenterLogo = 2131099650;
			
			// aapt resource value: 0x7f060000
			public const int Theme_Splash = 2131099648;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
