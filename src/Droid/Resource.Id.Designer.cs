#pragma warning disable 1591

namespace BelveDex.Droid {
	
	
	/// <summary>
	///  Resource wrapper class.
	/// </summary>
	public partial class Resource     {		
		
		public partial class Id {
			
			public const int accelerate = 2131362351;
			
			public const int accessibility_action_clickable_span = 2131362352;
			
			public const int accessibility_custom_action_0 = 2131362353;
			
			public const int accessibility_custom_action_1 = 2131362354;
			
			public const int accessibility_custom_action_10 = 2131362355;
			
			public const int accessibility_custom_action_11 = 2131362356;
			
			public const int accessibility_custom_action_12 = 2131362357;
			
			public const int accessibility_custom_action_13 = 2131362358;
			
			public const int accessibility_custom_action_14 = 2131362359;
			
			public const int accessibility_custom_action_15 = 2131362360;
			
			public const int accessibility_custom_action_16 = 2131362361;
			
			public const int accessibility_custom_action_17 = 2131362362;
			
			public const int accessibility_custom_action_18 = 2131362363;
			
			public const int accessibility_custom_action_19 = 2131362364;
			
			public const int accessibility_custom_action_2 = 2131362365;
			
			public const int accessibility_custom_action_20 = 2131362366;
			
			public const int accessibility_custom_action_21 = 2131362367;
			
			public const int accessibility_custom_action_22 = 2131362368;
			
			public const int accessibility_custom_action_23 = 2131362369;
			
			public const int accessibility_custom_action_24 = 2131362370;
			
			public const int accessibility_custom_action_25 = 2131362371;
			
			public const int accessibility_custom_action_26 = 2131362372;
			
			public const int accessibility_custom_action_27 = 2131362373;
			
			public const int accessibility_custom_action_28 = 2131362374;
			
			public const int accessibility_custom_action_29 = 2131362375;
			
			public const int accessibility_custom_action_3 = 2131362376;
			
			public const int accessibility_custom_action_30 = 2131362377;
			
			public const int accessibility_custom_action_31 = 2131362378;
			
			public const int accessibility_custom_action_4 = 2131362379;
			
			public const int accessibility_custom_action_5 = 2131362380;
			
			public const int accessibility_custom_action_6 = 2131362381;
			
			public const int accessibility_custom_action_7 = 2131362382;
			
			public const int accessibility_custom_action_8 = 2131362383;
			
			public const int accessibility_custom_action_9 = 2131362384;
			
			public const int AccountRecoveryTitle = 2131361795;
			
			public const int action0 = 2131362385;
			
			public const int actions = 2131362411;
			
			public const int action_accountsettings = 2131362386;
			
			public const int action_bar = 2131362387;
			
			public const int action_bar_activity_content = 2131362388;
			
			public const int action_bar_container = 2131362389;
			
			public const int action_bar_root = 2131362390;
			
			public const int action_bar_spinner = 2131362391;
			
			public const int action_bar_subtitle = 2131362392;
			
			public const int action_bar_title = 2131362393;
			
			public const int action_callus = 2131362394;
			
			public const int action_container = 2131362395;
			
			public const int action_context_bar = 2131362396;
			
			public const int action_divider = 2131362397;
			
			public const int action_helpandsupport = 2131362398;
			
			public const int action_image = 2131362399;
			
			public const int action_menu_divider = 2131362400;
			
			public const int action_menu_presenter = 2131362401;
			
			public const int action_mode_bar = 2131362402;
			
			public const int action_mode_bar_stub = 2131362403;
			
			public const int action_mode_close_button = 2131362404;
			
			public const int action_notifications = 2131362405;
			
			public const int action_personaldetails = 2131362406;
			
			public const int action_privacynotice = 2131362407;
			
			public const int action_profile = 2131362408;
			
			public const int action_signout = 2131362409;
			
			public const int action_text = 2131362410;
			
			public const int ActiveChallengeIntro = 2131361796;
			
			public const int ActiveGoalsTitle = 2131361797;
			
			public const int ActivityTitle = 2131361798;
			
			public const int activity_chooser_view_content = 2131362412;
			
			public const int activity_main = 2131362413;
			
			public const int add = 2131362414;
			
			public const int adjust_height = 2131362415;
			
			public const int adjust_width = 2131362416;
			
			public const int AlcoholTitle = 2131361799;
			
			public const int alertTitle = 2131362417;
			
			public const int aligned = 2131362418;
			
			public const int all = 2131362419;
			
			public const int ALT = 2131361792;
			
			public const int always = 2131362420;
			
			public const int animateToEnd = 2131362421;
			
			public const int animateToStart = 2131362422;
			
			public const int appbar = 2131362423;
			
			public const int asConfigured = 2131362424;
			
			public const int ASPortalInstructions2 = 2131361793;
			
			public const int ASTitle = 2131361794;
			
			public const int async = 2131362425;
			
			public const int auto = 2131362426;
			
			public const int autoComplete = 2131362427;
			
			public const int autoCompleteToEnd = 2131362428;
			
			public const int autoCompleteToStart = 2131362429;
			
			public const int Back = 2131361807;
			
			public const int barrier = 2131362430;
			
			public const int baseline = 2131362431;
			
			public const int beginning = 2131362433;
			
			public const int beginOnFirstDraw = 2131362432;
			
			public const int BeMeText = 2131361808;
			
			public const int Blank = 2131361809;
			
			public const int Blank2 = 2131361810;
			
			public const int blocking = 2131362434;
			
			public const int BMITitle = 2131361800;
			
			public const int BodyFatClickToAdd = 2131361811;
			
			public const int BodyFatCountText = 2131361812;
			
			public const int BodyFatNew = 2131361813;
			
			public const int BodyFatTitle = 2131361814;
			
			public const int bottom = 2131362435;
			
			public const int BOTTOM_END = 2131361801;
			
			public const int bottom_navigation = 2131362436;
			
			public const int BOTTOM_START = 2131361802;
			
			public const int bounce = 2131362437;
			
			public const int BPCountText = 2131361803;
			
			public const int BPlickToAdd = 2131361806;
			
			public const int BPNew = 2131361804;
			
			public const int BPTitle = 2131361805;
			
			public const int browser_actions_header_text = 2131362438;
			
			public const int browser_actions_menu_items = 2131362441;
			
			public const int browser_actions_menu_item_icon = 2131362439;
			
			public const int browser_actions_menu_item_text = 2131362440;
			
			public const int browser_actions_menu_view = 2131362442;
			
			public const int btn1Months = 2131362443;
			
			public const int btn3Months = 2131362444;
			
			public const int btn6Months = 2131362445;
			
			public const int btnAcceptTermsAndConditions = 2131362446;
			
			public const int btnActiveChallenges = 2131362447;
			
			public const int btnActiveGoals = 2131362448;
			
			public const int btnAllMonths = 2131362449;
			
			public const int btnAnytimeHelpline = 2131362450;
			
			public const int btnBravavel = 2131362451;
			
			public const int btnBravavelTouch = 2131362452;
			
			public const int btnCancel = 2131362453;
			
			public const int btnChooseProfileImage = 2131362454;
			
			public const int btnClosedGoals = 2131362455;
			
			public const int btnClosedGoals2 = 2131362456;
			
			public const int btnCompleteChallenges = 2131362457;
			
			public const int btnContinueCompanyPin = 2131362458;
			
			public const int btnContinuePrivacyPolicy = 2131362459;
			
			public const int btnContinueRG1 = 2131362460;
			
			public const int btnContinueRG2 = 2131362461;
			
			public const int btnContinueRG3 = 2131362462;
			
			public const int btnContinueRG4 = 2131362463;
			
			public const int btnContinueRG5 = 2131362464;
			
			public const int btnCoreBloodPressureCancel = 2131362465;
			
			public const int btnCoreBloodPressureSave = 2131362466;
			
			public const int btnCoreBodyFatCancel = 2131362467;
			
			public const int btnCoreBodyFatSave = 2131362468;
			
			public const int btnCoreHeartAgeCancel = 2131362469;
			
			public const int btnCoreHeartAgeSave = 2131362470;
			
			public const int btnCoreHeartRateCancel = 2131362471;
			
			public const int btnCoreHeartRateSave = 2131362472;
			
			public const int btnCoreWeightCancel = 2131362473;
			
			public const int btnCoreWeightSave = 2131362474;
			
			public const int btnCreate = 2131362475;
			
			public const int btnEAP = 2131362476;
			
			public const int btnEAPCallUs = 2131362477;
			
			// aapt resource value: 0x7f0a0a00
			public const int btnEditChallenge = 2131364352;
			
			public const int btnGCCreateNewChallenge = 2131362478;
			
			public const int btnGCCreateNewGoal = 2131362479;
			
			public const int btnGCViewActiveChallenges = 2131362480;
			
			public const int btnGCViewActiveGoals = 2131362481;
			
			public const int btnGP = 2131362482;
			
			public const int btnHPViewRecommendations = 2131362483;
			
			public const int btnImage = 2131362484;
			
			public const int btnInvisible = 2131362485;
			
			public const int btnInvisible1 = 2131362486;
			
			public const int btnInvisible2 = 2131362487;
			
			public const int btnInvite = 2131362488;
			
			public const int btnInviteBadge = 2131362489;
			
			public const int btnInvitedChallenges = 2131362490;
			
			public const int btnLetsGetStarted = 2131362491;
			
			public const int btnLetsGo = 2131362492;
			
			public const int btnLifestyleMindfulnessCancel = 2131362493;
			
			public const int btnLifestyleMindfulnessSave = 2131362494;
			
			public const int btnLogin = 2131362495;
			
			public const int btnRegister = 2131362496;
			
			public const int btnResumeQuestionnaire = 2131362497;
			
			public const int btnSave = 2131362498;
			
			public const int btnSavePersonalDetails = 2131362499;
			
			public const int btnSilverCloud = 2131362500;
			
			public const int bupaicon = 2131362501;
			
			public const int bupatouch_content = 2131362502;
			
			public const int buttonPanel = 2131362503;
			
			public const int button_finish = 2131362504;
			
			public const int button_next = 2131362505;
			
			public const int button_skip = 2131362506;
			
			public const int cache_measures = 2131362507;
			
			public const int CalorieClickToAdd = 2131361820;
			
			public const int CaloriesCountText = 2131361821;
			
			public const int CaloriesNew = 2131361822;
			
			public const int CaloriesTitle = 2131361823;
			
			public const int cancel_action = 2131362508;
			
			public const int cancel_button = 2131362509;
			
			public const int CardioTitle = 2131361824;
			
			public const int center = 2131362510;
			
			public const int center_horizontal = 2131362511;
			
			public const int center_vertical = 2131362512;
			
			public const int chain = 2131362513;
			
			public const int chains = 2131362514;
			
			public const int ChallengeDescription = 2131361825;
			
			public const int ChallengeInviteTitle = 2131361826;
			
			public const int ChartActivity = 2131361827;
			
			public const int ChartAlcohol = 2131361828;
			
			public const int ChartBMI = 2131361829;
			
			public const int ChartCardio = 2131361830;
			
			public const int ChartDiabetes = 2131361831;
			
			public const int ChartMental = 2131361832;
			
			public const int ChartSleep = 2131361833;
			
			public const int ChartSmoking = 2131361834;
			
			public const int checkAllowManualMeasurements = 2131362515;
			
			public const int checkbox = 2131362517;
			
			public const int @checked = 2131362518;
			
			public const int checkTsandCs = 2131362516;
			
			public const int chip = 2131362519;
			
			public const int chip_group = 2131362520;
			
			public const int chronometer = 2131362521;
			
			public const int clear_text = 2131362523;
			
			public const int clip_horizontal = 2131362524;
			
			public const int clip_vertical = 2131362525;
			
			public const int ClosedGoalsTitle = 2131361835;
			
			public const int cl_onboarder = 2131362522;
			
			public const int CNCIntro = 2131361815;
			
			public const int CNCTitle = 2131361816;
			
			public const int CNGIntro = 2131361817;
			
			public const int CNGTitle = 2131361818;
			
			public const int collapseActionView = 2131362526;
			
			public const int CompanyPinEnter4 = 2131361836;
			
			public const int CompanyPinIntro2 = 2131361837;
			
			public const int ConfirmPasswordTitle = 2131361838;
			
			public const int confirm_button = 2131362527;
			
			public const int container = 2131362528;
			
			public const int content = 2131362529;
			
			public const int contentPanel = 2131362530;
			
			public const int content_frame = 2131362531;
			
			public const int ContinueButton = 2131361839;
			
			public const int coordinator = 2131362532;
			
			public const int CoreBFCurrentTitle = 2131361840;
			
			public const int CoreBloodPressureIcon = 2131361842;
			
			public const int CoreBloodPressureTitle = 2131361843;
			
			public const int CoreBloodPressureTodayTitle = 2131361844;
			
			public const int CoreBodyFatIcon = 2131361845;
			
			public const int CoreBodyFatTitle = 2131361846;
			
			public const int CoreBodyFatTodayTitle = 2131361847;
			
			public const int CoreBPCurrentTitle = 2131361841;
			
			public const int CoreHeartAgeIcon = 2131361848;
			
			public const int CoreHeartAgeTitle = 2131361849;
			
			public const int CoreHeartAgeTodayTitle = 2131361850;
			
			public const int CoreHeartRateIcon = 2131361851;
			
			public const int CoreHeartRateTitle = 2131361852;
			
			public const int CoreHeartRateTodayTitle = 2131361853;
			
			public const int CoreRecordMultipleMetricHeartRate = 2131361854;
			
			public const int CoreRecordMultipleMetricsBodyFat = 2131361856;
			
			public const int CoreRecordMultipleMetricsBP = 2131361855;
			
			public const int CoreRecordMultipleMetricsIntro = 2131361857;
			
			public const int CoreRecordMultipleMetricsTitle = 2131361858;
			
			public const int CoreRecordMultipleMetricsWeight = 2131361859;
			
			public const int CoreViewPreviousIntro = 2131361860;
			
			public const int CoreViewPreviousTitle = 2131361861;
			
			public const int CoreWeightCurrentTitle = 2131361862;
			
			public const int CoreWeightIcon = 2131361863;
			
			public const int CoreWeightTitle = 2131361864;
			
			public const int CoreWeightTodayTitle2 = 2131361865;
			
			public const int cos = 2131362533;
			
			public const int CountryTitle = 2131361866;
			
			public const int CreateNewAlcoholGoalNumberOfWeeksTitle = 2131361867;
			
			public const int CreateNewCalorieGoalNumberOfWeeksTitle = 2131361868;
			
			public const int CreateNewCycleChallengeDateTitle = 2131361869;
			
			public const int CreateNewCycleChallengeDescriptionTitle = 2131361870;
			
			public const int CreateNewCycleChallengeNameTitle = 2131361871;
			
			public const int CreateNewHIITChallengeDateTitle = 2131361872;
			
			public const int CreateNewHIITChallengeNameTitle = 2131361873;
			
			public const int CreateNewHydrationGoalNumberOfWeeksTitle = 2131361874;
			
			public const int CreateNewMeditationChallengeDateTitle = 2131361875;
			
			public const int CreateNewMeditationChallengeDescriptionTitle = 2131361876;
			
			public const int CreateNewMeditationChallengeNameTitle = 2131361877;
			
			public const int CreateNewOtherChallengeDateTitle = 2131361878;
			
			public const int CreateNewOtherChallengeDescriptionTitle = 2131361879;
			
			public const int CreateNewOtherChallengeNameTitle = 2131361880;
			
			public const int CreateNewRunChallengeDateTitle = 2131361881;
			
			public const int CreateNewRunChallengeDescriptionTitle = 2131361882;
			
			public const int CreateNewRunChallengeNameTitle = 2131361883;
			
			public const int CreateNewSmokingChallengeDateTitle = 2131361884;
			
			public const int CreateNewStepsChallengeDateTitle = 2131361885;
			
			public const int CreateNewStepsChallengeDescriptionTitle = 2131361886;
			
			public const int CreateNewStepsChallengeNameTitle = 2131361887;
			
			public const int CreateNewSwimChallengeDateTitle = 2131361888;
			
			public const int CreateNewSwimChallengeDescriptionTitle = 2131361889;
			
			public const int CreateNewSwimChallengeNameTitle = 2131361890;
			
			public const int CreateNewWeightGoalNumberOfWeeksTitle = 2131361891;
			
			public const int CreateNewWeightGoalTargetDateTitle = 2131361892;
			
			public const int CreateNewWeightGoalTargetWeightTitle = 2131361893;
			
			public const int CreateNewYogaChallengeDateTitle = 2131361894;
			
			public const int CreateNewYogaChallengeDescriptionTitle = 2131361895;
			
			public const int CreateNewYogaChallengeNameTitle = 2131361896;
			
			public const int CTRL = 2131361819;
			
			public const int CurrentChallengesTitle = 2131361898;
			
			public const int CurrentChallengeTitle = 2131361897;
			
			public const int CurrentHeightTitle = 2131361899;
			
			public const int CurrentWeightTitle = 2131361900;
			
			public const int custom = 2131362534;
			
			public const int customPanel = 2131362535;
			
			public const int cut = 2131362536;
			
			public const int CycleIcon = 2131361901;
			
			public const int CycleTitle = 2131361902;
			
			public const int dark = 2131362537;
			
			public const int DateOfBirthTitle = 2131361912;
			
			public const int date_picker_actions = 2131362538;
			
			public const int decelerate = 2131362539;
			
			public const int decelerateAndComplete = 2131362540;
			
			public const int decor_content_parent = 2131362541;
			
			public const int default_activity_button = 2131362542;
			
			public const int deltaRelative = 2131362543;
			
			public const int dependency_ordering = 2131362544;
			
			public const int design_bottom_sheet = 2131362545;
			
			public const int design_menu_item_action_area = 2131362546;
			
			public const int design_menu_item_action_area_stub = 2131362547;
			
			public const int design_menu_item_text = 2131362548;
			
			public const int design_navigation_view = 2131362549;
			
			public const int DEVFitbitIntro = 2131361903;
			
			public const int DEVGoogleHealthIntro = 2131361904;
			
			public const int DEVIconFitBit = 2131361905;
			
			public const int DEVIconGoogleHealth = 2131361906;
			
			public const int DEVLinkDevicesTitle = 2131361909;
			
			public const int DEVLinkWearablesImage = 2131361910;
			
			public const int DEVLLWearables1 = 2131361907;
			
			public const int DEVLLWearables2 = 2131361908;
			
			public const int DEVLorum = 2131361911;
			
			public const int DiabetesTitle = 2131361913;
			
			public const int dialog_button = 2131362550;
			
			public const int dimensions = 2131362551;
			
			public const int direct = 2131362552;
			
			public const int disableHome = 2131362553;
			
			public const int disablePostScroll = 2131362554;
			
			public const int disableScroll = 2131362555;
			
			public const int DisplayNameTitle = 2131361914;
			
			public const int divider = 2131362556;
			
			public const int divider1 = 2131362557;
			
			public const int divider2 = 2131362558;
			
			public const int divider3 = 2131362559;
			
			public const int divider6 = 2131362560;
			
			public const int divider7 = 2131362561;
			
			public const int divider8 = 2131362562;
			
			public const int dividerBlankLeft = 2131362563;
			
			public const int DoBTitle = 2131361915;
			
			public const int dragDown = 2131362564;
			
			public const int dragEnd = 2131362565;
			
			public const int dragLeft = 2131362566;
			
			public const int dragRight = 2131362567;
			
			public const int dragStart = 2131362568;
			
			public const int dragUp = 2131362569;
			
			public const int dropdown_menu = 2131362570;
			
			public const int easeIn = 2131362571;
			
			public const int easeInOut = 2131362572;
			
			public const int easeOut = 2131362573;
			
			public const int EChallengeCompleteTitle = 2131361916;
			
			public const int EChallengeUpdatesTitle = 2131361917;
			
			public const int edit_query = 2131362574;
			
			public const int EmailNotificationsTitle = 2131361918;
			
			public const int EmailTitle = 2131361919;
			
			public const int end = 2131362575;
			
			public const int end_padder = 2131362576;
			
			public const int enterAlways = 2131362577;
			
			public const int enterAlwaysCollapsed = 2131362578;
			
			public const int EnterCompanyPinTitle = 2131361920;
			
			public const int ExerciseClickToAdd = 2131361921;
			
			public const int ExerciseCountText = 2131361922;
			
			public const int ExerciseNew = 2131361923;
			
			public const int ExerciseTitle = 2131361924;
			
			public const int exitUntilCollapsed = 2131362579;
			
			public const int expanded_menu = 2131362581;
			
			public const int expand_activities_button = 2131362580;
			
			public const int fab = 2131362582;
			
			public const int fade = 2131362583;
			
			public const int fill = 2131362584;
			
			public const int filled = 2131362587;
			
			public const int fill_horizontal = 2131362585;
			
			public const int fill_vertical = 2131362586;
			
			public const int filter_chip = 2131362588;
			
			public const int FirstNameTitle = 2131361926;
			
			public const int FitbitIntro = 2131361927;
			
			public const int fitToContents = 2131362589;
			
			public const int @fixed = 2131362590;
			
			public const int flip = 2131362591;
			
			public const int forever = 2131362592;
			
			public const int fragment_container_view_tag = 2131362593;
			
			public const int FUNCTION = 2131361925;
			
			public const int GCChallengesImage = 2131361928;
			
			public const int GCChallengesIntro = 2131361929;
			
			public const int GCChallengesTitle = 2131361930;
			
			public const int GCGoalsIntro = 2131361931;
			
			public const int GCGoalsTitle = 2131361932;
			
			public const int GCLLChallengeButtons = 2131361933;
			
			public const int GCLLChallenges = 2131361934;
			
			public const int GCLLGoalButtons = 2131361935;
			
			public const int GCLLGoals = 2131361936;
			
			public const int GCSplitter = 2131361937;
			
			public const int GCSplitter3 = 2131361938;
			
			public const int GenderTitle = 2131361945;
			
			public const int GetConnectedText = 2131361946;
			
			public const int ghost_view = 2131362594;
			
			public const int ghost_view_holder = 2131362595;
			
			public const int GoalProgressTitle = 2131361947;
			
			public const int gone = 2131362596;
			
			public const int GoogleHealthIntro = 2131361948;
			
			public const int graph = 2131362597;
			
			public const int graph_wrap = 2131362598;
			
			public const int grouping = 2131362600;
			
			public const int groups = 2131362601;
			
			public const int group_divider = 2131362599;
			
			public const int GVCClickBelow = 2131361939;
			
			public const int GVClickBelow = 2131361943;
			
			public const int GVCLLGoalsButtons = 2131361940;
			
			public const int GVCSplitter = 2131361941;
			
			public const int GVCSplitter2 = 2131361942;
			
			public const int GVLLGoalsButtons = 2131361944;
			
			public const int HALLHealthAdvice = 2131361949;
			
			public const int HALoadingTitle = 2131361950;
			
			public const int hideable = 2131362602;
			
			public const int HIITTitle = 2131361951;
			
			public const int home = 2131362603;
			
			public const int homeAsUp = 2131362604;
			
			public const int honorRequest = 2131362605;
			
			public const int HPCoreIntro = 2131361952;
			
			public const int HPCoreSplitter1 = 2131361953;
			
			public const int HPCoreTitle = 2131361954;
			
			public const int HPFitbitSelected = 2131361955;
			
			public const int HPGoogleHealthSelected = 2131361956;
			
			public const int HPLifestyleIntro = 2131361994;
			
			public const int HPLifestyleSplitter1 = 2131361995;
			
			public const int HPLifestyleSplitter2 = 2131361996;
			
			public const int HPLifestyleSplitter3 = 2131361997;
			
			public const int HPLifestyleTitle = 2131361998;
			
			public const int HPLinkDevicesTitle = 2131361999;
			
			public const int HPLinkWearablesImage = 2131362000;
			
			public const int HPLL1 = 2131361957;
			
			public const int HPLL2 = 2131361958;
			
			public const int HPLL2A = 2131361959;
			
			public const int HPLL2ASplitter = 2131361960;
			
			public const int HPLL2B = 2131361961;
			
			public const int HPLL3 = 2131361962;
			
			public const int HPLL3A = 2131361963;
			
			public const int HPLL3ASplitter = 2131361964;
			
			public const int HPLL3B = 2131361965;
			
			public const int HPLL4 = 2131361966;
			
			public const int HPLL4A = 2131361967;
			
			public const int HPLL4ASplitter = 2131361968;
			
			public const int HPLL4B = 2131361969;
			
			public const int HPLL5 = 2131361970;
			
			public const int HPLL5A = 2131361971;
			
			public const int HPLL5ASplitter = 2131361972;
			
			public const int HPLL5B = 2131361973;
			
			public const int HPLLCore = 2131361974;
			
			public const int HPLLCoreNewRow = 2131361975;
			
			public const int HPLLCoreNewRow2 = 2131361976;
			
			public const int HPLLCoreRow1Col1 = 2131361977;
			
			public const int HPLLCoreRow1Col2 = 2131361978;
			
			public const int HPLLCoreRow2Col1 = 2131361979;
			
			public const int HPLLLifestyle = 2131361980;
			
			public const int HPLLLifestyleRow = 2131361981;
			
			public const int HPLLLifestyleRow1Col1 = 2131361982;
			
			public const int HPLLLifestyleRow1Col2 = 2131361983;
			
			public const int HPLLLifestyleRow2 = 2131361984;
			
			public const int HPLLLifestyleRow2Col1 = 2131361985;
			
			public const int HPLLLifestyleRow2Col2 = 2131361986;
			
			public const int HPLLLifestyleRow3 = 2131361987;
			
			public const int HPLLLifestyleRow3Col1 = 2131361988;
			
			public const int HPLLLifestyleRow3Col2 = 2131361989;
			
			public const int HPLLWearables1 = 2131361990;
			
			public const int HPLLWearables100 = 2131361991;
			
			public const int HPLLWearables2 = 2131361992;
			
			public const int HPLLWearablestemp = 2131361993;
			
			public const int HPLorum = 2131362001;
			
			public const int HPRiskKeyImage = 2131362004;
			
			public const int HPRiskLevelTitle = 2131362005;
			
			public const int HPRLViewEditQuestionnaire = 2131362002;
			
			public const int HPRLWearables = 2131362003;
			
			public const int HPSelectedFitbit = 2131362006;
			
			public const int HPSelectedGoogleHealth = 2131362007;
			
			public const int HPViewRecIntro = 2131362008;
			
			public const int HPViewRecLuke = 2131362009;
			
			public const int HSIntro = 2131362010;
			
			public const int HSIntro2 = 2131362011;
			
			public const int HSIntro3 = 2131362012;
			
			public const int HSIntro3_Num2 = 2131362013;
			
			public const int HSIntro4 = 2131362014;
			
			public const int HSIntro_Num1 = 2131362015;
			
			public const int HSTitle = 2131362016;
			
			public const int HydrationClickToAdd = 2131362017;
			
			public const int HydrationCountText = 2131362018;
			
			public const int HydrationNew = 2131362019;
			
			public const int HydrationTitle = 2131362020;
			
			public const int icon = 2131362606;
			
			public const int IconEditQuestionnaire = 2131362021;
			
			public const int IconFitBit = 2131362022;
			
			public const int IconGoogleHealth = 2131362023;
			
			public const int icon_group = 2131362607;
			
			public const int icon_only = 2131362608;
			
			public const int ifRoom = 2131362609;
			
			public const int ignore = 2131362610;
			
			public const int ignoreRequest = 2131362611;
			
			public const int image = 2131362612;
			
			public const int image_top = 2131362613;
			
			public const int indicator_circle = 2131362614;
			
			public const int info = 2131362615;
			
			public const int invisible = 2131362616;
			
			public const int italic = 2131362617;
			
			public const int item_touch_helper_previous_elevation = 2131362618;
			
			public const int JakeLayout = 2131362024;
			
			public const int jumpToEnd = 2131362619;
			
			public const int jumpToStart = 2131362620;
			
			public const int labeled = 2131362621;
			
			public const int largeLabel = 2131362622;
			
			public const int LastNameTitle = 2131362045;
			
			public const int layout = 2131362623;
			
			public const int layout_buttons = 2131362624;
			
			public const int layout_details = 2131362625;
			
			public const int lblHiDave = 2131362626;
			
			public const int left = 2131362627;
			
			public const int LifestyleAlcoholIcon = 2131362046;
			
			public const int LifestyleAlcoholTitle = 2131362047;
			
			public const int LifestyleAlcoholTodayTitle = 2131362048;
			
			public const int LifestyleCaloriesIcon = 2131362049;
			
			public const int LifestyleCaloriesTitle = 2131362050;
			
			public const int LifestyleCaloriesTodayTitle = 2131362051;
			
			public const int LifestyleCycleIcon = 2131362052;
			
			public const int LifestyleCycleTitle = 2131362053;
			
			public const int LifestyleCycleTodayTitle = 2131362054;
			
			public const int LifestyleExerciseIcon = 2131362055;
			
			public const int LifestyleExerciseTitle = 2131362056;
			
			public const int LifestyleExerciseTodayTitle = 2131362057;
			
			public const int LifestyleHIITIcon = 2131362058;
			
			public const int LifestyleHIITTitle = 2131362059;
			
			public const int LifestyleHIITTodayTitle = 2131362060;
			
			public const int LifestyleHydrationIcon = 2131362061;
			
			public const int LifestyleHydrationTitle = 2131362062;
			
			public const int LifestyleHydrationTodayTitle = 2131362063;
			
			public const int LifestyleIcon = 2131362064;
			
			public const int LifestyleMindfulnessIcon = 2131362065;
			
			public const int LifestyleMindfulnessTitle = 2131362066;
			
			public const int LifestyleMindfulnessTodayTitle = 2131362067;
			
			public const int LifestyleRecordMultipleMetricsCalories = 2131362068;
			
			public const int LifestyleRecordMultipleMetricsExercise = 2131362069;
			
			public const int LifestyleRecordMultipleMetricsHydration = 2131362070;
			
			public const int LifestyleRecordMultipleMetricsIntro = 2131362071;
			
			public const int LifestyleRecordMultipleMetricsMindfulness = 2131362072;
			
			public const int LifestyleRecordMultipleMetricsStandingHours = 2131362073;
			
			public const int LifestyleRecordMultipleMetricsSteps = 2131362074;
			
			public const int LifestyleRecordMultipleMetricsTitle = 2131362075;
			
			public const int LifestyleRunIcon = 2131362076;
			
			public const int LifestyleRunTitle = 2131362077;
			
			public const int LifestyleRunTodayTitle = 2131362078;
			
			public const int LifestyleSmokingIcon = 2131362079;
			
			public const int LifestyleSmokingTitle = 2131362080;
			
			public const int LifestyleSmokingTodayTitle = 2131362081;
			
			public const int LifestyleStandIcon = 2131362082;
			
			public const int LifestyleStandTitle = 2131362083;
			
			public const int LifestyleStandTodayTitle = 2131362084;
			
			public const int LifestyleStepsIcon = 2131362085;
			
			public const int LifestyleStepsTitle = 2131362086;
			
			public const int LifestyleStepsTodayTitle = 2131362087;
			
			public const int LifestyleSwimIcon = 2131362088;
			
			public const int LifestyleSwimTitle = 2131362089;
			
			public const int LifestyleSwimTodayTitle = 2131362090;
			
			public const int LifestyleYogaIcon = 2131362091;
			
			public const int LifestyleYogaTitle = 2131362092;
			
			public const int LifestyleYogaTodayTitle = 2131362093;
			
			public const int light = 2131362628;
			
			public const int line1 = 2131362629;
			
			public const int line3 = 2131362630;
			
			public const int linear = 2131362631;
			
			public const int linearLayouHeartRate = 2131362632;
			
			public const int linearLayout1 = 2131362633;
			
			public const int linearLayout2 = 2131362634;
			
			public const int linearLayout3 = 2131362635;
			
			public const int linearLayout4 = 2131362636;
			
			public const int linearLayout5 = 2131362637;
			
			public const int linearLayoutBloodPressure = 2131362638;
			
			public const int linearLayoutBodyFat = 2131362639;
			
			public const int linearLayoutCalories = 2131362640;
			
			public const int linearLayoutExercise = 2131362641;
			
			public const int linearLayoutFtIn = 2131362642;
			
			public const int linearLayoutHowManyWeeks = 2131362643;
			
			public const int linearLayoutHydration = 2131362644;
			
			public const int linearLayoutMindfulness = 2131362645;
			
			public const int linearLayoutMinutes = 2131362646;
			
			public const int linearLayoutStandingHours = 2131362647;
			
			public const int linearLayoutSteps = 2131362648;
			
			public const int linearLayoutTimesAWeek = 2131362649;
			
			public const int linearLayoutToggle = 2131362650;
			
			public const int linearLayoutWeight = 2131362651;
			
			public const int listMode = 2131362652;
			
			public const int list_item = 2131362653;
			
			// aapt resource value: 0x7f0a0a01
			public const int llActiveChallenges = 2131364353;
			
			// aapt resource value: 0x7f0a0900
			public const int llActiveGoals = 2131364096;
			
			public const int LL1 = 2131362025;
			
			public const int LL2 = 2131362026;
			
			public const int LL2ASplitter = 2131362027;
			
			public const int LL2BSplitter = 2131362028;
			
			public const int LL3 = 2131362029;
			
			public const int LL3ASplitter = 2131362030;
			
			public const int LL4 = 2131362031;
			
			public const int LL4ASplitter = 2131362032;
			
			public const int LL4BSplitter = 2131362033;
			
			public const int LLCalorie = 2131362034;
			
			public const int LLCycle = 2131362035;
			
			public const int LLHIIT = 2131362036;
			
			public const int LLMeditation = 2131362037;
			
			public const int LLOther = 2131362038;
			
			public const int LLPP = 2131362039;
			
			public const int LLRun = 2131362040;
			
			public const int LLSteps = 2131362041;
			
			public const int LLSwim = 2131362042;
			
			public const int LLTrackerButtons = 2131362043;
			
			public const int LLYoga = 2131362044;
			
			public const int LoginEmailAddressTitle = 2131362094;
			
			public const int main_content = 2131362654;
			
			public const int main_toolbar_layout = 2131362655;
			
			public const int main_toolbar_title = 2131362656;
			
			public const int masked = 2131362657;
			
			public const int media_actions = 2131362658;
			
			public const int MeditationIcon = 2131362100;
			
			public const int MeditationTitle = 2131362101;
			
			public const int MentalTitle = 2131362102;
			
			public const int menu_challenges = 2131362659;
			
			public const int menu_health_advice = 2131362660;
			
			public const int menu_my_health = 2131362661;
			
			public const int menu_wearables = 2131362662;
			
			public const int menu_your_services = 2131362663;
			
			public const int message = 2131362664;
			
			public const int META = 2131362095;
			
			public const int MHBreakdownText = 2131362096;
			
			public const int MHIntro = 2131362097;
			
			public const int MHThanksUserTitle = 2131362098;
			
			public const int MHYourHealthProfile = 2131362099;
			
			public const int middle = 2131362665;
			
			public const int MindfulClickToAdd = 2131362103;
			
			public const int MindfulCountText = 2131362104;
			
			public const int MindfulNew = 2131362105;
			
			public const int MindfulTitle = 2131362106;
			
			public const int mini = 2131362666;
			
			public const int month_grid = 2131362667;
			
			public const int month_navigation_bar = 2131362668;
			
			public const int month_navigation_fragment_toggle = 2131362669;
			
			public const int month_navigation_next = 2131362670;
			
			public const int month_navigation_previous = 2131362671;
			
			public const int month_title = 2131362672;
			
			public const int motion_base = 2131362673;
			
			public const int mtrl_calendar_days_of_week = 2131362675;
			
			public const int mtrl_calendar_day_selector_frame = 2131362674;
			
			public const int mtrl_calendar_frame = 2131362676;
			
			public const int mtrl_calendar_main_pane = 2131362677;
			
			public const int mtrl_calendar_months = 2131362678;
			
			public const int mtrl_calendar_selection_frame = 2131362679;
			
			public const int mtrl_calendar_text_input_frame = 2131362680;
			
			public const int mtrl_calendar_year_selector_frame = 2131362681;
			
			public const int mtrl_card_checked_layer_id = 2131362682;
			
			public const int mtrl_child_content_container = 2131362683;
			
			public const int mtrl_internal_children_alpha_tag = 2131362684;
			
			public const int mtrl_picker_fullscreen = 2131362685;
			
			public const int mtrl_picker_header = 2131362686;
			
			public const int mtrl_picker_header_selection_text = 2131362687;
			
			public const int mtrl_picker_header_title_and_selection = 2131362688;
			
			public const int mtrl_picker_header_toggle = 2131362689;
			
			public const int mtrl_picker_text_input_date = 2131362690;
			
			public const int mtrl_picker_text_input_range_end = 2131362691;
			
			public const int mtrl_picker_text_input_range_start = 2131362692;
			
			public const int mtrl_picker_title_text = 2131362693;
			
			public const int multiply = 2131362694;
			
			public const int navigation_header_container = 2131362695;
			
			public const int never = 2131362696;
			
			public const int NewAlcoholGoalCurrentNumberTitle = 2131362109;
			
			public const int NewAlcoholGoalIcon = 2131362110;
			
			public const int NewAlcoholGoalTargetNumberTitle = 2131362111;
			
			public const int NewAlcoholGoalTitle = 2131362112;
			
			public const int NewCalorieGoalIcon = 2131362113;
			
			public const int NewCalorieGoalTargetNumberTitle = 2131362114;
			
			public const int NewCalorieGoalTitle = 2131362115;
			
			public const int NewCycleChallengeIcon = 2131362116;
			
			public const int NewCycleGoalIcon = 2131362117;
			
			public const int NewCycleGoalTargetMinutesTitle = 2131362118;
			
			public const int NewCycleGoalTargetNumberTitle = 2131362119;
			
			public const int NewCycleGoalTargetWeeksTitle = 2131362120;
			
			public const int NewCycleGoalTitle = 2131362121;
			
			public const int NewHIITChallengeIcon = 2131362122;
			
			public const int NewHIITGoalIcon = 2131362123;
			
			public const int NewHIITGoalTargetMinutesTitle = 2131362124;
			
			public const int NewHIITGoalTargetNumberTitle = 2131362125;
			
			public const int NewHIITGoalTargetWeeksTitle = 2131362126;
			
			public const int NewHIITGoalTitle = 2131362127;
			
			public const int NewHydrationGoalIcon = 2131362128;
			
			public const int NewHydrationGoalTargetNumberTitle = 2131362129;
			
			public const int NewHydrationGoalTitle = 2131362130;
			
			public const int NewMeditationChallengeIcon = 2131362131;
			
			public const int NewMeditationGoalIcon = 2131362132;
			
			public const int NewMeditationGoalTargetMinutesTitle = 2131362133;
			
			public const int NewMeditationGoalTargetNumberTitle = 2131362134;
			
			public const int NewMeditationGoalTargetWeeksTitle = 2131362135;
			
			public const int NewMeditationGoalTitle = 2131362136;
			
			public const int NewOtherChallengeIcon = 2131362137;
			
			public const int NewOtherGoalIcon = 2131362138;
			
			public const int NewOtherGoalTargetMinutesTitle = 2131362139;
			
			public const int NewOtherGoalTargetNumberTitle = 2131362140;
			
			public const int NewOtherGoalTargetWeeksTitle = 2131362141;
			
			public const int NewOtherGoalTitle = 2131362142;
			
			public const int NewRunChallengeIcon = 2131362143;
			
			public const int NewRunGoalIcon = 2131362144;
			
			public const int NewRunGoalTargetMinutesTitle = 2131362145;
			
			public const int NewRunGoalTargetNumberTitle = 2131362146;
			
			public const int NewRunGoalTargetWeeksTitle = 2131362147;
			
			public const int NewRunGoalTitle = 2131362148;
			
			public const int NewSmokingGoalIcon = 2131362149;
			
			public const int NewSmokingGoalTitle = 2131362150;
			
			public const int NewStepsChallengeIcon = 2131362151;
			
			public const int NewStepsGoalIcon = 2131362152;
			
			public const int NewStepsGoalTargetNumberTitle = 2131362153;
			
			public const int NewStepsGoalTitle = 2131362154;
			
			public const int NewSwimChallengeIcon = 2131362155;
			
			public const int NewSwimGoalIcon = 2131362156;
			
			public const int NewSwimGoalTargetMinutesTitle = 2131362157;
			
			public const int NewSwimGoalTargetNumberTitle = 2131362158;
			
			public const int NewSwimGoalTargetWeeksTitle = 2131362159;
			
			public const int NewSwimGoalTitle = 2131362160;
			
			public const int NewWeightGoalCurrentWeightTitle = 2131362161;
			
			public const int NewWeightGoalIcon = 2131362162;
			
			public const int NewWeightGoalSetCurrentWeightTitle = 2131362163;
			
			public const int NewWeightGoalTitle = 2131362164;
			
			public const int NewYogaChallengeIcon = 2131362165;
			
			public const int NewYogaGoalIcon = 2131362166;
			
			public const int NewYogaGoalTargetMinutesTitle = 2131362167;
			
			public const int NewYogaGoalTargetNumberTitle = 2131362168;
			
			public const int NewYogaGoalTargetWeeksTitle = 2131362169;
			
			public const int NewYogaGoalTitle = 2131362170;
			
			public const int none = 2131362698;
			
			public const int normal = 2131362699;
			
			public const int noScroll = 2131362697;
			
			public const int notifications_content = 2131362703;
			
			public const int notification_background = 2131362700;
			
			public const int notification_main_column = 2131362701;
			
			public const int notification_main_column_container = 2131362702;
			
			public const int NO_DEBUG = 2131362107;
			
			public const int NTitle = 2131362108;
			
			public const int OB1Intro = 2131362171;
			
			public const int OB1Jake = 2131362172;
			
			public const int OB1PI1 = 2131362173;
			
			public const int OB1Skip1 = 2131362174;
			
			public const int OB1VirtualCoach = 2131362175;
			
			public const int OB1VirtualCoach2 = 2131362176;
			
			public const int OB2Blank = 2131362177;
			
			public const int OB2Intro = 2131362178;
			
			public const int OB2VirtualCoach = 2131362179;
			
			public const int OB3Goals = 2131362180;
			
			public const int OB3Image = 2131362181;
			
			public const int OB4Blank = 2131362182;
			
			public const int OB4Challenges = 2131362183;
			
			public const int OB4Image = 2131362184;
			
			public const int OB4Intro = 2131362185;
			
			public const int OB5HealthAdvice = 2131362186;
			
			public const int OB5HealthGoals = 2131362187;
			
			public const int OB5Image = 2131362188;
			
			public const int OB5Intro = 2131362189;
			
			public const int off = 2131362704;
			
			public const int on = 2131362705;
			
			public const int OptOutText = 2131362190;
			
			public const int OtherIcon = 2131362191;
			
			public const int OtherTitle = 2131362192;
			
			public const int outline = 2131362706;
			
			public const int packed = 2131362707;
			
			public const int parallax = 2131362708;
			
			public const int parent = 2131362709;
			
			public const int parentPanel = 2131362710;
			
			public const int parentRelative = 2131362711;
			
			public const int parent_matrix = 2131362712;
			
			public const int PasswordTitle = 2131362216;
			
			public const int password_toggle = 2131362713;
			
			public const int path = 2131362714;
			
			public const int pathRelative = 2131362715;
			
			public const int PDDisclaimer = 2131362193;
			
			public const int PDPortalEitInstructions = 2131362194;
			
			public const int PDPortalInstructions = 2131362195;
			
			public const int PDTitle = 2131362196;
			
			public const int peekHeight = 2131362716;
			
			public const int percent = 2131362717;
			
			public const int personaldetails_content = 2131362718;
			
			public const int PhoneTitle = 2131362217;
			
			public const int pin = 2131362719;
			
			public const int PNCommunicationContent = 2131362197;
			
			public const int PNCommunicationTitle = 2131362198;
			
			public const int PNContent = 2131362199;
			
			public const int PNDataCollectContent = 2131362200;
			
			public const int PNDataCollectTitle = 2131362201;
			
			public const int PNDataRetentionContent = 2131362202;
			
			public const int PNDataRetentionTitle = 2131362203;
			
			public const int PNHowUseDataContent1 = 2131362204;
			
			public const int PNHowUseDataContent2 = 2131362205;
			
			public const int PNHowUseDataContent3 = 2131362206;
			
			public const int PNHowUseDataContent4 = 2131362207;
			
			public const int PNHowUseDataContent5 = 2131362208;
			
			public const int PNHowUseDataContent6 = 2131362209;
			
			public const int PNHowUseDataTitle = 2131362210;
			
			public const int PNOngoingUseContent = 2131362211;
			
			public const int PNOngoingUseTitle = 2131362212;
			
			public const int PNRightsToYourDataContent = 2131362213;
			
			public const int PNRightsToYourDataTitle = 2131362214;
			
			public const int PNTitle = 2131362215;
			
			public const int position = 2131362720;
			
			public const int PostCodeTitle = 2131362218;
			
			public const int postLayout = 2131362721;
			
			public const int PrivacyPolicyIntro = 2131362219;
			
			public const int PrivacyPolicyTitle = 2131362220;
			
			public const int profileImage = 2131362722;
			
			public const int ProfileImageTitle = 2131362221;
			
			public const int ProfileLayout = 2131362222;
			
			public const int profilemenu_appbar = 2131362724;
			
			public const int profilemenu_toolbar = 2131362725;
			
			public const int ProfileTextLayout = 2131362223;
			
			public const int profile_menu = 2131362723;
			
			public const int progressBar1 = 2131362726;
			
			public const int progress_circular = 2131362727;
			
			public const int progress_horizontal = 2131362728;
			
			public const int PushNotificationsTitle = 2131362224;
			
			public const int radio = 2131362729;
			
			public const int ratio = 2131362730;
			
			public const int rectangles = 2131362731;
			
			public const int RegisterMeIntro = 2131362247;
			
			public const int RegisterMeIntro2 = 2131362248;
			
			public const int RegisterMeIntro3 = 2131362249;
			
			public const int relativeLayout1 = 2131362732;
			
			public const int ResendCode = 2131362250;
			
			public const int reverseSawtooth = 2131362733;
			
			public const int RG2EnterCode = 2131362225;
			
			public const int RG2Title = 2131362226;
			
			public const int RG3Title = 2131362227;
			
			public const int RG4EnterCode = 2131362228;
			
			public const int RG4Title = 2131362229;
			
			public const int RG5ExtraSecurity = 2131362230;
			
			public const int RG5SecurityNumber = 2131362231;
			
			public const int RG5Title = 2131362232;
			
			public const int RGEnterMobile = 2131362233;
			
			public const int RGPasswordReq1 = 2131362234;
			
			public const int RGPasswordReq2 = 2131362235;
			
			public const int RGPasswordReq3 = 2131362236;
			
			public const int RGPasswordRequirements = 2131362237;
			
			public const int RGSentYouCode = 2131362238;
			
			public const int RGSentYouCode2 = 2131362239;
			
			public const int RGTitle = 2131362240;
			
			public const int RGToRegister = 2131362241;
			
			public const int right = 2131362734;
			
			public const int right_icon = 2131362735;
			
			public const int right_side = 2131362736;
			
			public const int rounded = 2131362737;
			
			public const int RQHello = 2131362242;
			
			public const int RQIntro = 2131362243;
			
			public const int RQIntro2 = 2131362244;
			
			public const int RQIntro3 = 2131362245;
			
			public const int RQIntro4 = 2131362246;
			
			public const int RunTitle = 2131362251;
			
			public const int save_non_transition_alpha = 2131362738;
			
			public const int save_overlay_view = 2131362739;
			
			public const int sawtooth = 2131362740;
			
			public const int scale = 2131362741;
			
			public const int screen = 2131362742;
			
			public const int scroll = 2131362743;
			
			public const int scrollable = 2131362748;
			
			public const int scrollIndicatorDown = 2131362744;
			
			public const int scrollIndicatorUp = 2131362745;
			
			public const int scrollView = 2131362746;
			
			public const int scrollView1 = 2131362747;
			
			public const int search_badge = 2131362749;
			
			public const int search_bar = 2131362750;
			
			public const int search_button = 2131362751;
			
			public const int search_close_btn = 2131362752;
			
			public const int search_edit_frame = 2131362753;
			
			public const int search_go_btn = 2131362754;
			
			public const int search_mag_icon = 2131362755;
			
			public const int search_plate = 2131362756;
			
			public const int search_src_text = 2131362757;
			
			public const int search_voice_btn = 2131362758;
			
			public const int selected = 2131362760;
			
			public const int SelectedFitbit = 2131362258;
			
			public const int SelectedGoogleHealth = 2131362259;
			
			public const int select_dialog_listview = 2131362759;
			
			public const int SHIFT = 2131362252;
			
			public const int shortcut = 2131362761;
			
			public const int showCustom = 2131362762;
			
			public const int showHome = 2131362763;
			
			public const int showTitle = 2131362764;
			
			public const int SHOW_ALL = 2131362253;
			
			public const int SHOW_PATH = 2131362254;
			
			public const int SHOW_PROGRESS = 2131362255;
			
			public const int sin = 2131362765;
			
			public const int skipCollapsed = 2131362766;
			
			public const int SleepTitle = 2131362260;
			
			public const int slide = 2131362767;
			
			public const int smallLabel = 2131362768;
			
			public const int SmokingIcon = 2131362261;
			
			public const int smokingintro = 2131362769;
			
			public const int SmokingTitle = 2131362262;
			
			public const int snackbar_action = 2131362770;
			
			public const int snackbar_text = 2131362771;
			
			public const int snap = 2131362772;
			
			public const int snapMargins = 2131362773;
			
			public const int spacer = 2131362774;
			
			public const int spinnerHowManyMinutes = 2131362775;
			
			public const int spinnerHowManyWeeks = 2131362776;
			
			public const int spinnerTimesAWeek = 2131362777;
			
			public const int splashbackground = 2131362778;
			
			public const int SplashBravavel = 2131362263;
			
			public const int spline = 2131362779;
			
			public const int split_action_bar = 2131362780;
			
			public const int spread = 2131362781;
			
			public const int spread_inside = 2131362782;
			
			public const int SQLuke = 2131362256;
			
			public const int square = 2131362783;
			
			public const int src_atop = 2131362784;
			
			public const int src_in = 2131362785;
			
			public const int src_over = 2131362786;
			
			public const int standard = 2131362787;
			
			public const int StandClickToAdd = 2131362264;
			
			public const int StandCountText = 2131362265;
			
			public const int StandNew = 2131362266;
			
			public const int StandTitle = 2131362267;
			
			public const int start = 2131362788;
			
			public const int startHorizontal = 2131362789;
			
			public const int startVertical = 2131362790;
			
			public const int staticLayout = 2131362791;
			
			public const int staticPostLayout = 2131362792;
			
			public const int status_bar_latest_event_content = 2131362793;
			
			public const int StepsClickToAdd = 2131362268;
			
			public const int StepsCountText = 2131362269;
			
			public const int StepsNew = 2131362270;
			
			public const int StepsTitle = 2131362271;
			
			public const int stop = 2131362794;
			
			public const int stretch = 2131362795;
			
			public const int submenuarrow = 2131362796;
			
			public const int submit_area = 2131362797;
			
			public const int SummaryLine1 = 2131362272;
			
			public const int SummaryLine2 = 2131362273;
			
			public const int SwimTitle = 2131362274;
			
			public const int switchEChallengeInvite = 2131362798;
			
			public const int switchEChallengeUpdates = 2131362799;
			
			public const int switchHA = 2131362800;
			
			public const int switchNChallengeInvite = 2131362801;
			
			public const int switchNGoalProgress = 2131362802;
			
			public const int SYM = 2131362257;
			
			public const int SyncHelp = 2131362275;
			
			public const int tabMode = 2131362803;
			
			public const int tag_accessibility_actions = 2131362804;
			
			public const int tag_accessibility_clickable_spans = 2131362805;
			
			public const int tag_accessibility_heading = 2131362806;
			
			public const int tag_accessibility_pane_title = 2131362807;
			
			public const int tag_screen_reader_focusable = 2131362808;
			
			public const int tag_transition_group = 2131362809;
			
			public const int tag_unhandled_key_event_manager = 2131362810;
			
			public const int tag_unhandled_key_listeners = 2131362811;
			
			public const int Target = 2131362278;
			
			public const int TargetBloodPressureTitle = 2131362279;
			
			public const int TargetBloodPressureTitleblank = 2131362280;
			
			public const int TargetDate = 2131362281;
			
			public const int TargetWeightTitle = 2131362282;
			
			public const int TargetWeightTitleblank = 2131362283;
			
			public const int TargetWeightTitlex = 2131362284;
			
			public const int TermsAndConditionsIntro = 2131362285;
			
			public const int TermsAndConditionsTitle = 2131362286;
			
			public const int test_checkbox_android_button_tint = 2131362812;
			
			public const int test_checkbox_app_button_tint = 2131362813;
			
			public const int text = 2131362814;
			
			public const int text2 = 2131362815;
			
			public const int TextEdits = 2131362287;
			
			public const int textEnd = 2131362816;
			
			public const int textinput_counter = 2131362822;
			
			public const int textinput_error = 2131362823;
			
			public const int textinput_helper_text = 2131362824;
			
			public const int textSpacerNoButtons = 2131362817;
			
			public const int textSpacerNoTitle = 2131362818;
			
			public const int textStart = 2131362819;
			
			public const int textview_description = 2131362825;
			
			public const int textview_title = 2131362826;
			
			public const int text_input_end_icon = 2131362820;
			
			public const int text_input_start_icon = 2131362821;
			
			public const int TileBodyFat = 2131362289;
			
			public const int TileBP = 2131362288;
			
			public const int TileCalories = 2131362290;
			
			public const int TileExercise = 2131362291;
			
			public const int TileHydration = 2131362292;
			
			public const int TileMindful = 2131362293;
			
			public const int TileStand = 2131362294;
			
			public const int TileSteps = 2131362295;
			
			public const int TileWeight = 2131362296;
			
			public const int time = 2131362827;
			
			public const int title = 2131362828;
			
			public const int Title = 2131362297;
			
			public const int titleDividerNoCustom = 2131362829;
			
			public const int title_template = 2131362830;
			
			public const int toggle = 2131362831;
			
			public const int ToggleNo = 2131362298;
			
			public const int ToggleYes = 2131362299;
			
			public const int toolbar = 2131362832;
			
			public const int top = 2131362833;
			
			public const int topPanel = 2131362834;
			
			public const int TOP_END = 2131362276;
			
			public const int TOP_START = 2131362277;
			
			public const int touch_outside = 2131362835;
			
			public const int transitionToEnd = 2131362836;
			
			public const int transitionToStart = 2131362837;
			
			public const int transition_current_scene = 2131362838;
			
			public const int transition_layout_save = 2131362839;
			
			public const int transition_position = 2131362840;
			
			public const int transition_scene_layoutid_cache = 2131362841;
			
			public const int transition_transform = 2131362842;
			
			public const int triangle = 2131362843;
			
			public const int txtAccountRecovery = 2131362844;
			
			public const int txtCode1 = 2131362845;
			
			public const int txtCode2 = 2131362846;
			
			public const int txtCode3 = 2131362847;
			
			public const int txtCode4 = 2131362848;
			
			public const int txtCode5 = 2131362849;
			
			public const int txtCode6 = 2131362850;
			
			public const int txtConfirmPassword = 2131362851;
			
			public const int txtCoreAddBodyFat = 2131362852;
			
			public const int txtCoreAddHeartAge = 2131362853;
			
			public const int txtCoreAddHeartRate = 2131362854;
			
			public const int txtCoreBloodPressureDia = 2131362855;
			
			public const int txtCoreBloodPressureSys = 2131362856;
			
			public const int txtCountry = 2131362857;
			
			public const int txtCreateNewSmokingChallengeEndDate = 2131362858;
			
			public const int txtCurrent = 2131362859;
			
			public const int txtCurrentKilos = 2131362860;
			
			public const int txtCurrentPounds = 2131362861;
			
			public const int txtCurrentStones = 2131362862;
			
			public const int txtDateOfBirth = 2131362863;
			
			public const int txtDescription = 2131362864;
			
			public const int txtDescription_title = 2131362865;
			
			public const int txtDisplayName = 2131362866;
			
			public const int txtEmailAddress = 2131362867;
			
			public const int txtFirstName = 2131362868;
			
			public const int txtGender = 2131362869;
			
			public const int txtHeightFeet = 2131362870;
			
			public const int txtHeightInches = 2131362871;
			
			public const int txtIntro = 2131362872;
			
			public const int txtLastName = 2131362873;
			
			public const int txtLifestyleAddAlcohol = 2131362874;
			
			public const int txtLifestyleAddCalories = 2131362875;
			
			public const int txtLifestyleAddCycle = 2131362876;
			
			public const int txtLifestyleAddExercise = 2131362877;
			
			public const int txtLifestyleAddHIIT = 2131362878;
			
			public const int txtLifestyleAddHydration = 2131362879;
			
			public const int txtLifestyleAddMeditationMins = 2131362880;
			
			public const int txtLifestyleAddMindfulness = 2131362881;
			
			public const int txtLifestyleAddOther = 2131362882;
			
			public const int txtLifestyleAddRun = 2131362883;
			
			public const int txtLifestyleAddSmoking = 2131362884;
			
			public const int txtLifestyleAddStand = 2131362885;
			
			public const int txtLifestyleAddstandingHours = 2131362889;
			
			public const int txtLifestyleAddSteps = 2131362886;
			
			public const int txtLifestyleAddSwim = 2131362887;
			
			public const int txtLifestyleAddYoga = 2131362888;
			
			public const int txtLoginEmailAddress = 2131362890;
			
			public const int txtName = 2131362891;
			
			public const int txtNewWeightGoalCurrentPounds = 2131362892;
			
			public const int txtNewWeightGoalCurrentStones = 2131362893;
			
			public const int txtNewWeightGoalTargetDate = 2131362894;
			
			public const int txtPassword = 2131362895;
			
			public const int txtPhoneNumber = 2131362896;
			
			public const int txtPin1 = 2131362897;
			
			public const int txtPin2 = 2131362898;
			
			public const int txtPin3 = 2131362899;
			
			public const int txtPin4 = 2131362900;
			
			public const int txtPostCode = 2131362901;
			
			public const int txtSecurityCode1 = 2131362902;
			
			public const int txtSecurityCode2 = 2131362903;
			
			public const int txtSecurityCode3 = 2131362904;
			
			public const int txtSecurityCode4 = 2131362905;
			
			public const int txtSecurityCode5 = 2131362906;
			
			public const int txtSecurityCode6 = 2131362907;
			
			public const int txtTarget = 2131362908;
			
			public const int txtTargetDate = 2131362909;
			
			public const int txtTargetKilos = 2131362910;
			
			public const int txtTargetPounds = 2131362911;
			
			public const int txtTargetStones = 2131362912;
			
			public const int txtTitle = 2131362913;
			
			public const int txtUpdateWeightKilos = 2131362914;
			
			public const int txtUpdateWeightPounds = 2131362915;
			
			public const int txtUpdateWeightStones = 2131362916;
			
			public const int @unchecked = 2131362917;
			
			public const int uniform = 2131362918;
			
			public const int UnitsExplained = 2131362300;
			
			public const int unlabeled = 2131362919;
			
			public const int up = 2131362920;
			
			public const int useLogo = 2131362921;
			
			public const int viewpager_onboarder = 2131362924;
			
			public const int viewpager_page = 2131362925;
			
			// aapt resource value: 0x7f0a0800
			public const int viewpager = 2131363840;
			
			public const int view_offset_helper = 2131362922;
			
			public const int view_tree_saved_state_registry_owner = 2131362923;
			
			public const int visible = 2131362926;
			
			public const int visible_removing_fragment_view_tag = 2131362927;
			
			public const int webview = 2131362934;
			
			public const int webViewBravavelTouch3 = 2131362928;
			
			public const int webViewHA = 2131362929;
			
			public const int webViewLogin = 2131362930;
			
			public const int webViewPrivacyPolicy = 2131362931;
			
			public const int webViewQuestionnaire = 2131362932;
			
			public const int webViewTermsAndConditions = 2131362933;
			
			public const int WeightClickToAdd = 2131362301;
			
			public const int WeightCountText = 2131362302;
			
			public const int WeightNew = 2131362303;
			
			public const int WeightTitle = 2131362304;
			
			public const int wide = 2131362935;
			
			public const int withText = 2131362936;
			
			public const int wrap = 2131362937;
			
			public const int wrap_content = 2131362938;
			
			public const int YCLLYourServices = 2131362305;
			
			public const int YCYourServicesTitle = 2131362306;
			
			public const int YogaIcon = 2131362347;
			
			public const int YogaTitle = 2131362348;
			
			public const int YourMetric = 2131362349;
			
			public const int YourPlace = 2131362350;
			
			public const int YSEAPIcon = 2131362307;
			
			public const int YSEAPSplitter = 2131362308;
			
			public const int YSEAPTitle = 2131362309;
			
			public const int YSEPPIntro = 2131362310;
			
			public const int YSIcon = 2131362311;
			
			public const int YSLLEAP = 2131362312;
			
			public const int YSLLEAP2 = 2131362313;
			
			public const int YSLLEAPButtonEAP = 2131362314;
			
			public const int YSLLEAPButtonEAPCallUs = 2131362315;
			
			public const int YSLLProduct1 = 2131362316;
			
			public const int YSLLProduct2 = 2131362317;
			
			public const int YSLLProduct3 = 2131362318;
			
			public const int YSLLProduct4 = 2131362319;
			
			public const int YSLLProduct5 = 2131362320;
			
			public const int YSLLProductName1Button = 2131362321;
			
			public const int YSLLProductName2Button = 2131362322;
			
			public const int YSLLProductName3Button = 2131362323;
			
			public const int YSLLProductName4Button = 2131362324;
			
			public const int YSLLProductName5Button = 2131362325;
			
			public const int YSNewTopSplitter = 2131362326;
			
			public const int YSProducName1Intro = 2131362327;
			
			public const int YSProducName2Intro = 2131362328;
			
			public const int YSProducName3Intro = 2131362329;
			
			public const int YSProducName4Intro = 2131362330;
			
			public const int YSProducName5Intro = 2131362331;
			
			public const int YSProduct1Icon = 2131362332;
			
			public const int YSProduct2Icon = 2131362333;
			
			public const int YSProduct3Icon = 2131362334;
			
			public const int YSProduct4Icon = 2131362335;
			
			public const int YSProduct5Icon = 2131362336;
			
			public const int YSProductName1Splitter = 2131362337;
			
			public const int YSProductName1Title = 2131362338;
			
			public const int YSProductName2Splitter = 2131362339;
			
			public const int YSProductName2Title = 2131362340;
			
			public const int YSProductName3Splitter = 2131362341;
			
			public const int YSProductName3Title = 2131362342;
			
			public const int YSProductName4Splitter = 2131362343;
			
			public const int YSProductName4Title = 2131362344;
			
			public const int YSProductName5Splitter = 2131362345;
			
			public const int YSProductName5Title = 2131362346;
		}
	}
}
#pragma warning restore 1591
