// Resource ids that the code uses and Resource.Designer.cs lacks; new numbers after the existing ones.
#pragma warning disable 1591
namespace Events.Android {
	public partial class Resource {
		public partial class Animation {
			/// <summary>
			/// Each constant is the runtime id of the named resource, and it must equal the id that
			/// the resource packager gives that resource in the built app, or a lookup by it finds
			/// a different resource or none. The values are const, so they are compiled into every
			/// caller, and a changed value takes effect only after those callers are rebuilt.
			/// </summary>
			public const int menu_item_fadein = 2130968589;
		}
		public partial class Color {
			/// <summary>
			/// Within a resource type the ids run in steps of one. A value shared with another
			/// color id in any part of this partial class would make two names reach the same
			/// resource.
			/// </summary>
			public const int background_track_title = 2131296329;
			public const int grey_color = 2131296330;
			public const int twitter_hash_tag_color = 2131296331;
			public const int twitter_link_color = 2131296332;
			public const int whats_on_background_normal = 2131296333;
		}
		public partial class Dimension {
			/// <summary>
			/// Dimension ids name sizes kept in the resource values. The number here is the id, not
			/// the size, so code gets the size only through a resource lookup.
			/// </summary>
			public const int TimetableItemHeight = 2131361858;
			public const int bubble_corner_radius = 2131361859;
			public const int bubble_margin = 2131361860;
			public const int favorite_location_itm_margin = 2131361861;
			public const int favorite_location_itm_text_size = 2131361862;
			public const int menu_width_percent = 2131361863;
			public const int segment_segment_image_width = 2131361864;
			public const int segment_segment_text_width = 2131361865;
		}
		public partial class Drawable {
			/// <summary>
			/// The drawable ids follow the names in alphabetical order, one number apart, from
			/// blue_bubble to white_bubble.
			/// </summary>
			public const int blue_bubble = 2130837820;
			public const int favourite_btn_disabled_selector = 2130837821;
			public const int favourite_btn_enabled_selector = 2130837822;
			public const int fb_button = 2130837823;
			public const int ic_has_questions = 2130837824;
			public const int ic_quection = 2130837825;
			public const int ic_rate = 2130837826;
			public const int ic_rated = 2130837827;
			public const int icon = 2130837828;
			public const int icon_notification = 2130837829;
			public const int icon_push = 2130837830;
			public const int menu_dropdown = 2130837831;
			public const int rate_button = 2130837832;
			public const int rate_button_rated = 2130837833;
			public const int star_disable_border = 2130837834;
			public const int star_enable_border = 2130837835;
			public const int toast_check_bold = 2130837836;
			public const int toast_close = 2130837837;
			public const int toaster_0001_bb = 2130837838;
			public const int top_h = 2130837839;
			public const int twitter_button = 2130837840;
			public const int white_bubble = 2130837841;
		}
		public partial class Id {
			/// <summary>
			/// The Id numbers do not form one run: most follow the names in order, but the
			/// auth_google_login, auth_message and auth_vk_login group and the last four sit in
			/// separate ranges, so a new id has to be checked against every value here, not only
			/// against the last.
			/// </summary>
			public const int AboutView = 2131165390;
			public const int ImageViewSpeaker = 2131165391;
			public const int MainContent = 2131165392;
			public const int MainFragmentContainer = 2131165393;
			public const int NavigationHeader = 2131165394;
			public const int Progress = 2131165395;
			public const int ReportTime = 2131165396;
			public const int SpeakersStrip = 2131165397;
			public const int TextViewSpeakerCompany = 2131165398;
			public const int TextViewSpeakerFullName = 2131165399;
			public const int actionContainer = 2131165400;
			public const int auth_btnLogin = 2131165401;
			public const int auth_fb_login = 2131165402;
			/// <summary>
			/// These three jump to 2131165700 and up, while their neighbours stay in the 2131165400
			/// run.
			/// </summary>
			public const int auth_google_login = 2131165700;
			public const int auth_message = 2131165701;
			public const int auth_vk_login = 2131165702;
			public const int auth_login_edit = 2131165403;
			public const int bg = 2131165404;
			public const int btnQuestion = 2131165405;
			public const int chatEditView = 2131165406;
			public const int chatSendButton = 2131165407;
			public const int colorBox = 2131165408;
			public const int continue_reading_text = 2131165409;
			public const int dayHeaderTitle = 2131165410;
			public const int document_card_progress_bar = 2131165411;
			public const int eventFavoriteImageView = 2131165412;
			public const int eventFavoriteImageViewArea = 2131165413;
			public const int eventQuestionsViewHeader = 2131165414;
			public const int favoritesList = 2131165415;
			public const int fragment_Header = 2131165416;
			public const int fragment_chat_list = 2131165417;
			public const int fragment_chat_root = 2131165418;
			public const int fragment_document_list_list = 2131165419;
			public const int fragment_event_question_post_button = 2131165420;
			public const int fragment_event_question_post_message = 2131165421;
			public const int fragment_event_question_root = 2131165422;
			public const int gradient = 2131165423;
			public const int horizontalScroll1 = 2131165424;
			public const int img_bg = 2131165425;
			public const int img_favorite_report = 2131165426;
			public const int itemHeader = 2131165427;
			public const int lef_outer_dragging_layout = 2131165428;
			public const int linearLayout1 = 2131165429;
			public const int list = 2131165430;
			public const int listView = 2131165431;
			public const int listViewWhatsOn = 2131165432;
			public const int main_menu_layout = 2131165433;
			public const int map_view = 2131165434;
			public const int menuBackground = 2131165435;
			public const int menu_listView = 2131165436;
			public const int menu_panel = 2131165437;
			public const int picturesPager = 2131165438;
			public const int picturesPagerIndicator = 2131165439;
			public const int rate_buttons_layout = 2131165440;
			public const int rate_title = 2131165441;
			public const int relativeLayout1 = 2131165442;
			public const int reportItem = 2131165443;
			public const int reportTimeView = 2131165444;
			/// <summary>
			/// The run skips one number between reportTimeView and scrollView, and no id in this
			/// file takes it.
			/// </summary>
			public const int scrollView = 2131165446;
			public const int scroll_content = 2131165447;
			public const int speakerList = 2131165448;
			public const int splash_screen_parent = 2131165449;
			public const int toast_button_icon = 2131165450;
			public const int toast_text = 2131165451;
			public const int txt_message = 2131165452;
			public const int txt_title = 2131165453;
			public const int txt_verticalTitle = 2131165454;
			public const int type_event_description_text_view = 2131165455;
			/// <summary>
			/// position and the speaker_ ids start another range at 2131165611, out of alphabetical
			/// order with the rest.
			/// </summary>
			public const int position = 2131165611;
			public const int speaker_link = 2131165612;
			public const int speaker_links = 2131165613;
			public const int speaker_sessions = 2131165614;
		}
		public partial class Layout {
			/// <summary>
			/// Layout ids name layout files; inflating by one of these ids builds that layout's
			/// views, so a mismatched number inflates a different layout or fails.
			/// </summary>
			public const int AboutView = 2130903150;
			public const int DayHeaderView = 2130903151;
			public const int FacebookLoginLayout = 2130903152;
			public const int FavoritesListView = 2130903153;
			public const int ImageView = 2130903154;
			public const int ImagesListView = 2130903155;
			public const int ItemWhatsOnCommonEvent = 2130903156;
			public const int ItemWhatsOnReport = 2130903157;
			public const int ItemWhatsOnSection = 2130903158;
			public const int MainMenuView = 2130903159;
			public const int Partial_LocationViewNew_Item = 2130903160;
			public const int ReportItemSpeakerFullTemplate = 2130903161;
			public const int ReportItemSpeakerShortTemplate = 2130903162;
			public const int SegmentedViewLayout = 2130903163;
			public const int View_NewTimeTable = 2130903164;
			public const int View_TrackInfo = 2130903165;
			public const int View_TrackList = 2130903166;
			public const int WhatsOnListView = 2130903167;
			public const int chat_layout = 2130903168;
			public const int conferences_first_startup_layout = 2130903169;
			public const int document_list_layout = 2130903170;
			public const int event_question_list_layout = 2130903171;
			public const int filler_view = 2130903172;
			public const int item_speaker = 2130903173;
			public const int item_speaker_short = 2130903174;
			public const int layout_favorite_report = 2130903175;
			public const int layout_favorite_report_day_divider = 2130903176;
			public const int loginLayout = 2130903177;
			public const int rate_dialog_layout = 2130903178;
			public const int reportDialog = 2130903179;
			public const int schedule_common_event_view = 2130903180;
			public const int schedule_report_view = 2130903181;
			public const int schedule_track_event_view = 2130903182;
			public const int speakerLayout = 2130903183;
			public const int speakerListLayout = 2130903184;
			public const int timetable_default = 2130903185;
			public const int timetable_separator = 2130903186;
			public const int toast_layout = 2130903187;
			public const int track_title_view = 2130903188;
			public const int tweetListLayout = 2130903189;
			public const int view_classroom_list_dropdown_title = 2130903190;
			public const int view_classroom_list_title = 2130903191;
			public const int view_map = 2130903192;
			public const int view_media_about_description = 2130903193;
			public const int view_splash = 2130903194;
		}
		public partial class String {
			/// <summary>
			/// String ids give the text for the current locale when they are looked up, so these
			/// names carry no text themselves.
			/// </summary>
			public const int favorites_empty = 2131034500;
			public const int whats_on_empty = 2131034501;
		}
		public partial class Style {
			/// <summary>
			/// Style ids are looked up like the others; whatever uses Dialog_Fullscreen_Alert or
			/// ToastStyle gets what that style defines in the resources.
			/// </summary>
			public const int Dialog_Fullscreen_Alert = 2131099822;
			public const int ToastStyle = 2131099823;
		}
		public partial class Styleable {
			/// <summary>
			/// This is an alias, not a new id: it takes the value of NavigationHeader_additional,
			/// so both names index the same attribute of the NavigationHeader styleable.
			/// </summary>
			public const int NavigationHeader_additionalType = NavigationHeader_additional;
		}
	}
}
