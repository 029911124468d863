#pragma warning disable 1591

namespace BelveDex.Droid
{
	public partial class Resource
	{
		
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f080000
			public const int BlankTile = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int BodyFatTile = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int BPTile = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int CaloriesTile = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int edittext_line = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int ExerciseTile = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int gauge_glgor_0 = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int gauge_glgor_10 = 2131230727;
			
			// aapt resource value: 0x7f080008
			public const int gauge_glgor_100 = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int gauge_glgor_20 = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int gauge_glgor_30 = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public const int gauge_glgor_40 = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int gauge_glgor_50 = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int gauge_glgor_60 = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int gauge_glgor_70 = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int gauge_glgor_80 = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int gauge_glgor_90 = 2131230736;
			
			// aapt resource value: 0x7f080011
			public const int gauge_og_0 = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int gauge_og_10 = 2131230738;
			
			// aapt resource value: 0x7f080013
			public const int gauge_og_100 = 2131230739;
			
			// aapt resource value: 0x7f080014
			public const int gauge_og_20 = 2131230740;
			
			// aapt resource value: 0x7f080015
			public const int gauge_og_30 = 2131230741;
			
			// aapt resource value: 0x7f080016
			public const int gauge_og_40 = 2131230742;
			
			// aapt resource value: 0x7f080017
			public const int gauge_og_50 = 2131230743;
			
			// aapt resource value: 0x7f080018
			public const int gauge_og_60 = 2131230744;
			
			// aapt resource value: 0x7f080019
			public const int gauge_og_70 = 2131230745;
			
			// aapt resource value: 0x7f08001a
			public const int gauge_og_80 = 2131230746;
			
			// aapt resource value: 0x7f08001b
			public const int gauge_og_90 = 2131230747;
			
			// aapt resource value: 0x7f08001c
			public const int gauge_or_0 = 2131230748;
			
			// aapt resource value: 0x7f08001d
			public const int gauge_or_10 = 2131230749;
			
			// aapt resource value: 0x7f08001e
			public const int gauge_or_100 = 2131230750;
			
			// aapt resource value: 0x7f08001f
			public const int gauge_or_20 = 2131230751;
			
			// aapt resource value: 0x7f080020
			public const int gauge_or_30 = 2131230752;
			
			// aapt resource value: 0x7f080021
			public const int gauge_or_40 = 2131230753;
			
			// aapt resource value: 0x7f080022
			public const int gauge_or_50 = 2131230754;
			
			// aapt resource value: 0x7f080023
			public const int gauge_or_60 = 2131230755;
			
			// aapt resource value: 0x7f080024
			public const int gauge_or_70 = 2131230756;
			
			// aapt resource value: 0x7f080025
			public const int gauge_or_80 = 2131230757;
			
			// aapt resource value: 0x7f080026
			public const int gauge_or_90 = 2131230758;
			
			// aapt resource value: 0x7f080027
			public const int gauge_r_0 = 2131230759;
			
			// aapt resource value: 0x7f080028
			public const int gauge_r_10 = 2131230760;
			
			// aapt resource value: 0x7f080029
			public const int gauge_r_100 = 2131230761;
			
			// aapt resource value: 0x7f08002a
			public const int gauge_r_20 = 2131230762;
			
			// aapt resource value: 0x7f08002b
			public const int gauge_r_30 = 2131230763;
			
			// aapt resource value: 0x7f08002c
			public const int gauge_r_40 = 2131230764;
			
			// aapt resource value: 0x7f08002d
			public const int gauge_r_50 = 2131230765;
			
			// aapt resource value: 0x7f08002e
			public const int gauge_r_60 = 2131230766;
			
			// aapt resource value: 0x7f08002f
			public const int gauge_r_70 = 2131230767;
			
			// aapt resource value: 0x7f080030
			public const int gauge_r_80 = 2131230768;
			
			// aapt resource value: 0x7f080031
			public const int gauge_r_90 = 2131230769;
			
			// aapt resource value: 0x7f080032
			public const int gauge_unknown = 2131230770;
			
			// aapt resource value: 0x7f080033
			public const int HydrationTile = 2131230771;
			
			// aapt resource value: 0x7f080034
			public const int MindfulTile = 2131230772;
			
			// aapt resource value: 0x7f080035
			public const int StandTile = 2131230773;
			
			// aapt resource value: 0x7f080036
			public const int StepsTile = 2131230774;
			
			// aapt resource value: 0x7f080037
			public const int WeightTile = 2131230775;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f0a047b
			public const int action_logalcohol = 2131362939;
			
			// aapt resource value: 0x7f0a047c
			public const int action_logcycle = 2131362940;
			
			// aapt resource value: 0x7f0a047d
			public const int action_loghiit = 2131362941;
			
			// aapt resource value: 0x7f0a047e
			public const int action_logrun = 2131362942;
			
			// aapt resource value: 0x7f0a047f
			public const int action_logsmoking = 2131362943;
			
			// aapt resource value: 0x7f0a0480
			public const int action_logswim = 2131362944;
			
			// aapt resource value: 0x7f0a0481
			public const int action_logyoga = 2131362945;
			
			// aapt resource value: 0x7f0a0482
			public const int action_recordweight = 2131362946;
			
			// aapt resource value: 0x7f0a0483
			public const int AllowMM = 2131362947;
			
			// aapt resource value: 0x7f0a0484
			public const int apploadspinner = 2131362948;
			
			// aapt resource value: 0x7f0a0485
			public const int btn1mth = 2131362949;
			
			// aapt resource value: 0x7f0a0486
			public const int btn3mths = 2131362950;
			
			// aapt resource value: 0x7f0a0487
			public const int btn6mths = 2131362951;
			
			// aapt resource value: 0x7f0a0488
			public const int btn_imagesetting = 2131362952;
			
			// aapt resource value: 0x7f0a0489
			public const int btn_OpenBravavelPortal = 2131362953;
			
			// aapt resource value: 0x7f0a048a
			public const int btn_savesetting = 2131362954;
			
			// aapt resource value: 0x7f0a048b
			public const int btn_yourservices_anytimehelpline = 2131362955;
			
			// aapt resource value: 0x7f0a048c
			public const int btn_yourservices_bupatouch = 2131362956;
			
			// aapt resource value: 0x7f0a048d
			public const int btn_yourservices_EAP = 2131362957;
			
			// aapt resource value: 0x7f0a048e
			public const int btn_yourservices_EAPCallUs = 2131362958;
			
			// aapt resource value: 0x7f0a048f
			public const int btn_yourservices_GPAdvice = 2131362959;
			
			// aapt resource value: 0x7f0a0490
			public const int btn_yourservices_silvercloud = 2131362960;
			
			// aapt resource value: 0x7f0a0491
			public const int btnAddMore = 2131362961;
			
			// aapt resource value: 0x7f0a0492
			public const int btnAll = 2131362962;
			
			// aapt resource value: 0x7f0a0493
			public const int btnC = 2131362963;
			
			// aapt resource value: 0x7f0a0494
			public const int ButtonCancel = 2131362964;
			
			// aapt resource value: 0x7f0a0495
			public const int ButtonSave = 2131362965;
			
			// aapt resource value: 0x7f0a0496
			public const int cancelButton = 2131362966;
			
			// aapt resource value: 0x7f0a0497
			public const int cb_allowmm = 2131362967;
			
			// aapt resource value: 0x7f0a0498
			public const int ChallengeDate = 2131362968;
			
			// aapt resource value: 0x7f0a0499
			public const int challengeDescription = 2131362969;
			
			// aapt resource value: 0x7f0a049a
			public const int challengeEndDate = 2131362970;
			
			// aapt resource value: 0x7f0a049b
			public const int ChallengeName = 2131362971;
			
			// aapt resource value: 0x7f0a049c
			public const int challengeName = 2131362972;
			
			// aapt resource value: 0x7f0a049d
			public const int challengePageTitle = 2131362973;
			
			// aapt resource value: 0x7f0a049e
			public const int challengeTargetMinsADay = 2131362974;
			
			// aapt resource value: 0x7f0a049f
			public const int ChallengeTargetSteps = 2131362975;
			
			// aapt resource value: 0x7f0a04a0
			public const int createBtn = 2131362976;
			
			// aapt resource value: 0x7f0a04a1
			public const int CreateChallenge = 2131362977;
			
			// aapt resource value: 0x7f0a04a2
			public const int CurrentWeightText = 2131362978;
			
			// aapt resource value: 0x7f0a04a3
			public const int CycleEdit = 2131362979;
			
			// aapt resource value: 0x7f0a04a4
			public const int EditAlcohol = 2131362980;
			
			// aapt resource value: 0x7f0a04a5
			public const int EditRun = 2131362981;
			
			// aapt resource value: 0x7f0a04a6
			public const int EditSmoking = 2131362982;
			
			// aapt resource value: 0x7f0a04a7
			public const int full_data_heading_sub_title = 2131362983;
			
			// aapt resource value: 0x7f0a04a8
			public const int goalMeButton = 2131362984;
			
			// aapt resource value: 0x7f0a04a9
			public const int HIITEdit = 2131362985;
			
			// aapt resource value: 0x7f0a04aa
			public const int img_user_profile = 2131362986;
			
			// aapt resource value: 0x7f0a04ab
			public const int imgBloodPressureConnectImage = 2131362987;
			
			// aapt resource value: 0x7f0a04ac
			public const int imgCalorieConnectImage = 2131362988;
			
			// aapt resource value: 0x7f0a04ad
			public const int imgcChartActivity = 2131362989;
			
			// aapt resource value: 0x7f0a04ae
			public const int imgcChartAlcohol = 2131362990;
			
			// aapt resource value: 0x7f0a04af
			public const int imgcChartBMI = 2131362991;
			
			// aapt resource value: 0x7f0a04b0
			public const int imgcChartCardio = 2131362992;
			
			// aapt resource value: 0x7f0a04b1
			public const int imgcChartDiabetes = 2131362993;
			
			// aapt resource value: 0x7f0a04b2
			public const int imgcChartMental = 2131362994;
			
			// aapt resource value: 0x7f0a04b3
			public const int imgcChartSleep = 2131362995;
			
			// aapt resource value: 0x7f0a04b4
			public const int imgcChartSmoking = 2131362996;
			
			// aapt resource value: 0x7f0a04b5
			public const int imgExerciseConnectImage = 2131362997;
			
			// aapt resource value: 0x7f0a04b6
			public const int imgFatConnectImage = 2131362998;
			
			// aapt resource value: 0x7f0a04b7
			public const int imgHydrationConnectImage = 2131362999;
			
			// aapt resource value: 0x7f0a04b8
			public const int imgMindfulnessConnectImage = 2131363000;
			
			// aapt resource value: 0x7f0a04b9
			public const int imgStandConnectImage = 2131363001;
			
			// aapt resource value: 0x7f0a04ba
			public const int imgStepsConnectImage = 2131363002;
			
			// aapt resource value: 0x7f0a04bb
			public const int imgWeightConnectImage = 2131363003;
			
			// aapt resource value: 0x7f0a04bc
			public const int KilosTextEdit = 2131363004;
			
			// aapt resource value: 0x7f0a04bd
			public const int lblWeight = 2131363005;
			
			// aapt resource value: 0x7f0a04be
			public const int llAlcohol = 2131363006;
			
			// aapt resource value: 0x7f0a04bf
			public const int llCardio = 2131363007;
			
			// aapt resource value: 0x7f0a04c0
			public const int llcardiobodyfat = 2131363008;
			
			// aapt resource value: 0x7f0a04c1
			public const int llcardiobp = 2131363009;
			
			// aapt resource value: 0x7f0a04c2
			public const int llcardiostep = 2131363010;
			
			// aapt resource value: 0x7f0a04c3
			public const int llDiabetes = 2131363011;
			
			// aapt resource value: 0x7f0a04c4
			public const int llFitbitIndicator = 2131363012;
			
			// aapt resource value: 0x7f0a04c5
			public const int llFitbitTapBtn = 2131363013;
			
			// aapt resource value: 0x7f0a04c6
			public const int llGoogleIndicator = 2131363014;
			
			// aapt resource value: 0x7f0a04c7
			public const int llGoogleTapBtn = 2131363015;
			
			// aapt resource value: 0x7f0a04c8
			public const int llMental = 2131363016;
			
			// aapt resource value: 0x7f0a04c9
			public const int llMetric1 = 2131363017;
			
			// aapt resource value: 0x7f0a04ca
			public const int llSleep = 2131363018;
			
			// aapt resource value: 0x7f0a04cb
			public const int llSmoking = 2131363019;
			
			// aapt resource value: 0x7f0a04cc
			public const int mainRelativeLayout = 2131363020;
			
			// aapt resource value: 0x7f0a04cd
			public const int newOtherChallenge_AllowManualMeasurements_CheckBox = 2131363021;
			
			// aapt resource value: 0x7f0a04ce
			public const int newOtherChallenge_ChallengeDescription_TextView = 2131363022;
			
			// aapt resource value: 0x7f0a04cf
			public const int newOtherChallenge_ChallengeName_TextView = 2131363023;
			
			// aapt resource value: 0x7f0a04d0
			public const int newOtherChallenge_Create_Button = 2131363024;
			
			// aapt resource value: 0x7f0a04d1
			public const int newOtherChallenge_Invite_Button = 2131363025;
			
			// aapt resource value: 0x7f0a04d2
			public const int newOtherChallenge_Target_EditText = 2131363026;
			
			// aapt resource value: 0x7f0a04d3
			public const int newOtherChallenge_Target_TextView = 2131363027;
			
			// aapt resource value: 0x7f0a04d4
			public const int newOtherChallenge_Title_TextView = 2131363028;
			
			// aapt resource value: 0x7f0a04d5
			public const int newRunChallenge_AllowManualMeasurements_CheckBox = 2131363029;
			
			// aapt resource value: 0x7f0a04d6
			public const int newRunChallenge_ChallengeDescription_TextView = 2131363030;
			
			// aapt resource value: 0x7f0a04d7
			public const int newRunChallenge_ChallengeName_TextView = 2131363031;
			
			// aapt resource value: 0x7f0a04d8
			public const int newRunChallenge_Create_Button = 2131363032;
			
			// aapt resource value: 0x7f0a04d9
			public const int newRunChallenge_Invite_Button = 2131363033;
			
			// aapt resource value: 0x7f0a04da
			public const int newRunChallenge_Target_EditText = 2131363034;
			
			// aapt resource value: 0x7f0a04db
			public const int newRunChallenge_Target_TextView = 2131363035;
			
			// aapt resource value: 0x7f0a04dc
			public const int newRunChallenge_Title_TextView = 2131363036;
			
			// aapt resource value: 0x7f0a04dd
			public const int PoundsTextEdit = 2131363037;
			
			// aapt resource value: 0x7f0a04de
			public const int relativelayout_progresstracker = 2131363038;
			
			// aapt resource value: 0x7f0a04df
			public const int relativelayout_progresstracker_holder = 2131363039;
			
			// aapt resource value: 0x7f0a04e0
			public const int rlChart = 2131363040;
			
			// aapt resource value: 0x7f0a04e1
			public const int saveButton = 2131363041;
			
			// aapt resource value: 0x7f0a04e2
			public const int sc_human_avatar = 2131363042;
			
			// aapt resource value: 0x7f0a04e3
			public const int spinner_hmm = 2131363043;
			
			// aapt resource value: 0x7f0a04e4
			public const int spinner_hmw = 2131363044;
			
			// aapt resource value: 0x7f0a04e5
			public const int spinner_taw = 2131363045;
			
			// aapt resource value: 0x7f0a04e6
			public const int spinnerHMM = 2131363046;
			
			// aapt resource value: 0x7f0a04e7
			public const int spinnerHMW = 2131363047;
			
			// aapt resource value: 0x7f0a04e8
			public const int spinnerTAW = 2131363048;
			
			// aapt resource value: 0x7f0a04e9
			public const int spinnerTimePeriod = 2131363049;
			
			// aapt resource value: 0x7f0a04ea
			public const int StonesTextEdit = 2131363050;
			
			// aapt resource value: 0x7f0a04eb
			public const int SwimEdit = 2131363051;
			
			// aapt resource value: 0x7f0a04ec
			public const int togglebtnData1 = 2131363052;
			
			// aapt resource value: 0x7f0a04ed
			public const int tvName = 2131363053;
			
			// aapt resource value: 0x7f0a04ee
			public const int tvRecommendationsApplied = 2131363054;
			
			// aapt resource value: 0x7f0a04ef
			public const int txt_currentKilos = 2131363055;
			
			// aapt resource value: 0x7f0a04f0
			public const int txt_displayname = 2131363056;
			
			// aapt resource value: 0x7f0a04f1
			public const int txt_dob = 2131363057;
			
			// aapt resource value: 0x7f0a04f2
			public const int txt_firstname = 2131363058;
			
			// aapt resource value: 0x7f0a04f3
			public const int txt_gender = 2131363059;
			
			// aapt resource value: 0x7f0a04f4
			public const int txt_heightft = 2131363060;
			
			// aapt resource value: 0x7f0a04f5
			public const int txt_heightin = 2131363061;
			
			// aapt resource value: 0x7f0a04f6
			public const int txt_surname = 2131363062;
			
			// aapt resource value: 0x7f0a04f7
			public const int txt_targetKilos = 2131363063;
			
			// aapt resource value: 0x7f0a04f8
			public const int txtBloodPressureConnectText = 2131363064;
			
			// aapt resource value: 0x7f0a04f9
			public const int txtCalorieConnectText = 2131363065;
			
			// aapt resource value: 0x7f0a04fa
			public const int txtCurGoal = 2131363066;
			
			// aapt resource value: 0x7f0a04fb
			public const int txtDate = 2131363067;
			
			// aapt resource value: 0x7f0a04fc
			public const int txtExerciseConnectText = 2131363068;
			
			// aapt resource value: 0x7f0a04fd
			public const int txtFatConnectText = 2131363069;
			
			// aapt resource value: 0x7f0a04fe
			public const int txtHydrationConnectText = 2131363070;
			
			// aapt resource value: 0x7f0a04ff
			public const int txtLoaderText = 2131363071;
			
			// aapt resource value: 0x7f0a0500
			public const int txtMindfulnessConnectText = 2131363072;
			
			// aapt resource value: 0x7f0a0501
			public const int txtStandConnectText = 2131363073;
			
			// aapt resource value: 0x7f0a0502
			public const int txtStepsConnectText = 2131363074;
			
			// aapt resource value: 0x7f0a0503
			public const int txtTargetGoal = 2131363075;
			
			// aapt resource value: 0x7f0a0504
			public const int txtWeightConnectText = 2131363076;
			
			// aapt resource value: 0x7f0a0505
			public const int webhealthadvice = 2131363077;
			
			// aapt resource value: 0x7f0a0506
			public const int webview_bupatouch = 2131363078;
			
			// aapt resource value: 0x7f0a0507
			public const int YogaEdit = 2131363079;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public partial class Integer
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
			public const int item_columns = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int mtrl_badge_max_character_count = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int mtrl_btn_anim_delay_ms = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int mtrl_btn_anim_duration_ms = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int mtrl_calendar_header_orientation = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int mtrl_calendar_selection_text_lines = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public const int mtrl_calendar_year_selector_span = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int mtrl_card_anim_delay_ms = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int mtrl_card_anim_duration_ms = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int mtrl_chip_anim_duration = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public const int mtrl_tab_indicator_anim_duration_ms = 2131427348;
			
			// aapt resource value: 0x7f0b0015
			public const int show_password_duration = 2131427349;
			
			// aapt resource value: 0x7f0b0016
			public const int status_bar_notification_info_maxnum = 2131427350;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public partial class Interpolator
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
			public const int accountsettings = 2131558428;
			
			// aapt resource value: 0x7f0d001d
			public const int activity_onboarder = 2131558429;
			
			// aapt resource value: 0x7f0d001e
			public const int activity_webview = 2131558430;
			
			// aapt resource value: 0x7f0d001f
			public const int alcoholunitexplanation = 2131558431;
			
			// aapt resource value: 0x7f0d0020
			public const int browser_actions_context_menu_page = 2131558432;
			
			// aapt resource value: 0x7f0d0021
			public const int browser_actions_context_menu_row = 2131558433;
			
			// aapt resource value: 0x7f0d0022
			public const int bupalogin = 2131558434;
			
			// aapt resource value: 0x7f0d0023
			public const int BravavelTouchAppSettings = 2131558435;
			
			// aapt resource value: 0x7f0d0024
			public const int CalorieTracker = 2131558436;
			
			// aapt resource value: 0x7f0d0025
			public const int challengesviewactive = 2131558437;
			
			// aapt resource value: 0x7f0d0026
			public const int CoreAddBloodPressure = 2131558438;
			
			// aapt resource value: 0x7f0d0027
			public const int CoreAddBodyFat = 2131558439;
			
			// aapt resource value: 0x7f0d0028
			public const int CoreAddHeartAge = 2131558440;
			
			// aapt resource value: 0x7f0d0029
			public const int CoreAddHeartRate = 2131558441;
			
			// aapt resource value: 0x7f0d002a
			public const int CoreAddWeight = 2131558442;
			
			// aapt resource value: 0x7f0d002b
			public const int CoreAddWeightMetric = 2131558443;
			
			// aapt resource value: 0x7f0d002c
			public const int CoreRecordMultipleMetrics = 2131558444;
			
			// aapt resource value: 0x7f0d002d
			public const int CoreViewPreviousMetrics = 2131558445;
			
			// aapt resource value: 0x7f0d002e
			public const int createnewchallenge = 2131558446;
			
			// aapt resource value: 0x7f0d002f
			public const int createnewgoal = 2131558447;
			
			// aapt resource value: 0x7f0d0030
			public const int custom_dialog = 2131558448;
			
			// aapt resource value: 0x7f0d0031
			public const int design_bottom_navigation_item = 2131558449;
			
			// aapt resource value: 0x7f0d0032
			public const int design_bottom_sheet_dialog = 2131558450;
			
			// aapt resource value: 0x7f0d0033
			public const int design_layout_snackbar = 2131558451;
			
			// aapt resource value: 0x7f0d0034
			public const int design_layout_snackbar_include = 2131558452;
			
			// aapt resource value: 0x7f0d0035
			public const int design_layout_tab_icon = 2131558453;
			
			// aapt resource value: 0x7f0d0036
			public const int design_layout_tab_text = 2131558454;
			
			// aapt resource value: 0x7f0d0037
			public const int design_menu_item_action_area = 2131558455;
			
			// aapt resource value: 0x7f0d0038
			public const int design_navigation_item = 2131558456;
			
			// aapt resource value: 0x7f0d0039
			public const int design_navigation_item_header = 2131558457;
			
			// aapt resource value: 0x7f0d003a
			public const int design_navigation_item_separator = 2131558458;
			
			// aapt resource value: 0x7f0d003b
			public const int design_navigation_item_subheader = 2131558459;
			
			// aapt resource value: 0x7f0d003c
			public const int design_navigation_menu = 2131558460;
			
			// aapt resource value: 0x7f0d003d
			public const int design_navigation_menu_item = 2131558461;
			
			// aapt resource value: 0x7f0d003e
			public const int design_text_input_end_icon = 2131558462;
			
			// aapt resource value: 0x7f0d003f
			public const int design_text_input_start_icon = 2131558463;
			
			// aapt resource value: 0x7f0d0040
			public const int EnterCompanyPin = 2131558464;
			
			// aapt resource value: 0x7f0d0041
			public const int ExerciseTracker = 2131558465;
			
			// aapt resource value: 0x7f0d0042
			public const int fragment1 = 2131558466;
			
			// aapt resource value: 0x7f0d0043
			public const int fragment1_noqc = 2131558467;
			
			// aapt resource value: 0x7f0d0044
			public const int fragment2 = 2131558468;
			
			// aapt resource value: 0x7f0d0045
			public const int fragment3 = 2131558469;
			
			// aapt resource value: 0x7f0d0046
			public const int fragment4 = 2131558470;
			
			// aapt resource value: 0x7f0d0047
			public const int fragment5 = 2131558471;
			
			// aapt resource value: 0x7f0d0048
			public const int fragment5_eap = 2131558472;
			
			// aapt resource value: 0x7f0d0049
			public const int goalsviewactive = 2131558473;
			
			// aapt resource value: 0x7f0d004a
			public const int goalsviewclosed = 2131558474;
			
			// aapt resource value: 0x7f0d004b
			public const int helpandsupport = 2131558475;
			
			// aapt resource value: 0x7f0d004c
			public const int HydrationTracker = 2131558476;
			
			// aapt resource value: 0x7f0d004d
			public const int InviteNewChallengers = 2131558477;
			
			// aapt resource value: 0x7f0d004e
			public const int item_onboarder = 2131558478;
			
			// aapt resource value: 0x7f0d004f
			public const int Layoutlifestyleaddyoga = 2131558479;
			
			// aapt resource value: 0x7f0d0050
			public const int lifestyleaddalcohol = 2131558480;
			
			// aapt resource value: 0x7f0d0051
			public const int lifestyleaddcalories = 2131558481;
			
			// aapt resource value: 0x7f0d0052
			public const int lifestyleaddcycle = 2131558482;
			
			// aapt resource value: 0x7f0d0053
			public const int lifestyleaddhiit = 2131558483;
			
			// aapt resource value: 0x7f0d0054
			public const int lifestyleaddhydration = 2131558484;
			
			// aapt resource value: 0x7f0d0055
			public const int lifestyleaddmindfulness = 2131558485;
			
			// aapt resource value: 0x7f0d0056
			public const int lifestyleaddother = 2131558486;
			
			// aapt resource value: 0x7f0d0057
			public const int lifestyleaddrun = 2131558487;
			
			// aapt resource value: 0x7f0d0058
			public const int lifestyleaddsmoking = 2131558488;
			
			// aapt resource value: 0x7f0d0059
			public const int lifestyleaddstand = 2131558489;
			
			// aapt resource value: 0x7f0d005a
			public const int lifestyleaddsteps = 2131558490;
			
			// aapt resource value: 0x7f0d005b
			public const int lifestyleaddswim = 2131558491;
			
			// aapt resource value: 0x7f0d005c
			public const int lifestyleaddyoga = 2131558492;
			
			// aapt resource value: 0x7f0d005d
			public const int LifestyleRecordMultipleMetrics = 2131558493;
			
			// aapt resource value: 0x7f0d005e
			public const int LifestyleViewPreviousMetrics = 2131558494;
			
			// aapt resource value: 0x7f0d005f
			public const int loginregister = 2131558495;
			
			// aapt resource value: 0x7f0d0060
			public const int loginregister_ORIGINAL = 2131558496;
			
			// aapt resource value: 0x7f0d0061
			public const int main = 2131558497;
			
			// aapt resource value: 0x7f0d0062
			public const int MeditationTracker = 2131558498;
			
			// aapt resource value: 0x7f0d0063
			public const int mtrl_alert_dialog = 2131558499;
			
			// aapt resource value: 0x7f0d0064
			public const int mtrl_alert_dialog_actions = 2131558500;
			
			// aapt resource value: 0x7f0d0065
			public const int mtrl_alert_dialog_title = 2131558501;
			
			// aapt resource value: 0x7f0d0066
			public const int mtrl_alert_select_dialog_item = 2131558502;
			
			// aapt resource value: 0x7f0d0067
			public const int mtrl_alert_select_dialog_multichoice = 2131558503;
			
			// aapt resource value: 0x7f0d0068
			public const int mtrl_alert_select_dialog_singlechoice = 2131558504;
			
			// aapt resource value: 0x7f0d0069
			public const int mtrl_calendar_day = 2131558505;
			
			// aapt resource value: 0x7f0d006b
			public const int mtrl_calendar_days_of_week = 2131558507;
			
			// aapt resource value: 0x7f0d006a
			public const int mtrl_calendar_day_of_week = 2131558506;
			
			// aapt resource value: 0x7f0d006c
			public const int mtrl_calendar_horizontal = 2131558508;
			
			// aapt resource value: 0x7f0d006d
			public const int mtrl_calendar_month = 2131558509;
			
			// aapt resource value: 0x7f0d0070
			public const int mtrl_calendar_months = 2131558512;
			
			// aapt resource value: 0x7f0d006e
			public const int mtrl_calendar_month_labeled = 2131558510;
			
			// aapt resource value: 0x7f0d006f
			public const int mtrl_calendar_month_navigation = 2131558511;
			
			// aapt resource value: 0x7f0d0071
			public const int mtrl_calendar_vertical = 2131558513;
			
			// aapt resource value: 0x7f0d0072
			public const int mtrl_calendar_year = 2131558514;
			
			// aapt resource value: 0x7f0d0073
			public const int mtrl_layout_snackbar = 2131558515;
			
			// aapt resource value: 0x7f0d0074
			public const int mtrl_layout_snackbar_include = 2131558516;
			
			// aapt resource value: 0x7f0d0075
			public const int mtrl_picker_actions = 2131558517;
			
			// aapt resource value: 0x7f0d0076
			public const int mtrl_picker_dialog = 2131558518;
			
			// aapt resource value: 0x7f0d0077
			public const int mtrl_picker_fullscreen = 2131558519;
			
			// aapt resource value: 0x7f0d0078
			public const int mtrl_picker_header_dialog = 2131558520;
			
			// aapt resource value: 0x7f0d0079
			public const int mtrl_picker_header_fullscreen = 2131558521;
			
			// aapt resource value: 0x7f0d007a
			public const int mtrl_picker_header_selection_text = 2131558522;
			
			// aapt resource value: 0x7f0d007b
			public const int mtrl_picker_header_title_text = 2131558523;
			
			// aapt resource value: 0x7f0d007c
			public const int mtrl_picker_header_toggle = 2131558524;
			
			// aapt resource value: 0x7f0d007d
			public const int mtrl_picker_text_input_date = 2131558525;
			
			// aapt resource value: 0x7f0d007e
			public const int mtrl_picker_text_input_date_range = 2131558526;
			
			// aapt resource value: 0x7f0d007f
			public const int newalcoholgoal = 2131558527;
			
			// aapt resource value: 0x7f0d0080
			public const int newcaloriegoal = 2131558528;
			
			// aapt resource value: 0x7f0d0081
			public const int newcyclegoal = 2131558529;
			
			// aapt resource value: 0x7f0d0082
			public const int newcyclingchallenge = 2131558530;
			
			// aapt resource value: 0x7f0d0083
			public const int newhiitchallenge = 2131558531;
			
			// aapt resource value: 0x7f0d0084
			public const int newhiitgoal = 2131558532;
			
			// aapt resource value: 0x7f0d0085
			public const int newhydrationgoal = 2131558533;
			
			// aapt resource value: 0x7f0d0086
			public const int newmeditationchallenge = 2131558534;
			
			// aapt resource value: 0x7f0d0087
			public const int newmeditationgoal = 2131558535;
			
			// aapt resource value: 0x7f0d0088
			public const int newotherchallenge = 2131558536;
			
			// aapt resource value: 0x7f0d0089
			public const int newothergoal = 2131558537;
			
			// aapt resource value: 0x7f0d008a
			public const int newrunchallenge = 2131558538;
			
			// aapt resource value: 0x7f0d008b
			public const int newrungoal = 2131558539;
			
			// aapt resource value: 0x7f0d008c
			public const int newsmokinggoal = 2131558540;
			
			// aapt resource value: 0x7f0d008d
			public const int newstepschallenge = 2131558541;
			
			// aapt resource value: 0x7f0d008e
			public const int newstepsgoal = 2131558542;
			
			// aapt resource value: 0x7f0d008f
			public const int newswimchallenge = 2131558543;
			
			// aapt resource value: 0x7f0d0090
			public const int newswimgoal = 2131558544;
			
			// aapt resource value: 0x7f0d0091
			public const int newweightgoal = 2131558545;
			
			// aapt resource value: 0x7f0d0092
			public const int newweightgoalmetric = 2131558546;
			
			// aapt resource value: 0x7f0d0093
			public const int newyogachallenge = 2131558547;
			
			// aapt resource value: 0x7f0d0094
			public const int newyogagoal = 2131558548;
			
			// aapt resource value: 0x7f0d0095
			public const int notification_action = 2131558549;
			
			// aapt resource value: 0x7f0d0096
			public const int notification_action_tombstone = 2131558550;
			
			// aapt resource value: 0x7f0d0097
			public const int notification_media_action = 2131558551;
			
			// aapt resource value: 0x7f0d0098
			public const int notification_media_cancel_action = 2131558552;
			
			// aapt resource value: 0x7f0d0099
			public const int notification_template_big_media = 2131558553;
			
			// aapt resource value: 0x7f0d009a
			public const int notification_template_big_media_custom = 2131558554;
			
			// aapt resource value: 0x7f0d009b
			public const int notification_template_big_media_narrow = 2131558555;
			
			// aapt resource value: 0x7f0d009c
			public const int notification_template_big_media_narrow_custom = 2131558556;
			
			// aapt resource value: 0x7f0d009d
			public const int notification_template_custom_big = 2131558557;
			
			// aapt resource value: 0x7f0d009e
			public const int notification_template_icon_group = 2131558558;
			
			// aapt resource value: 0x7f0d009f
			public const int notification_template_lines_media = 2131558559;
			
			// aapt resource value: 0x7f0d00a0
			public const int notification_template_media = 2131558560;
			
			// aapt resource value: 0x7f0d00a1
			public const int notification_template_media_custom = 2131558561;
			
			// aapt resource value: 0x7f0d00a2
			public const int notification_template_part_chronometer = 2131558562;
			
			// aapt resource value: 0x7f0d00a3
			public const int notification_template_part_time = 2131558563;
			
			// aapt resource value: 0x7f0d00a4
			public const int notifications = 2131558564;
			
			// aapt resource value: 0x7f0d00a5
			public const int onboarding = 2131558565;
			
			// aapt resource value: 0x7f0d00a6
			public const int onboarding_page1 = 2131558566;
			
			// aapt resource value: 0x7f0d00a7
			public const int onboarding_page2 = 2131558567;
			
			// aapt resource value: 0x7f0d00a8
			public const int onboarding_page3 = 2131558568;
			
			// aapt resource value: 0x7f0d00a9
			public const int onboarding_page4 = 2131558569;
			
			// aapt resource value: 0x7f0d00aa
			public const int onboarding_page5 = 2131558570;
			
			// aapt resource value: 0x7f0d00ab
			public const int onboarding_splash = 2131558571;
			
			// aapt resource value: 0x7f0d00ac
			public const int personaldetails = 2131558572;
			
			// aapt resource value: 0x7f0d00ad
			public const int privacynotice = 2131558573;
			
			// aapt resource value: 0x7f0d00ae
			public const int profilemenu_toolbar = 2131558574;
			
			// aapt resource value: 0x7f0d00af
			public const int registration = 2131558575;
			
			// aapt resource value: 0x7f0d00b0
			public const int registration2 = 2131558576;
			
			// aapt resource value: 0x7f0d00b1
			public const int registration3 = 2131558577;
			
			// aapt resource value: 0x7f0d00b2
			public const int registration4 = 2131558578;
			
			// aapt resource value: 0x7f0d00b3
			public const int registration5 = 2131558579;
			
			// aapt resource value: 0x7f0d00b4
			public const int ResumeQuestionnaire = 2131558580;
			
			// aapt resource value: 0x7f0d00b5
			public const int ResumeQuestionnaireAppointment = 2131558581;
			
			// aapt resource value: 0x7f0d00b6
			public const int select_dialog_item_material = 2131558582;
			
			// aapt resource value: 0x7f0d00b7
			public const int select_dialog_multichoice_material = 2131558583;
			
			// aapt resource value: 0x7f0d00b8
			public const int select_dialog_singlechoice_material = 2131558584;
			
			// aapt resource value: 0x7f0d00b9
			public const int ShowChallenge = 2131558585;
			
			// aapt resource value: 0x7f0d00ba
			public const int ShowPrivacyPolicy = 2131558586;
			
			// aapt resource value: 0x7f0d00bb
			public const int ShowQuestionnaire = 2131558587;
			
			// aapt resource value: 0x7f0d00bc
			public const int ShowRecommendations = 2131558588;
			
			// aapt resource value: 0x7f0d00bd
			public const int ShowRegisterMe = 2131558589;
			
			// aapt resource value: 0x7f0d00be
			public const int ShowTermsAndConditions = 2131558590;
			
			// aapt resource value: 0x7f0d00bf
			public const int signout = 2131558591;
			
			// aapt resource value: 0x7f0d00c0
			public const int StandTracker = 2131558592;
			
			// aapt resource value: 0x7f0d00c1
			public const int StartQuestionnaire = 2131558593;
			
			// aapt resource value: 0x7f0d00c2
			public const int StepsTracker = 2131558594;
			
			// aapt resource value: 0x7f0d00c3
			public const int support_simple_spinner_dropdown_item = 2131558595;
			
			// aapt resource value: 0x7f0d00c4
			public const int test_action_chip = 2131558596;
			
			// aapt resource value: 0x7f0d00c5
			public const int test_design_checkbox = 2131558597;
			
			// aapt resource value: 0x7f0d00c6
			public const int test_reflow_chipgroup = 2131558598;
			
			// aapt resource value: 0x7f0d00c7
			public const int test_toolbar = 2131558599;
			
			// aapt resource value: 0x7f0d00c8
			public const int test_toolbar_custom_background = 2131558600;
			
			// aapt resource value: 0x7f0d00c9
			public const int test_toolbar_elevation = 2131558601;
			
			// aapt resource value: 0x7f0d00ca
			public const int test_toolbar_surface = 2131558602;
			
			// aapt resource value: 0x7f0d00cb
			public const int text_view_with_line_height_from_appearance = 2131558603;
			
			// aapt resource value: 0x7f0d00cc
			public const int text_view_with_line_height_from_layout = 2131558604;
			
			// aapt resource value: 0x7f0d00cd
			public const int text_view_with_line_height_from_style = 2131558605;
			
			// aapt resource value: 0x7f0d00ce
			public const int text_view_with_theme_line_height = 2131558606;
			
			// aapt resource value: 0x7f0d00cf
			public const int text_view_without_line_height = 2131558607;
			
			// aapt resource value: 0x7f0d00d0
			public const int toolbar = 2131558608;
			
			// aapt resource value: 0x7f0d00d1
			public const int activity_AlcoholGoalSetup = 2131558609;
			
			// aapt resource value: 0x7f0d00d2
			public const int activity_NewCalorieGoal = 2131558610;
			
			// aapt resource value: 0x7f0d00d3
			public const int activity_NewCycleGoal = 2131558611;
			
			// aapt resource value: 0x7f0d00d4
			public const int activity_NewHIITGoal = 2131558612;
			
			// aapt resource value: 0x7f0d00d5
			public const int activity_NewHydrationGoal = 2131558613;
			
			// aapt resource value: 0x7f0d00d6
			public const int activity_NewMeditationGoal = 2131558614;
			
			// aapt resource value: 0x7f0d00d7
			public const int ActivityLevelTracker = 2131558615;
			
			// aapt resource value: 0x7f0d00d8
			public const int addweightgoal = 2131558616;
			
			// aapt resource value: 0x7f0d00d9
			public const int addweightgoalkilos = 2131558617;
			
			// aapt resource value: 0x7f0d00da
			public const int addyogagoal = 2131558618;
			
			// aapt resource value: 0x7f0d00db
			public const int alcohol_unit_explanation = 2131558619;
			
			// aapt resource value: 0x7f0d00dc
			public const int blockgoals_spinner_item = 2131558620;
			
			// aapt resource value: 0x7f0d00dd
			public const int BravavelTouchApp_Settings = 2131558621;
			
			// aapt resource value: 0x7f0d00de
			public const int challenges_goals_fragment = 2131558622;
			
			// aapt resource value: 0x7f0d00df
			public const int CoreAddWeightLayout = 2131558623;
			
			// aapt resource value: 0x7f0d00e0
			public const int CoreAddWeightLayoutKilos = 2131558624;
			
			// aapt resource value: 0x7f0d00e1
			public const int dropdown_row = 2131558625;
			
			// aapt resource value: 0x7f0d00e2
			public const int fragment_yourservices = 2131558626;
			
			// aapt resource value: 0x7f0d00e3
			public const int fragment_yourservices_eap = 2131558627;
			
			// aapt resource value: 0x7f0d00e4
			public const int GenericWearableTracker = 2131558628;
			
			// aapt resource value: 0x7f0d00e5
			public const int health_advice_fragment = 2131558629;
			
			// aapt resource value: 0x7f0d00e6
			public const int invite_challengers = 2131558630;
			
			// aapt resource value: 0x7f0d00e7
			public const int LifestyleAddAlcohol = 2131558631;
			
			// aapt resource value: 0x7f0d00e8
			public const int LifestyleAddCycle = 2131558632;
			
			// aapt resource value: 0x7f0d00e9
			public const int LifestyleAddHIIT = 2131558633;
			
			// aapt resource value: 0x7f0d00ea
			public const int LifestyleAddRun = 2131558634;
			
			// aapt resource value: 0x7f0d00eb
			public const int LifestyleAddSmoking = 2131558635;
			
			// aapt resource value: 0x7f0d00ec
			public const int LifestyleAddSwim = 2131558636;
			
			// aapt resource value: 0x7f0d00ed
			public const int LifestyleAddYoga = 2131558637;
			
			// aapt resource value: 0x7f0d00ee
			public const int my_health_fragment = 2131558638;
			
			// aapt resource value: 0x7f0d00ef
			public const int my_health_no_questionnaire_fragment = 2131558639;
			
			// aapt resource value: 0x7f0d00f0
			public const int my_spinner_item = 2131558640;
			
			// aapt resource value: 0x7f0d00f1
			public const int new_other_challenge = 2131558641;
			
			// aapt resource value: 0x7f0d00f2
			public const int new_run_challenge = 2131558642;
			
			// aapt resource value: 0x7f0d00f3
			public const int newHIITChallenge = 2131558643;
			
			// aapt resource value: 0x7f0d00f4
			public const int newMeditationChallenge = 2131558644;
			
			// aapt resource value: 0x7f0d00f5
			public const int NewOtherGoal = 2131558645;
			
			// aapt resource value: 0x7f0d00f6
			public const int NewSmokingGoal = 2131558646;
			
			// aapt resource value: 0x7f0d00f7
			public const int NewStepsChallenge = 2131558647;
			
			// aapt resource value: 0x7f0d00f8
			public const int NewSwimChallenge = 2131558648;
			
			// aapt resource value: 0x7f0d00f9
			public const int row_personaldetails = 2131558649;
			
			// aapt resource value: 0x7f0d00fa
			public const int row_privacynotice = 2131558650;
			
			// aapt resource value: 0x7f0d00fb
			public const int row_signout = 2131558651;
			
			// aapt resource value: 0x7f0d00fc
			public const int spinner_dropdown = 2131558652;
			
			// aapt resource value: 0x7f0d00fd
			public const int wearables_fragment = 2131558653;
			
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
			public const int bottom_navigation_main = 2131623936;
			
			// aapt resource value: 0x7f0e0001
			public const int profile_menu = 2131623937;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
		
		public partial class Mipmap
		{
			
			// aapt resource value: 0x7f0f0000
			public const int ic_launcher = 2131689472;
			
			// aapt resource value: 0x7f0f0001
			public const int ic_launcher_foreground = 2131689473;
			
			// aapt resource value: 0x7f0f0002
			public const int ic_launcher_round = 2131689474;
			
			static Mipmap()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap()
			{
			}
		}
		
		public partial class Plurals
		{
			
			// aapt resource value: 0x7f100000
			public const int mtrl_badge_content_description = 2131755008;
			
			static Plurals()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Plurals()
			{
			}
		}
		
		public partial class String
		{
			
			// aapt resource value: 0x7f110000
			public const int abc_action_bar_home_description = 2131820544;
			
			// aapt resource value: 0x7f110001
			public const int abc_action_bar_up_description = 2131820545;
			
			// aapt resource value: 0x7f110002
			public const int abc_action_menu_overflow_description = 2131820546;
			
			// aapt resource value: 0x7f110003
			public const int abc_action_mode_done = 2131820547;
			
			// aapt resource value: 0x7f110005
			public const int abc_activitychooserview_choose_application = 2131820549;
			
			// aapt resource value: 0x7f110004
			public const int abc_activity_chooser_view_see_all = 2131820548;
			
			// aapt resource value: 0x7f110006
			public const int abc_capital_off = 2131820550;
			
			// aapt resource value: 0x7f110007
			public const int abc_capital_on = 2131820551;
			
			// aapt resource value: 0x7f110008
			public const int abc_menu_alt_shortcut_label = 2131820552;
			
			// aapt resource value: 0x7f110009
			public const int abc_menu_ctrl_shortcut_label = 2131820553;
			
			// aapt resource value: 0x7f11000a
			public const int abc_menu_delete_shortcut_label = 2131820554;
			
			// aapt resource value: 0x7f11000b
			public const int abc_menu_enter_shortcut_label = 2131820555;
			
			// aapt resource value: 0x7f11000c
			public const int abc_menu_function_shortcut_label = 2131820556;
			
			// aapt resource value: 0x7f11000d
			public const int abc_menu_meta_shortcut_label = 2131820557;
			
			// aapt resource value: 0x7f11000e
			public const int abc_menu_shift_shortcut_label = 2131820558;
			
			// aapt resource value: 0x7f11000f
			public const int abc_menu_space_shortcut_label = 2131820559;
			
			// aapt resource value: 0x7f110010
			public const int abc_menu_sym_shortcut_label = 2131820560;
			
			// aapt resource value: 0x7f110011
			public const int abc_prepend_shortcut_label = 2131820561;
			
			// aapt resource value: 0x7f110012
			public const int abc_search_hint = 2131820562;
			
			// aapt resource value: 0x7f110013
			public const int abc_searchview_description_clear = 2131820563;
			
			// aapt resource value: 0x7f110014
			public const int abc_searchview_description_query = 2131820564;
			
			// aapt resource value: 0x7f110015
			public const int abc_searchview_description_search = 2131820565;
			
			// aapt resource value: 0x7f110016
			public const int abc_searchview_description_submit = 2131820566;
			
			// aapt resource value: 0x7f110017
			public const int abc_searchview_description_voice = 2131820567;
			
			// aapt resource value: 0x7f110018
			public const int abc_shareactionprovider_share_with = 2131820568;
			
			// aapt resource value: 0x7f110019
			public const int abc_shareactionprovider_share_with_application = 2131820569;
			
			// aapt resource value: 0x7f11001a
			public const int abc_toolbar_collapse_description = 2131820570;
			
			// aapt resource value: 0x7f11001b
			public const int action_callus = 2131820571;
			
			// aapt resource value: 0x7f11001c
			public const int action_profile = 2131820572;
			
			// aapt resource value: 0x7f11001d
			public const int app_name = 2131820573;
			
			// aapt resource value: 0x7f11001e
			public const int app_title = 2131820574;
			
			// aapt resource value: 0x7f11001f
			public const int appbar_scrolling_view_behavior = 2131820575;
			
			// aapt resource value: 0x7f110020
			public const int bottom_sheet_behavior = 2131820576;
			
			// aapt resource value: 0x7f110021
			public const int button_finish = 2131820577;
			
			// aapt resource value: 0x7f110022
			public const int button_next = 2131820578;
			
			// aapt resource value: 0x7f110023
			public const int button_skip = 2131820579;
			
			// aapt resource value: 0x7f110024
			public const int character_counter_content_description = 2131820580;
			
			// aapt resource value: 0x7f110025
			public const int character_counter_overflowed_content_description = 2131820581;
			
			// aapt resource value: 0x7f110026
			public const int character_counter_pattern = 2131820582;
			
			// aapt resource value: 0x7f110027
			public const int chip_text = 2131820583;
			
			// aapt resource value: 0x7f110028
			public const int clear_text_end_icon_content_description = 2131820584;
			
			// aapt resource value: 0x7f110029
			public const int common_google_play_services_enable_button = 2131820585;
			
			// aapt resource value: 0x7f11002a
			public const int common_google_play_services_enable_text = 2131820586;
			
			// aapt resource value: 0x7f11002b
			public const int common_google_play_services_enable_title = 2131820587;
			
			// aapt resource value: 0x7f11002c
			public const int common_google_play_services_install_button = 2131820588;
			
			// aapt resource value: 0x7f11002d
			public const int common_google_play_services_install_text = 2131820589;
			
			// aapt resource value: 0x7f11002e
			public const int common_google_play_services_install_title = 2131820590;
			
			// aapt resource value: 0x7f11002f
			public const int common_google_play_services_notification_channel_name = 2131820591;
			
			// aapt resource value: 0x7f110030
			public const int common_google_play_services_notification_ticker = 2131820592;
			
			// aapt resource value: 0x7f110031
			public const int common_google_play_services_unknown_issue = 2131820593;
			
			// aapt resource value: 0x7f110032
			public const int common_google_play_services_unsupported_text = 2131820594;
			
			// aapt resource value: 0x7f110033
			public const int common_google_play_services_update_button = 2131820595;
			
			// aapt resource value: 0x7f110034
			public const int common_google_play_services_update_text = 2131820596;
			
			// aapt resource value: 0x7f110035
			public const int common_google_play_services_update_title = 2131820597;
			
			// aapt resource value: 0x7f110036
			public const int common_google_play_services_updating_text = 2131820598;
			
			// aapt resource value: 0x7f110037
			public const int common_google_play_services_wear_update_text = 2131820599;
			
			// aapt resource value: 0x7f110038
			public const int common_open_on_phone = 2131820600;
			
			// aapt resource value: 0x7f110039
			public const int common_signin_button_text = 2131820601;
			
			// aapt resource value: 0x7f11003a
			public const int common_signin_button_text_long = 2131820602;
			
			// aapt resource value: 0x7f11003b
			public const int copy_toast_msg = 2131820603;
			
			// aapt resource value: 0x7f11003c
			public const int default_web_client_id = 2131820604;
			
			// aapt resource value: 0x7f11003d
			public const int error_icon_content_description = 2131820605;
			
			// aapt resource value: 0x7f11003e
			public const int exposed_dropdown_menu_content_description = 2131820606;
			
			// aapt resource value: 0x7f11003f
			public const int fab_transformation_scrim_behavior = 2131820607;
			
			// aapt resource value: 0x7f110040
			public const int fab_transformation_sheet_behavior = 2131820608;
			
			// aapt resource value: 0x7f110041
			public const int fallback_menu_item_copy_link = 2131820609;
			
			// aapt resource value: 0x7f110042
			public const int fallback_menu_item_open_in_browser = 2131820610;
			
			// aapt resource value: 0x7f110043
			public const int fallback_menu_item_share_link = 2131820611;
			
			// aapt resource value: 0x7f110044
			public const int fcm_fallback_notification_channel_label = 2131820612;
			
			// aapt resource value: 0x7f110045
			public const int firebase_database_url = 2131820613;
			
			// aapt resource value: 0x7f110046
			public const int fragment1 = 2131820614;
			
			// aapt resource value: 0x7f110047
			public const int fragment2 = 2131820615;
			
			// aapt resource value: 0x7f110048
			public const int fragment3 = 2131820616;
			
			// aapt resource value: 0x7f110049
			public const int fragment4 = 2131820617;
			
			// aapt resource value: 0x7f11004a
			public const int fragment5 = 2131820618;
			
			// aapt resource value: 0x7f11004b
			public const int gcm_defaultSenderId = 2131820619;
			
			// aapt resource value: 0x7f11004c
			public const int google_api_key = 2131820620;
			
			// aapt resource value: 0x7f11004d
			public const int google_app_id = 2131820621;
			
			// aapt resource value: 0x7f11004e
			public const int google_crash_reporting_api_key = 2131820622;
			
			// aapt resource value: 0x7f11004f
			public const int google_storage_bucket = 2131820623;
			
			// aapt resource value: 0x7f110050
			public const int ha_prompt = 2131820624;
			
			// aapt resource value: 0x7f110051
			public const int hide_bottom_view_on_scroll_behavior = 2131820625;
			
			// aapt resource value: 0x7f110052
			public const int icon_content_description = 2131820626;
			
			// aapt resource value: 0x7f110053
			public const int library_name = 2131820627;
			
			// aapt resource value: 0x7f110054
			public const int mtrl_badge_numberless_content_description = 2131820628;
			
			// aapt resource value: 0x7f110055
			public const int mtrl_chip_close_icon_content_description = 2131820629;
			
			// aapt resource value: 0x7f110056
			public const int mtrl_exceed_max_badge_number_suffix = 2131820630;
			
			// aapt resource value: 0x7f110057
			public const int mtrl_picker_a11y_next_month = 2131820631;
			
			// aapt resource value: 0x7f110058
			public const int mtrl_picker_a11y_prev_month = 2131820632;
			
			// aapt resource value: 0x7f110059
			public const int mtrl_picker_announce_current_selection = 2131820633;
			
			// aapt resource value: 0x7f11005a
			public const int mtrl_picker_cancel = 2131820634;
			
			// aapt resource value: 0x7f11005b
			public const int mtrl_picker_confirm = 2131820635;
			
			// aapt resource value: 0x7f11005c
			public const int mtrl_picker_date_header_selected = 2131820636;
			
			// aapt resource value: 0x7f11005d
			public const int mtrl_picker_date_header_title = 2131820637;
			
			// aapt resource value: 0x7f11005e
			public const int mtrl_picker_date_header_unselected = 2131820638;
			
			// aapt resource value: 0x7f11005f
			public const int mtrl_picker_day_of_week_column_header = 2131820639;
			
			// aapt resource value: 0x7f110060
			public const int mtrl_picker_invalid_format = 2131820640;
			
			// aapt resource value: 0x7f110061
			public const int mtrl_picker_invalid_format_example = 2131820641;
			
			// aapt resource value: 0x7f110062
			public const int mtrl_picker_invalid_format_use = 2131820642;
			
			// aapt resource value: 0x7f110063
			public const int mtrl_picker_invalid_range = 2131820643;
			
			// aapt resource value: 0x7f110064
			public const int mtrl_picker_navigate_to_year_description = 2131820644;
			
			// aapt resource value: 0x7f110065
			public const int mtrl_picker_out_of_range = 2131820645;
			
			// aapt resource value: 0x7f110066
			public const int mtrl_picker_range_header_only_end_selected = 2131820646;
			
			// aapt resource value: 0x7f110067
			public const int mtrl_picker_range_header_only_start_selected = 2131820647;
			
			// aapt resource value: 0x7f110068
			public const int mtrl_picker_range_header_selected = 2131820648;
			
			// aapt resource value: 0x7f110069
			public const int mtrl_picker_range_header_title = 2131820649;
			
			// aapt resource value: 0x7f11006a
			public const int mtrl_picker_range_header_unselected = 2131820650;
			
			// aapt resource value: 0x7f11006b
			public const int mtrl_picker_save = 2131820651;
			
			// aapt resource value: 0x7f11006c
			public const int mtrl_picker_text_input_date_hint = 2131820652;
			
			// aapt resource value: 0x7f11006d
			public const int mtrl_picker_text_input_date_range_end_hint = 2131820653;
			
			// aapt resource value: 0x7f11006e
			public const int mtrl_picker_text_input_date_range_start_hint = 2131820654;
			
			// aapt resource value: 0x7f11006f
			public const int mtrl_picker_text_input_day_abbr = 2131820655;
			
			// aapt resource value: 0x7f110070
			public const int mtrl_picker_text_input_month_abbr = 2131820656;
			
			// aapt resource value: 0x7f110071
			public const int mtrl_picker_text_input_year_abbr = 2131820657;
			
			// aapt resource value: 0x7f110072
			public const int mtrl_picker_toggle_to_calendar_input_mode = 2131820658;
			
			// aapt resource value: 0x7f110073
			public const int mtrl_picker_toggle_to_day_selection = 2131820659;
			
			// aapt resource value: 0x7f110074
			public const int mtrl_picker_toggle_to_text_input_mode = 2131820660;
			
			// aapt resource value: 0x7f110075
			public const int mtrl_picker_toggle_to_year_selection = 2131820661;
			
			// aapt resource value: 0x7f110076
			public const int password_toggle_content_description = 2131820662;
			
			// aapt resource value: 0x7f110077
			public const int path_password_eye = 2131820663;
			
			// aapt resource value: 0x7f110078
			public const int path_password_eye_mask_strike_through = 2131820664;
			
			// aapt resource value: 0x7f110079
			public const int path_password_eye_mask_visible = 2131820665;
			
			// aapt resource value: 0x7f11007a
			public const int path_password_strike_through = 2131820666;
			
			// aapt resource value: 0x7f11007b
			public const int project_id = 2131820667;
			
			// aapt resource value: 0x7f11007c
			public const int search_menu_title = 2131820668;
			
			// aapt resource value: 0x7f11007d
			public const int status_bar_notification_info_overflow = 2131820669;
			
			// aapt resource value: 0x7f11007e
			public const int tab1_title = 2131820670;
			
			// aapt resource value: 0x7f11007f
			public const int tab2_title = 2131820671;
			
			// aapt resource value: 0x7f110080
			public const int tab3_title = 2131820672;
			
			// aapt resource value: 0x7f110081
			public const int tab4_title = 2131820673;
			
			// aapt resource value: 0x7f110082
			public const int tab5_title = 2131820674;
			
			// aapt resource value: 0x7f110083
			public const int title_activity_webview = 2131820675;
			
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
