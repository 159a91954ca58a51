#pragma warning disable 1591

namespace Events.Android {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public Resource() {
		}
		
		public static void UpdateIdValues() {
			global::Cirrious.MvvmCross.Plugins.Network.Droid.Resource.String.ApplicationName = global::Events.Android.Resource.String.ApplicationName;
			global::Cirrious.MvvmCross.Plugins.Network.Droid.Resource.String.Hello = global::Events.Android.Resource.String.Hello;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Drawable.dialog_disclosure = global::Events.Android.Resource.Drawable.dialog_disclosure;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Drawable.dialog_expander_ic_minimized = global::Events.Android.Resource.Drawable.dialog_expander_ic_minimized;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Drawable.dialog_icon = global::Events.Android.Resource.Drawable.dialog_icon;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Drawable.dialog_spinner_default_holo_dark = global::Events.Android.Resource.Drawable.dialog_spinner_default_holo_dark;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Drawable.dialog_spinner_default_holo_light = global::Events.Android.Resource.Drawable.dialog_spinner_default_holo_light;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Id.dialog_BoolField = global::Events.Android.Resource.Id.dialog_BoolField;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Id.dialog_Button = global::Events.Android.Resource.Id.dialog_Button;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Id.dialog_DisclosureField = global::Events.Android.Resource.Id.dialog_DisclosureField;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Id.dialog_HtmlField = global::Events.Android.Resource.Id.dialog_HtmlField;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Id.dialog_ImageLeft = global::Events.Android.Resource.Id.dialog_ImageLeft;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Id.dialog_ImageRight = global::Events.Android.Resource.Id.dialog_ImageRight;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Id.dialog_LabelField = global::Events.Android.Resource.Id.dialog_LabelField;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Id.dialog_LabelPercentageField = global::Events.Android.Resource.Id.dialog_LabelPercentageField;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Id.dialog_LabelSubtextField = global::Events.Android.Resource.Id.dialog_LabelSubtextField;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Id.dialog_Panel = global::Events.Android.Resource.Id.dialog_Panel;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Id.dialog_RadioButtonList = global::Events.Android.Resource.Id.dialog_RadioButtonList;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Id.dialog_SliderField = global::Events.Android.Resource.Id.dialog_SliderField;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Id.dialog_Spinner = global::Events.Android.Resource.Id.dialog_Spinner;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Id.dialog_ValueField = global::Events.Android.Resource.Id.dialog_ValueField;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Id.iFormFieldValue = global::Events.Android.Resource.Id.iFormFieldValue;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_achievements = global::Events.Android.Resource.Layout.dialog_achievements;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_boolfieldleft = global::Events.Android.Resource.Layout.dialog_boolfieldleft;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_boolfieldright = global::Events.Android.Resource.Layout.dialog_boolfieldright;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_boolfieldsubleft = global::Events.Android.Resource.Layout.dialog_boolfieldsubleft;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_boolfieldsubright = global::Events.Android.Resource.Layout.dialog_boolfieldsubright;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_button = global::Events.Android.Resource.Layout.dialog_button;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_datefield = global::Events.Android.Resource.Layout.dialog_datefield;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_fieldsetlabel = global::Events.Android.Resource.Layout.dialog_fieldsetlabel;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_floatimage = global::Events.Android.Resource.Layout.dialog_floatimage;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_html = global::Events.Android.Resource.Layout.dialog_html;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_labeldisclosure = global::Events.Android.Resource.Layout.dialog_labeldisclosure;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_labelfieldbelow = global::Events.Android.Resource.Layout.dialog_labelfieldbelow;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_labelfieldright = global::Events.Android.Resource.Layout.dialog_labelfieldright;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_multiline_labelfieldbelow = global::Events.Android.Resource.Layout.dialog_multiline_labelfieldbelow;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_onofffieldright = global::Events.Android.Resource.Layout.dialog_onofffieldright;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_panel = global::Events.Android.Resource.Layout.dialog_panel;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_root = global::Events.Android.Resource.Layout.dialog_root;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_selectlist = global::Events.Android.Resource.Layout.dialog_selectlist;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_selectlistfield = global::Events.Android.Resource.Layout.dialog_selectlistfield;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_textarea = global::Events.Android.Resource.Layout.dialog_textarea;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_textfieldbelow = global::Events.Android.Resource.Layout.dialog_textfieldbelow;
			global::Cirrious.MvvmCross.Dialog.Droid.Resource.Layout.dialog_textfieldright = global::Events.Android.Resource.Layout.dialog_textfieldright;
			global::Cirrious.MvvmCross.Droid.FullFragging.Resource.String.ApplicationName = global::Events.Android.Resource.String.ApplicationName;
			global::Cirrious.MvvmCross.Droid.FullFragging.Resource.String.Hello = global::Events.Android.Resource.String.Hello;
			global::ByteSmith.WindowsAzure.Messaging.Resource.String.library_name = global::Events.Android.Resource.String.library_name;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.centered = global::Events.Android.Resource.Attribute.centered;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.clipPadding = global::Events.Android.Resource.Attribute.clipPadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.fadeDelay = global::Events.Android.Resource.Attribute.fadeDelay;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.fadeLength = global::Events.Android.Resource.Attribute.fadeLength;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.fades = global::Events.Android.Resource.Attribute.fades;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.fillColor = global::Events.Android.Resource.Attribute.fillColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerColor = global::Events.Android.Resource.Attribute.footerColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerIndicatorHeight = global::Events.Android.Resource.Attribute.footerIndicatorHeight;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerIndicatorStyle = global::Events.Android.Resource.Attribute.footerIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerIndicatorUnderlinePadding = global::Events.Android.Resource.Attribute.footerIndicatorUnderlinePadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerLineHeight = global::Events.Android.Resource.Attribute.footerLineHeight;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerPadding = global::Events.Android.Resource.Attribute.footerPadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.gapWidth = global::Events.Android.Resource.Attribute.gapWidth;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.linePosition = global::Events.Android.Resource.Attribute.linePosition;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.lineWidth = global::Events.Android.Resource.Attribute.lineWidth;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.pageColor = global::Events.Android.Resource.Attribute.pageColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.radius = global::Events.Android.Resource.Attribute.radius;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.selectedBold = global::Events.Android.Resource.Attribute.selectedBold;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.selectedColor = global::Events.Android.Resource.Attribute.selectedColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.snap = global::Events.Android.Resource.Attribute.snap;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.strokeColor = global::Events.Android.Resource.Attribute.strokeColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.strokeWidth = global::Events.Android.Resource.Attribute.strokeWidth;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.titlePadding = global::Events.Android.Resource.Attribute.titlePadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.topPadding = global::Events.Android.Resource.Attribute.topPadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.unselectedColor = global::Events.Android.Resource.Attribute.unselectedColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiCirclePageIndicatorStyle = global::Events.Android.Resource.Attribute.vpiCirclePageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiIconPageIndicatorStyle = global::Events.Android.Resource.Attribute.vpiIconPageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiLinePageIndicatorStyle = global::Events.Android.Resource.Attribute.vpiLinePageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiTabPageIndicatorStyle = global::Events.Android.Resource.Attribute.vpiTabPageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiTitlePageIndicatorStyle = global::Events.Android.Resource.Attribute.vpiTitlePageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiUnderlinePageIndicatorStyle = global::Events.Android.Resource.Attribute.vpiUnderlinePageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Boolean.default_circle_indicator_centered = global::Events.Android.Resource.Boolean.default_circle_indicator_centered;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Boolean.default_circle_indicator_snap = global::Events.Android.Resource.Boolean.default_circle_indicator_snap;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Boolean.default_line_indicator_centered = global::Events.Android.Resource.Boolean.default_line_indicator_centered;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Boolean.default_title_indicator_selected_bold = global::Events.Android.Resource.Boolean.default_title_indicator_selected_bold;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Boolean.default_underline_indicator_fades = global::Events.Android.Resource.Boolean.default_underline_indicator_fades;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_circle_indicator_fill_color = global::Events.Android.Resource.Color.default_circle_indicator_fill_color;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_circle_indicator_page_color = global::Events.Android.Resource.Color.default_circle_indicator_page_color;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_circle_indicator_stroke_color = global::Events.Android.Resource.Color.default_circle_indicator_stroke_color;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_line_indicator_selected_color = global::Events.Android.Resource.Color.default_line_indicator_selected_color;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_line_indicator_unselected_color = global::Events.Android.Resource.Color.default_line_indicator_unselected_color;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_title_indicator_footer_color = global::Events.Android.Resource.Color.default_title_indicator_footer_color;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_title_indicator_selected_color = global::Events.Android.Resource.Color.default_title_indicator_selected_color;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_title_indicator_text_color = global::Events.Android.Resource.Color.default_title_indicator_text_color;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_underline_indicator_selected_color = global::Events.Android.Resource.Color.default_underline_indicator_selected_color;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__background_holo_dark = global::Events.Android.Resource.Color.vpi__background_holo_dark;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__background_holo_light = global::Events.Android.Resource.Color.vpi__background_holo_light;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_disabled_holo_dark = global::Events.Android.Resource.Color.vpi__bright_foreground_disabled_holo_dark;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_disabled_holo_light = global::Events.Android.Resource.Color.vpi__bright_foreground_disabled_holo_light;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_holo_dark = global::Events.Android.Resource.Color.vpi__bright_foreground_holo_dark;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_holo_light = global::Events.Android.Resource.Color.vpi__bright_foreground_holo_light;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_inverse_holo_dark = global::Events.Android.Resource.Color.vpi__bright_foreground_inverse_holo_dark;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_inverse_holo_light = global::Events.Android.Resource.Color.vpi__bright_foreground_inverse_holo_light;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__dark_theme = global::Events.Android.Resource.Color.vpi__dark_theme;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__light_theme = global::Events.Android.Resource.Color.vpi__light_theme;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_circle_indicator_radius = global::Events.Android.Resource.Dimension.default_circle_indicator_radius;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_circle_indicator_stroke_width = global::Events.Android.Resource.Dimension.default_circle_indicator_stroke_width;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_line_indicator_gap_width = global::Events.Android.Resource.Dimension.default_line_indicator_gap_width;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_line_indicator_line_width = global::Events.Android.Resource.Dimension.default_line_indicator_line_width;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_line_indicator_stroke_width = global::Events.Android.Resource.Dimension.default_line_indicator_stroke_width;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_clip_padding = global::Events.Android.Resource.Dimension.default_title_indicator_clip_padding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_footer_indicator_height = global::Events.Android.Resource.Dimension.default_title_indicator_footer_indicator_height;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_footer_indicator_underline_padding = global::Events.Android.Resource.Dimension.default_title_indicator_footer_indicator_underline_padding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_footer_line_height = global::Events.Android.Resource.Dimension.default_title_indicator_footer_line_height;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_footer_padding = global::Events.Android.Resource.Dimension.default_title_indicator_footer_padding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_text_size = global::Events.Android.Resource.Dimension.default_title_indicator_text_size;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_title_padding = global::Events.Android.Resource.Dimension.default_title_indicator_title_padding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_top_padding = global::Events.Android.Resource.Dimension.default_title_indicator_top_padding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_indicator = global::Events.Android.Resource.Drawable.vpi__tab_indicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_selected_focused_holo = global::Events.Android.Resource.Drawable.vpi__tab_selected_focused_holo;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_selected_holo = global::Events.Android.Resource.Drawable.vpi__tab_selected_holo;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_selected_pressed_holo = global::Events.Android.Resource.Drawable.vpi__tab_selected_pressed_holo;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_unselected_focused_holo = global::Events.Android.Resource.Drawable.vpi__tab_unselected_focused_holo;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_unselected_holo = global::Events.Android.Resource.Drawable.vpi__tab_unselected_holo;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_unselected_pressed_holo = global::Events.Android.Resource.Drawable.vpi__tab_unselected_pressed_holo;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Id.bottom = global::Events.Android.Resource.Id.bottom;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Id.none = global::Events.Android.Resource.Id.none;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Id.top = global::Events.Android.Resource.Id.top;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Id.triangle = global::Events.Android.Resource.Id.triangle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Id.underline = global::Events.Android.Resource.Id.underline;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Integer.default_circle_indicator_orientation = global::Events.Android.Resource.Integer.default_circle_indicator_orientation;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Integer.default_title_indicator_footer_indicator_style = global::Events.Android.Resource.Integer.default_title_indicator_footer_indicator_style;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Integer.default_title_indicator_line_position = global::Events.Android.Resource.Integer.default_title_indicator_line_position;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Integer.default_underline_indicator_fade_delay = global::Events.Android.Resource.Integer.default_underline_indicator_fade_delay;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Integer.default_underline_indicator_fade_length = global::Events.Android.Resource.Integer.default_underline_indicator_fade_length;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Style.TextAppearance_TabPageIndicator = global::Events.Android.Resource.Style.TextAppearance_TabPageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Style.Theme_PageIndicatorDefaults = global::Events.Android.Resource.Style.Theme_PageIndicatorDefaults;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Style.Widget = global::Events.Android.Resource.Style.Widget;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Style.Widget_IconPageIndicator = global::Events.Android.Resource.Style.Widget_IconPageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Style.Widget_TabPageIndicator = global::Events.Android.Resource.Style.Widget_TabPageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator = global::Events.Android.Resource.Styleable.CirclePageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_android_background = global::Events.Android.Resource.Styleable.CirclePageIndicator_android_background;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_android_orientation = global::Events.Android.Resource.Styleable.CirclePageIndicator_android_orientation;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_centered = global::Events.Android.Resource.Styleable.CirclePageIndicator_centered;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_fillColor = global::Events.Android.Resource.Styleable.CirclePageIndicator_fillColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_pageColor = global::Events.Android.Resource.Styleable.CirclePageIndicator_pageColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_radius = global::Events.Android.Resource.Styleable.CirclePageIndicator_radius;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_snap = global::Events.Android.Resource.Styleable.CirclePageIndicator_snap;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_strokeColor = global::Events.Android.Resource.Styleable.CirclePageIndicator_strokeColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_strokeWidth = global::Events.Android.Resource.Styleable.CirclePageIndicator_strokeWidth;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator = global::Events.Android.Resource.Styleable.LinePageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_android_background = global::Events.Android.Resource.Styleable.LinePageIndicator_android_background;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_centered = global::Events.Android.Resource.Styleable.LinePageIndicator_centered;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_gapWidth = global::Events.Android.Resource.Styleable.LinePageIndicator_gapWidth;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_lineWidth = global::Events.Android.Resource.Styleable.LinePageIndicator_lineWidth;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_selectedColor = global::Events.Android.Resource.Styleable.LinePageIndicator_selectedColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_strokeWidth = global::Events.Android.Resource.Styleable.LinePageIndicator_strokeWidth;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_unselectedColor = global::Events.Android.Resource.Styleable.LinePageIndicator_unselectedColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator = global::Events.Android.Resource.Styleable.TitlePageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_android_background = global::Events.Android.Resource.Styleable.TitlePageIndicator_android_background;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_android_textColor = global::Events.Android.Resource.Styleable.TitlePageIndicator_android_textColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_android_textSize = global::Events.Android.Resource.Styleable.TitlePageIndicator_android_textSize;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_clipPadding = global::Events.Android.Resource.Styleable.TitlePageIndicator_clipPadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerColor = global::Events.Android.Resource.Styleable.TitlePageIndicator_footerColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerIndicatorHeight = global::Events.Android.Resource.Styleable.TitlePageIndicator_footerIndicatorHeight;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerIndicatorStyle = global::Events.Android.Resource.Styleable.TitlePageIndicator_footerIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerIndicatorUnderlinePadding = global::Events.Android.Resource.Styleable.TitlePageIndicator_footerIndicatorUnderlinePadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerLineHeight = global::Events.Android.Resource.Styleable.TitlePageIndicator_footerLineHeight;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerPadding = global::Events.Android.Resource.Styleable.TitlePageIndicator_footerPadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_linePosition = global::Events.Android.Resource.Styleable.TitlePageIndicator_linePosition;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_selectedBold = global::Events.Android.Resource.Styleable.TitlePageIndicator_selectedBold;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_selectedColor = global::Events.Android.Resource.Styleable.TitlePageIndicator_selectedColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_titlePadding = global::Events.Android.Resource.Styleable.TitlePageIndicator_titlePadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_topPadding = global::Events.Android.Resource.Styleable.TitlePageIndicator_topPadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator = global::Events.Android.Resource.Styleable.UnderlinePageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator_android_background = global::Events.Android.Resource.Styleable.UnderlinePageIndicator_android_background;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator_fadeDelay = global::Events.Android.Resource.Styleable.UnderlinePageIndicator_fadeDelay;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator_fadeLength = global::Events.Android.Resource.Styleable.UnderlinePageIndicator_fadeLength;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator_fades = global::Events.Android.Resource.Styleable.UnderlinePageIndicator_fades;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator_selectedColor = global::Events.Android.Resource.Styleable.UnderlinePageIndicator_selectedColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator = global::Events.Android.Resource.Styleable.ViewPagerIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiCirclePageIndicatorStyle = global::Events.Android.Resource.Styleable.ViewPagerIndicator_vpiCirclePageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiIconPageIndicatorStyle = global::Events.Android.Resource.Styleable.ViewPagerIndicator_vpiIconPageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiLinePageIndicatorStyle = global::Events.Android.Resource.Styleable.ViewPagerIndicator_vpiLinePageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiTabPageIndicatorStyle = global::Events.Android.Resource.Styleable.ViewPagerIndicator_vpiTabPageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiTitlePageIndicatorStyle = global::Events.Android.Resource.Styleable.ViewPagerIndicator_vpiTitlePageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiUnderlinePageIndicatorStyle = global::Events.Android.Resource.Styleable.ViewPagerIndicator_vpiUnderlinePageIndicatorStyle;
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Animation {
			
			// aapt resource value: 0x7f040000
			public const int abc_fade_in = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_fade_out = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int abc_slide_in_bottom = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int abc_slide_in_top = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int abc_slide_out_bottom = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int abc_slide_out_top = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int menu_buttons_anim = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int popup_alert_hide = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int popup_alert_show = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int slide_from_left = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int slide_from_right = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int slide_in_left = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int slide_in_right = 2130968588;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Attribute {
			
			// aapt resource value: 0x7f0100ad
			public const int MvxBind = 2130772141;
			
			// aapt resource value: 0x7f0100b1
			public const int MvxDropDownItemTemplate = 2130772145;
			
			// aapt resource value: 0x7f0100b0
			public const int MvxItemTemplate = 2130772144;
			
			// aapt resource value: 0x7f0100ae
			public const int MvxLang = 2130772142;
			
			// aapt resource value: 0x7f0100b2
			public const int MvxSource = 2130772146;
			
			// aapt resource value: 0x7f0100af
			public const int MvxTemplate = 2130772143;
			
			// aapt resource value: 0x7f0100a8
			public const int TouchEventsDisabled = 2130772136;
			
			// aapt resource value: 0x7f010010
			public const int actionBarDivider = 2130771984;
			
			// aapt resource value: 0x7f010011
			public const int actionBarItemBackground = 2130771985;
			
			// aapt resource value: 0x7f01000f
			public const int actionBarSize = 2130771983;
			
			// aapt resource value: 0x7f01000d
			public const int actionBarSplitStyle = 2130771981;
			
			// aapt resource value: 0x7f01000c
			public const int actionBarStyle = 2130771980;
			
			// aapt resource value: 0x7f010009
			public const int actionBarTabBarStyle = 2130771977;
			
			// aapt resource value: 0x7f010008
			public const int actionBarTabStyle = 2130771976;
			
			// aapt resource value: 0x7f01000a
			public const int actionBarTabTextStyle = 2130771978;
			
			// aapt resource value: 0x7f01000e
			public const int actionBarWidgetTheme = 2130771982;
			
			// aapt resource value: 0x7f010017
			public const int actionButtonStyle = 2130771991;
			
			// aapt resource value: 0x7f010048
			public const int actionDropDownStyle = 2130772040;
			
			// aapt resource value: 0x7f0100a9
			public const int actionIcon = 2130772137;
			
			// aapt resource value: 0x7f01004f
			public const int actionLayout = 2130772047;
			
			// aapt resource value: 0x7f010012
			public const int actionMenuTextAppearance = 2130771986;
			
			// aapt resource value: 0x7f010013
			public const int actionMenuTextColor = 2130771987;
			
			// aapt resource value: 0x7f01003d
			public const int actionModeBackground = 2130772029;
			
			// aapt resource value: 0x7f01003c
			public const int actionModeCloseButtonStyle = 2130772028;
			
			// aapt resource value: 0x7f01003f
			public const int actionModeCloseDrawable = 2130772031;
			
			// aapt resource value: 0x7f010041
			public const int actionModeCopyDrawable = 2130772033;
			
			// aapt resource value: 0x7f010040
			public const int actionModeCutDrawable = 2130772032;
			
			// aapt resource value: 0x7f010045
			public const int actionModeFindDrawable = 2130772037;
			
			// aapt resource value: 0x7f010042
			public const int actionModePasteDrawable = 2130772034;
			
			// aapt resource value: 0x7f010047
			public const int actionModePopupWindowStyle = 2130772039;
			
			// aapt resource value: 0x7f010043
			public const int actionModeSelectAllDrawable = 2130772035;
			
			// aapt resource value: 0x7f010044
			public const int actionModeShareDrawable = 2130772036;
			
			// aapt resource value: 0x7f01003e
			public const int actionModeSplitBackground = 2130772030;
			
			// aapt resource value: 0x7f01003b
			public const int actionModeStyle = 2130772027;
			
			// aapt resource value: 0x7f010046
			public const int actionModeWebSearchDrawable = 2130772038;
			
			// aapt resource value: 0x7f01000b
			public const int actionOverflowButtonStyle = 2130771979;
			
			// aapt resource value: 0x7f010051
			public const int actionProviderClass = 2130772049;
			
			// aapt resource value: 0x7f0100ab
			public const int actionType = 2130772139;
			
			// aapt resource value: 0x7f010050
			public const int actionViewClass = 2130772048;
			
			// aapt resource value: 0x7f01006d
			public const int activityChooserViewStyle = 2130772077;
			
			// aapt resource value: 0x7f01006f
			public const int adSize = 2130772079;
			
			// aapt resource value: 0x7f010070
			public const int adSizes = 2130772080;
			
			// aapt resource value: 0x7f010071
			public const int adUnitId = 2130772081;
			
			// aapt resource value: 0x7f0100ac
			public const int additional = 2130772140;
			
			// aapt resource value: 0x7f010030
			public const int background = 2130772016;
			
			// aapt resource value: 0x7f010032
			public const int backgroundSplit = 2130772018;
			
			// aapt resource value: 0x7f010031
			public const int backgroundStacked = 2130772017;
			
			// aapt resource value: 0x7f010019
			public const int buttonBarButtonStyle = 2130771993;
			
			// aapt resource value: 0x7f010018
			public const int buttonBarStyle = 2130771992;
			
			// aapt resource value: 0x7f010073
			public const int cameraBearing = 2130772083;
			
			// aapt resource value: 0x7f010074
			public const int cameraTargetLat = 2130772084;
			
			// aapt resource value: 0x7f010075
			public const int cameraTargetLng = 2130772085;
			
			// aapt resource value: 0x7f010076
			public const int cameraTilt = 2130772086;
			
			// aapt resource value: 0x7f010077
			public const int cameraZoom = 2130772087;
			
			// aapt resource value: 0x7f010086
			public const int centered = 2130772102;
			
			// aapt resource value: 0x7f010091
			public const int clipPadding = 2130772113;
			
			// aapt resource value: 0x7f0100aa
			public const int conferenceLogo = 2130772138;
			
			// aapt resource value: 0x7f010033
			public const int customNavigationLayout = 2130772019;
			
			// aapt resource value: 0x7f0100a7
			public const int defaultImage = 2130772135;
			
			// aapt resource value: 0x7f010055
			public const int disableChildrenWhenDisabled = 2130772053;
			
			// aapt resource value: 0x7f0100a2
			public const int disableOnSlowDevices = 2130772130;
			
			// aapt resource value: 0x7f010029
			public const int displayOptions = 2130772009;
			
			// aapt resource value: 0x7f01002f
			public const int divider = 2130772015;
			
			// aapt resource value: 0x7f01001c
			public const int dividerHorizontal = 2130771996;
			
			// aapt resource value: 0x7f010057
			public const int dividerPadding = 2130772055;
			
			// aapt resource value: 0x7f01001b
			public const int dividerVertical = 2130771995;
			
			// aapt resource value: 0x7f010022
			public const int dropDownListViewStyle = 2130772002;
			
			// aapt resource value: 0x7f010049
			public const int dropdownListPreferredItemHeight = 2130772041;
			
			// aapt resource value: 0x7f01006c
			public const int expandActivityOverflowButtonDrawable = 2130772076;
			
			// aapt resource value: 0x7f010000
			public const int externalRouteEnabledDrawable = 2130771968;
			
			// aapt resource value: 0x7f01009d
			public const int fadeDelay = 2130772125;
			
			// aapt resource value: 0x7f01009e
			public const int fadeLength = 2130772126;
			
			// aapt resource value: 0x7f01009c
			public const int fades = 2130772124;
			
			// aapt resource value: 0x7f01008a
			public const int fillColor = 2130772106;
			
			// aapt resource value: 0x7f010092
			public const int footerColor = 2130772114;
			
			// aapt resource value: 0x7f010095
			public const int footerIndicatorHeight = 2130772117;
			
			// aapt resource value: 0x7f010094
			public const int footerIndicatorStyle = 2130772116;
			
			// aapt resource value: 0x7f010096
			public const int footerIndicatorUnderlinePadding = 2130772118;
			
			// aapt resource value: 0x7f010093
			public const int footerLineHeight = 2130772115;
			
			// aapt resource value: 0x7f010097
			public const int footerPadding = 2130772119;
			
			// aapt resource value: 0x7f010090
			public const int gapWidth = 2130772112;
			
			// aapt resource value: 0x7f010027
			public const int height = 2130772007;
			
			// aapt resource value: 0x7f010014
			public const int homeAsUpIndicator = 2130771988;
			
			// aapt resource value: 0x7f010034
			public const int homeLayout = 2130772020;
			
			// aapt resource value: 0x7f01002d
			public const int icon = 2130772013;
			
			// aapt resource value: 0x7f01005b
			public const int iconifiedByDefault = 2130772059;
			
			// aapt resource value: 0x7f0100a6
			public const int ignoreTouch = 2130772134;
			
			// aapt resource value: 0x7f010036
			public const int indeterminateProgressStyle = 2130772022;
			
			// aapt resource value: 0x7f01006b
			public const int initialActivityCount = 2130772075;
			
			// aapt resource value: 0x7f01005a
			public const int isLightTheme = 2130772058;
			
			// aapt resource value: 0x7f010038
			public const int itemPadding = 2130772024;
			
			// aapt resource value: 0x7f010098
			public const int linePosition = 2130772120;
			
			// aapt resource value: 0x7f01008f
			public const int lineWidth = 2130772111;
			
			// aapt resource value: 0x7f01004d
			public const int listChoiceBackgroundIndicator = 2130772045;
			
			// aapt resource value: 0x7f010023
			public const int listPopupWindowStyle = 2130772003;
			
			// aapt resource value: 0x7f01001d
			public const int listPreferredItemHeight = 2130771997;
			
			// aapt resource value: 0x7f01001f
			public const int listPreferredItemHeightLarge = 2130771999;
			
			// aapt resource value: 0x7f01001e
			public const int listPreferredItemHeightSmall = 2130771998;
			
			// aapt resource value: 0x7f010020
			public const int listPreferredItemPaddingLeft = 2130772000;
			
			// aapt resource value: 0x7f010021
			public const int listPreferredItemPaddingRight = 2130772001;
			
			// aapt resource value: 0x7f01002e
			public const int logo = 2130772014;
			
			// aapt resource value: 0x7f010072
			public const int mapType = 2130772082;
			
			// aapt resource value: 0x7f010001
			public const int mediaRouteButtonStyle = 2130771969;
			
			// aapt resource value: 0x7f010003
			public const int mediaRouteConnectingDrawable = 2130771971;
			
			// aapt resource value: 0x7f010002
			public const int mediaRouteOffDrawable = 2130771970;
			
			// aapt resource value: 0x7f010004
			public const int mediaRouteOnDrawable = 2130771972;
			
			// aapt resource value: 0x7f010028
			public const int navigationMode = 2130772008;
			
			// aapt resource value: 0x7f01003a
			public const int paddingEnd = 2130772026;
			
			// aapt resource value: 0x7f010039
			public const int paddingStart = 2130772025;
			
			// aapt resource value: 0x7f01008b
			public const int pageColor = 2130772107;
			
			// aapt resource value: 0x7f01004c
			public const int panelMenuListTheme = 2130772044;
			
			// aapt resource value: 0x7f01004b
			public const int panelMenuListWidth = 2130772043;
			
			// aapt resource value: 0x7f01004a
			public const int popupMenuStyle = 2130772042;
			
			// aapt resource value: 0x7f010054
			public const int popupPromptView = 2130772052;
			
			// aapt resource value: 0x7f010037
			public const int progressBarPadding = 2130772023;
			
			// aapt resource value: 0x7f010035
			public const int progressBarStyle = 2130772021;
			
			// aapt resource value: 0x7f010052
			public const int prompt = 2130772050;
			
			// aapt resource value: 0x7f01005c
			public const int queryHint = 2130772060;
			
			// aapt resource value: 0x7f01008c
			public const int radius = 2130772108;
			
			// aapt resource value: 0x7f0100a4
			public const int renderLazy = 2130772132;
			
			// aapt resource value: 0x7f0100a0
			public const int scaleToParent = 2130772128;
			
			// aapt resource value: 0x7f01005d
			public const int searchDropdownBackground = 2130772061;
			
			// aapt resource value: 0x7f010066
			public const int searchResultListItemHeight = 2130772070;
			
			// aapt resource value: 0x7f01006a
			public const int searchViewAutoCompleteTextView = 2130772074;
			
			// aapt resource value: 0x7f01005e
			public const int searchViewCloseIcon = 2130772062;
			
			// aapt resource value: 0x7f010062
			public const int searchViewEditQuery = 2130772066;
			
			// aapt resource value: 0x7f010063
			public const int searchViewEditQueryBackground = 2130772067;
			
			// aapt resource value: 0x7f01005f
			public const int searchViewGoIcon = 2130772063;
			
			// aapt resource value: 0x7f010060
			public const int searchViewSearchIcon = 2130772064;
			
			// aapt resource value: 0x7f010064
			public const int searchViewTextField = 2130772068;
			
			// aapt resource value: 0x7f010065
			public const int searchViewTextFieldRight = 2130772069;
			
			// aapt resource value: 0x7f010061
			public const int searchViewVoiceIcon = 2130772065;
			
			// aapt resource value: 0x7f01001a
			public const int selectableItemBackground = 2130771994;
			
			// aapt resource value: 0x7f010099
			public const int selectedBold = 2130772121;
			
			// aapt resource value: 0x7f010087
			public const int selectedColor = 2130772103;
			
			// aapt resource value: 0x7f01004e
			public const int showAsAction = 2130772046;
			
			// aapt resource value: 0x7f010056
			public const int showDividers = 2130772054;
			
			// aapt resource value: 0x7f01008d
			public const int snap = 2130772109;
			
			// aapt resource value: 0x7f010059
			public const int spinnerDropDownItemStyle = 2130772057;
			
			// aapt resource value: 0x7f010053
			public const int spinnerMode = 2130772051;
			
			// aapt resource value: 0x7f010058
			public const int spinnerStyle = 2130772056;
			
			// aapt resource value: 0x7f01008e
			public const int strokeColor = 2130772110;
			
			// aapt resource value: 0x7f010088
			public const int strokeWidth = 2130772104;
			
			// aapt resource value: 0x7f01002a
			public const int subtitle = 2130772010;
			
			// aapt resource value: 0x7f01002c
			public const int subtitleTextStyle = 2130772012;
			
			// aapt resource value: 0x7f01006e
			public const int textAllCaps = 2130772078;
			
			// aapt resource value: 0x7f010015
			public const int textAppearanceLargePopupMenu = 2130771989;
			
			// aapt resource value: 0x7f010024
			public const int textAppearanceListItem = 2130772004;
			
			// aapt resource value: 0x7f010025
			public const int textAppearanceListItemSmall = 2130772005;
			
			// aapt resource value: 0x7f010068
			public const int textAppearanceSearchResultSubtitle = 2130772072;
			
			// aapt resource value: 0x7f010067
			public const int textAppearanceSearchResultTitle = 2130772071;
			
			// aapt resource value: 0x7f010016
			public const int textAppearanceSmallPopupMenu = 2130771990;
			
			// aapt resource value: 0x7f010069
			public const int textColorSearchUrl = 2130772073;
			
			// aapt resource value: 0x7f01009f
			public const int texticon = 2130772127;
			
			// aapt resource value: 0x7f010026
			public const int title = 2130772006;
			
			// aapt resource value: 0x7f01009a
			public const int titlePadding = 2130772122;
			
			// aapt resource value: 0x7f01002b
			public const int titleTextStyle = 2130772011;
			
			// aapt resource value: 0x7f01009b
			public const int topPadding = 2130772123;
			
			// aapt resource value: 0x7f0100a3
			public const int transitionBackground = 2130772131;
			
			// aapt resource value: 0x7f0100a5
			public const int typeface = 2130772133;
			
			// aapt resource value: 0x7f010078
			public const int uiCompass = 2130772088;
			
			// aapt resource value: 0x7f010079
			public const int uiRotateGestures = 2130772089;
			
			// aapt resource value: 0x7f01007a
			public const int uiScrollGestures = 2130772090;
			
			// aapt resource value: 0x7f01007b
			public const int uiTiltGestures = 2130772091;
			
			// aapt resource value: 0x7f01007c
			public const int uiZoomControls = 2130772092;
			
			// aapt resource value: 0x7f01007d
			public const int uiZoomGestures = 2130772093;
			
			// aapt resource value: 0x7f010089
			public const int unselectedColor = 2130772105;
			
			// aapt resource value: 0x7f0100a1
			public const int useCache = 2130772129;
			
			// aapt resource value: 0x7f01007e
			public const int useViewLifecycle = 2130772094;
			
			// aapt resource value: 0x7f010080
			public const int vpiCirclePageIndicatorStyle = 2130772096;
			
			// aapt resource value: 0x7f010081
			public const int vpiIconPageIndicatorStyle = 2130772097;
			
			// aapt resource value: 0x7f010082
			public const int vpiLinePageIndicatorStyle = 2130772098;
			
			// aapt resource value: 0x7f010084
			public const int vpiTabPageIndicatorStyle = 2130772100;
			
			// aapt resource value: 0x7f010083
			public const int vpiTitlePageIndicatorStyle = 2130772099;
			
			// aapt resource value: 0x7f010085
			public const int vpiUnderlinePageIndicatorStyle = 2130772101;
			
			// aapt resource value: 0x7f010005
			public const int windowActionBar = 2130771973;
			
			// aapt resource value: 0x7f010006
			public const int windowActionBarOverlay = 2130771974;
			
			// aapt resource value: 0x7f010007
			public const int windowSplitActionBar = 2130771975;
			
			// aapt resource value: 0x7f01007f
			public const int zOrderOnTop = 2130772095;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Boolean {
			
			// aapt resource value: 0x7f080000
			public const int abc_action_bar_embed_tabs_pre_jb = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int abc_action_bar_expanded_action_views_exclusive = 2131230721;
			
			// aapt resource value: 0x7f080005
			public const int abc_config_actionMenuItemAllCaps = 2131230725;
			
			// aapt resource value: 0x7f080004
			public const int abc_config_allowActionMenuItemTextWithIcon = 2131230724;
			
			// aapt resource value: 0x7f080003
			public const int abc_config_showMenuShortcutsWhenKeyboardPresent = 2131230723;
			
			// aapt resource value: 0x7f080002
			public const int abc_split_action_bar_is_narrow = 2131230722;
			
			// aapt resource value: 0x7f080006
			public const int default_circle_indicator_centered = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int default_circle_indicator_snap = 2131230727;
			
			// aapt resource value: 0x7f080008
			public const int default_line_indicator_centered = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int default_title_indicator_selected_bold = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int default_underline_indicator_fades = 2131230730;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Color {
			
			// aapt resource value: 0x7f090042
			public const int abc_search_url_text_holo = 2131296322;
			
			// aapt resource value: 0x7f090000
			public const int abc_search_url_text_normal = 2131296256;
			
			// aapt resource value: 0x7f090002
			public const int abc_search_url_text_pressed = 2131296258;
			
			// aapt resource value: 0x7f090001
			public const int abc_search_url_text_selected = 2131296257;
			
			// aapt resource value: 0x7f090034
			public const int comment_text = 2131296308;
			
			// aapt resource value: 0x7f09000c
			public const int common_action_bar_splitter = 2131296268;
			
			// aapt resource value: 0x7f09002a
			public const int common_report_title = 2131296298;
			
			// aapt resource value: 0x7f090003
			public const int common_signin_btn_dark_text_default = 2131296259;
			
			// aapt resource value: 0x7f090005
			public const int common_signin_btn_dark_text_disabled = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int common_signin_btn_dark_text_focused = 2131296262;
			
			// aapt resource value: 0x7f090004
			public const int common_signin_btn_dark_text_pressed = 2131296260;
			
			// aapt resource value: 0x7f09000b
			public const int common_signin_btn_default_background = 2131296267;
			
			// aapt resource value: 0x7f090007
			public const int common_signin_btn_light_text_default = 2131296263;
			
			// aapt resource value: 0x7f090009
			public const int common_signin_btn_light_text_disabled = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public const int common_signin_btn_light_text_focused = 2131296266;
			
			// aapt resource value: 0x7f090008
			public const int common_signin_btn_light_text_pressed = 2131296264;
			
			// aapt resource value: 0x7f090043
			public const int common_signin_btn_text_dark = 2131296323;
			
			// aapt resource value: 0x7f090044
			public const int common_signin_btn_text_light = 2131296324;
			
			// aapt resource value: 0x7f09002d
			public const int default_background = 2131296301;
			
			// aapt resource value: 0x7f090015
			public const int default_circle_indicator_fill_color = 2131296277;
			
			// aapt resource value: 0x7f090016
			public const int default_circle_indicator_page_color = 2131296278;
			
			// aapt resource value: 0x7f090017
			public const int default_circle_indicator_stroke_color = 2131296279;
			
			// aapt resource value: 0x7f090018
			public const int default_line_indicator_selected_color = 2131296280;
			
			// aapt resource value: 0x7f090019
			public const int default_line_indicator_unselected_color = 2131296281;
			
			// aapt resource value: 0x7f09001a
			public const int default_title_indicator_footer_color = 2131296282;
			
			// aapt resource value: 0x7f09001b
			public const int default_title_indicator_selected_color = 2131296283;
			
			// aapt resource value: 0x7f09001c
			public const int default_title_indicator_text_color = 2131296284;
			
			// aapt resource value: 0x7f09001d
			public const int default_underline_indicator_selected_color = 2131296285;
			
			// aapt resource value: 0x7f09002e
			public const int favorite_color = 2131296302;
			
			// aapt resource value: 0x7f090023
			public const int list_item_bkg = 2131296291;
			
			// aapt resource value: 0x7f090024
			public const int list_item_bkg_pressed = 2131296292;
			
			// aapt resource value: 0x7f090045
			public const int list_text_color = 2131296325;
			
			// aapt resource value: 0x7f09002f
			public const int location_header_color = 2131296303;
			
			// aapt resource value: 0x7f090025
			public const int location_highlight = 2131296293;
			
			// aapt resource value: 0x7f090026
			public const int location_side = 2131296294;
			
			// aapt resource value: 0x7f090033
			public const int menubutton = 2131296307;
			
			// aapt resource value: 0x7f090032
			public const int menubutton_bkg = 2131296306;
			
			// aapt resource value: 0x7f090022
			public const int navigation_bkg = 2131296290;
			
			// aapt resource value: 0x7f090035
			public const int questions_button = 2131296309;
			
			// aapt resource value: 0x7f090036
			public const int questions_button_pressed = 2131296310;
			
			// aapt resource value: 0x7f090039
			public const int rate_button_normal = 2131296313;
			
			// aapt resource value: 0x7f09003a
			public const int rate_button_pressed = 2131296314;
			
			// aapt resource value: 0x7f090037
			public const int rating_dialog_background = 2131296311;
			
			// aapt resource value: 0x7f090038
			public const int rating_dialog_rated_button = 2131296312;
			
			// aapt resource value: 0x7f090028
			public const int report_color = 2131296296;
			
			// aapt resource value: 0x7f090029
			public const int report_color_light = 2131296297;
			
			// aapt resource value: 0x7f09002b
			public const int report_shadow = 2131296299;
			
			// aapt resource value: 0x7f09002c
			public const int report_track_color = 2131296300;
			
			// aapt resource value: 0x7f090046
			public const int section_report_count_text_color = 2131296326;
			
			// aapt resource value: 0x7f090041
			public const int signup_facebook_disabled = 2131296321;
			
			// aapt resource value: 0x7f09003f
			public const int signup_facebook_normal = 2131296319;
			
			// aapt resource value: 0x7f090040
			public const int signup_facebook_pressed = 2131296320;
			
			// aapt resource value: 0x7f09003d
			public const int signup_google_normal = 2131296317;
			
			// aapt resource value: 0x7f09003e
			public const int signup_google_pressed = 2131296318;
			
			// aapt resource value: 0x7f09003b
			public const int signup_vk_normal = 2131296315;
			
			// aapt resource value: 0x7f09003c
			public const int signup_vk_pressed = 2131296316;
			
			// aapt resource value: 0x7f090030
			public const int speaker_eventitem_border_color = 2131296304;
			
			// aapt resource value: 0x7f090031
			public const int track_line = 2131296305;
			
			// aapt resource value: 0x7f090027
			public const int track_title_color = 2131296295;
			
			// aapt resource value: 0x7f09001e
			public const int twitter_light = 2131296286;
			
			// aapt resource value: 0x7f090021
			public const int twitter_line = 2131296289;
			
			// aapt resource value: 0x7f090020
			public const int twitter_link = 2131296288;
			
			// aapt resource value: 0x7f09001f
			public const int twitter_text = 2131296287;
			
			// aapt resource value: 0x7f09000d
			public const int vpi__background_holo_dark = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public const int vpi__background_holo_light = 2131296270;
			
			// aapt resource value: 0x7f090011
			public const int vpi__bright_foreground_disabled_holo_dark = 2131296273;
			
			// aapt resource value: 0x7f090012
			public const int vpi__bright_foreground_disabled_holo_light = 2131296274;
			
			// aapt resource value: 0x7f09000f
			public const int vpi__bright_foreground_holo_dark = 2131296271;
			
			// aapt resource value: 0x7f090010
			public const int vpi__bright_foreground_holo_light = 2131296272;
			
			// aapt resource value: 0x7f090013
			public const int vpi__bright_foreground_inverse_holo_dark = 2131296275;
			
			// aapt resource value: 0x7f090014
			public const int vpi__bright_foreground_inverse_holo_light = 2131296276;
			
			// aapt resource value: 0x7f090047
			public const int vpi__dark_theme = 2131296327;
			
			// aapt resource value: 0x7f090048
			public const int vpi__light_theme = 2131296328;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Dimension {
			
			// aapt resource value: 0x7f0a002a
			public const int Bubble_margin = 2131361834;
			
			// aapt resource value: 0x7f0a002b
			public const int Bubble_radius = 2131361835;
			
			// aapt resource value: 0x7f0a0024
			public const int Page_report_speaker_face = 2131361828;
			
			// aapt resource value: 0x7f0a0023
			public const int Page_report_speaker_height = 2131361827;
			
			// aapt resource value: 0x7f0a0025
			public const int Page_report_speaker_list_top_offset = 2131361829;
			
			// aapt resource value: 0x7f0a001e
			public const int Page_speaker_event_height = 2131361822;
			
			// aapt resource value: 0x7f0a0026
			public const int Page_speaker_info_whitespace = 2131361830;
			
			// aapt resource value: 0x7f0a0027
			public const int Page_track_image_hight = 2131361831;
			
			// aapt resource value: 0x7f0a0002
			public const int abc_action_bar_default_height = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int abc_action_bar_icon_vertical_padding = 2131361795;
			
			// aapt resource value: 0x7f0a000a
			public const int abc_action_bar_progress_bar_size = 2131361802;
			
			// aapt resource value: 0x7f0a0009
			public const int abc_action_bar_stacked_max_height = 2131361801;
			
			// aapt resource value: 0x7f0a0001
			public const int abc_action_bar_stacked_tab_max_width = 2131361793;
			
			// aapt resource value: 0x7f0a0007
			public const int abc_action_bar_subtitle_bottom_margin = 2131361799;
			
			// aapt resource value: 0x7f0a0005
			public const int abc_action_bar_subtitle_text_size = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int abc_action_bar_subtitle_top_margin = 2131361798;
			
			// aapt resource value: 0x7f0a0004
			public const int abc_action_bar_title_text_size = 2131361796;
			
			// aapt resource value: 0x7f0a0008
			public const int abc_action_button_min_width = 2131361800;
			
			// aapt resource value: 0x7f0a0000
			public const int abc_config_prefDialogWidth = 2131361792;
			
			// aapt resource value: 0x7f0a0010
			public const int abc_dropdownitem_icon_width = 2131361808;
			
			// aapt resource value: 0x7f0a000e
			public const int abc_dropdownitem_text_padding_left = 2131361806;
			
			// aapt resource value: 0x7f0a000f
			public const int abc_dropdownitem_text_padding_right = 2131361807;
			
			// aapt resource value: 0x7f0a000b
			public const int abc_panel_menu_list_width = 2131361803;
			
			// aapt resource value: 0x7f0a000d
			public const int abc_search_view_preferred_width = 2131361805;
			
			// aapt resource value: 0x7f0a000c
			public const int abc_search_view_text_min_width = 2131361804;
			
			// aapt resource value: 0x7f0a003d
			public const int alert_dialog_icon_size = 2131361853;
			
			// aapt resource value: 0x7f0a002c
			public const int bubble_image_height = 2131361836;
			
			// aapt resource value: 0x7f0a003c
			public const int chat_bubble_width = 2131361852;
			
			// aapt resource value: 0x7f0a0029
			public const int day_header_title_size = 2131361833;
			
			// aapt resource value: 0x7f0a0011
			public const int default_circle_indicator_radius = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int default_circle_indicator_stroke_width = 2131361810;
			
			// aapt resource value: 0x7f0a0014
			public const int default_line_indicator_gap_width = 2131361812;
			
			// aapt resource value: 0x7f0a0013
			public const int default_line_indicator_line_width = 2131361811;
			
			// aapt resource value: 0x7f0a0015
			public const int default_line_indicator_stroke_width = 2131361813;
			
			// aapt resource value: 0x7f0a0016
			public const int default_title_indicator_clip_padding = 2131361814;
			
			// aapt resource value: 0x7f0a0018
			public const int default_title_indicator_footer_indicator_height = 2131361816;
			
			// aapt resource value: 0x7f0a0019
			public const int default_title_indicator_footer_indicator_underline_padding = 2131361817;
			
			// aapt resource value: 0x7f0a0017
			public const int default_title_indicator_footer_line_height = 2131361815;
			
			// aapt resource value: 0x7f0a001a
			public const int default_title_indicator_footer_padding = 2131361818;
			
			// aapt resource value: 0x7f0a001b
			public const int default_title_indicator_text_size = 2131361819;
			
			// aapt resource value: 0x7f0a001c
			public const int default_title_indicator_title_padding = 2131361820;
			
			// aapt resource value: 0x7f0a001d
			public const int default_title_indicator_top_padding = 2131361821;
			
			// aapt resource value: 0x7f0a0039
			public const int dp_in_minute = 2131361849;
			
			// aapt resource value: 0x7f0a003b
			public const int eventQuestionSpeakerThumbnail = 2131361851;
			
			// aapt resource value: 0x7f0a003a
			public const int eventQuestion_height = 2131361850;
			
			// aapt resource value: 0x7f0a0041
			public const int bravodor_logo_margin_left = 2131361857;
			
			// aapt resource value: 0x7f0a0033
			public const int favorite_location_margin = 2131361843;
			
			// aapt resource value: 0x7f0a0034
			public const int favorite_location_text_size = 2131361844;
			
			// aapt resource value: 0x7f0a0035
			public const int favorite_report_top_margin = 2131361845;
			
			// aapt resource value: 0x7f0a0036
			public const int list_separator_margins = 2131361846;
			
			// aapt resource value: 0x7f0a0031
			public const int location_header_height = 2131361841;
			
			// aapt resource value: 0x7f0a0037
			public const int menu_button_margin = 2131361847;
			
			// aapt resource value: 0x7f0a002e
			public const int menu_button_width = 2131361838;
			
			// aapt resource value: 0x7f0a003e
			public const int menu_item_vertical_margin = 2131361854;
			
			// aapt resource value: 0x7f0a002d
			public const int menu_items_list_width_in_percentage = 2131361837;
			
			// aapt resource value: 0x7f0a0030
			public const int navigation_bottom_border_height = 2131361840;
			
			// aapt resource value: 0x7f0a0020
			public const int navigation_header_height = 2131361824;
			
			// aapt resource value: 0x7f0a0032
			public const int navigation_icon_width = 2131361842;
			
			// aapt resource value: 0x7f0a003f
			public const int navigation_tab_image_width = 2131361855;
			
			// aapt resource value: 0x7f0a0040
			public const int navigation_tab_text_width = 2131361856;
			
			// aapt resource value: 0x7f0a0022
			public const int report_event_speaker_height = 2131361826;
			
			// aapt resource value: 0x7f0a002f
			public const int report_image_height = 2131361839;
			
			// aapt resource value: 0x7f0a0028
			public const int schedule_day_navigation_header_text = 2131361832;
			
			// aapt resource value: 0x7f0a0021
			public const int secion_header_height = 2131361825;
			
			// aapt resource value: 0x7f0a001f
			public const int speaker_bottom_min_height = 2131361823;
			
			// aapt resource value: 0x7f0a0038
			public const int spinner_item_text_size = 2131361848;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int abc_ab_bottom_solid_dark_holo = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int abc_ab_bottom_solid_light_holo = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int abc_ab_bottom_transparent_dark_holo = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int abc_ab_bottom_transparent_light_holo = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int abc_ab_share_pack_holo_dark = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int abc_ab_share_pack_holo_light = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int abc_ab_solid_dark_holo = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int abc_ab_solid_light_holo = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int abc_ab_stacked_solid_dark_holo = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int abc_ab_stacked_solid_light_holo = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int abc_ab_stacked_transparent_dark_holo = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int abc_ab_stacked_transparent_light_holo = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int abc_ab_transparent_dark_holo = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int abc_ab_transparent_light_holo = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int abc_cab_background_bottom_holo_dark = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int abc_cab_background_bottom_holo_light = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int abc_cab_background_top_holo_dark = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int abc_cab_background_top_holo_light = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int abc_ic_ab_back_holo_dark = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int abc_ic_ab_back_holo_light = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int abc_ic_cab_done_holo_dark = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int abc_ic_cab_done_holo_light = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int abc_ic_clear = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int abc_ic_clear_disabled = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int abc_ic_clear_holo_light = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int abc_ic_clear_normal = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int abc_ic_clear_search_api_disabled_holo_light = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int abc_ic_clear_search_api_holo_light = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int abc_ic_commit_search_api_holo_dark = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int abc_ic_commit_search_api_holo_light = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int abc_ic_go = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int abc_ic_go_search_api_holo_light = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int abc_ic_menu_moreoverflow_normal_holo_dark = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int abc_ic_menu_moreoverflow_normal_holo_light = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int abc_ic_menu_share_holo_dark = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int abc_ic_menu_share_holo_light = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int abc_ic_search = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int abc_ic_search_api_holo_light = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int abc_ic_voice_search = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int abc_ic_voice_search_api_holo_light = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int abc_item_background_holo_dark = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abc_item_background_holo_light = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abc_list_divider_holo_dark = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abc_list_divider_holo_light = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abc_list_focused_holo = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abc_list_longpressed_holo = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abc_list_pressed_holo_dark = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abc_list_pressed_holo_light = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abc_list_selector_background_transition_holo_dark = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abc_list_selector_background_transition_holo_light = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abc_list_selector_disabled_holo_dark = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abc_list_selector_disabled_holo_light = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abc_list_selector_holo_dark = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abc_list_selector_holo_light = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abc_menu_dropdown_panel_holo_dark = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abc_menu_dropdown_panel_holo_light = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abc_menu_hardkey_panel_holo_dark = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abc_menu_hardkey_panel_holo_light = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abc_search_dropdown_dark = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int abc_search_dropdown_light = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int abc_spinner_ab_default_holo_dark = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int abc_spinner_ab_default_holo_light = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int abc_spinner_ab_disabled_holo_dark = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int abc_spinner_ab_disabled_holo_light = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int abc_spinner_ab_focused_holo_dark = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int abc_spinner_ab_focused_holo_light = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int abc_spinner_ab_holo_dark = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int abc_spinner_ab_holo_light = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int abc_spinner_ab_pressed_holo_dark = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int abc_spinner_ab_pressed_holo_light = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int abc_tab_indicator_ab_holo = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int abc_tab_selected_focused_holo = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int abc_tab_selected_holo = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int abc_tab_selected_pressed_holo = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int abc_tab_unselected_pressed_holo = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int abc_textfield_search_default_holo_dark = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int abc_textfield_search_default_holo_light = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int abc_textfield_search_right_default_holo_dark = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int abc_textfield_search_right_default_holo_light = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int abc_textfield_search_right_selected_holo_dark = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int abc_textfield_search_right_selected_holo_light = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int abc_textfield_search_selected_holo_dark = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int abc_textfield_search_selected_holo_light = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int abc_textfield_searchview_holo_dark = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int abc_textfield_searchview_holo_light = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int abc_textfield_searchview_right_holo_dark = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int abc_textfield_searchview_right_holo_light = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int about_background = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int about_bottom_shadow = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int About_bottom_shadow2x = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int About_logo_mercury2x = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int About_logo_orgs2x = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int about_top_shadow = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int About_top_shadow2x = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int action_bar_shadow = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int actionbar_favorite_false = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int actionbar_favorite_true = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int aqua_bubble = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int avatar = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int back_button_image = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int bg_schedule_placeholder = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int bg_session = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int bg_sidebar = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int bg_speaker = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int bg_splashscreen = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int common_signin_btn_icon_dark = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int common_signin_btn_icon_disabled_dark = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int common_signin_btn_icon_disabled_focus_dark = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int common_signin_btn_icon_disabled_focus_light = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int common_signin_btn_icon_disabled_light = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int common_signin_btn_icon_focus_dark = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int common_signin_btn_icon_focus_light = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int common_signin_btn_icon_light = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int common_signin_btn_icon_normal_dark = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int common_signin_btn_icon_normal_light = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int common_signin_btn_icon_pressed_dark = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int common_signin_btn_icon_pressed_light = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int common_signin_btn_text_dark = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int common_signin_btn_text_disabled_dark = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int common_signin_btn_text_disabled_focus_dark = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int common_signin_btn_text_disabled_focus_light = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int common_signin_btn_text_disabled_light = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int common_signin_btn_text_focus_dark = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int common_signin_btn_text_focus_light = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int common_signin_btn_text_light = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int common_signin_btn_text_normal_dark = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int common_signin_btn_text_normal_light = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int common_signin_btn_text_pressed_dark = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int common_signin_btn_text_pressed_light = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int custom_button = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int default_selector = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int details_background = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int dialog_disclosure = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int dialog_expander_ic_minimized = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int dialog_icon = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int dialog_spinner_default_holo_dark = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int dialog_spinner_default_holo_light = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int document_progress = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int event_reporter_cell_line = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int event_star_empty = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int event_star_full = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int bravodor_logo = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int facebook_button = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int facebook_button_disabled = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int facebook_button_pressed = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int facebook_button_selector = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int favorite_item_zigzag_bottom = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int favorite_item_zigzag_top = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int favorites_bottom_zigzag = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int favorites_empty = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int favorites_event_cell_exclamation_mark = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int favorites_place_line_default = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int favorites_top_zigzag = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int go_questions_button = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int google_button = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int google_button_pressed = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int google_button_selector = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int ic_action_bar_nb = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int ic_delete = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int ic_docs_cancel = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int ic_event_duration = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int ic_event_location = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int ic_event_questions = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int ic_event_time = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int ic_event_track = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int ic_facebook = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int ic_favorites = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int ic_favorites_pressed = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int ic_files_doc = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int ic_files_others = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int ic_files_pdf = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int ic_files_ppt = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int ic_files_xls = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int ic_google = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int ic_launcher_nb = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int ic_link_arrow = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int ic_menu = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int ic_menu_drawer = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int ic_menu_icon_about = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int ic_menu_icon_about_pressed = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int ic_menu_icon_afterparty = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int ic_menu_icon_afterparty_pressed = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int ic_menu_icon_beer = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int ic_menu_icon_beer_pressed = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int ic_menu_icon_chat = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int ic_menu_icon_chat_pressed = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int ic_menu_icon_documents = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int ic_menu_icon_documents_pressed = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int ic_menu_icon_map = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int ic_menu_icon_map_pressed = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int ic_menu_icon_news = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int ic_menu_icon_news_pressed = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int ic_menu_icon_speakers = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int ic_menu_icon_speakers_pressed = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int ic_menu_icon_timetable = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int ic_menu_icon_timetable_pressed = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int ic_menu_icon_tracks = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int ic_menu_icon_tracks_pressed = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int ic_menu_selrifen_logo = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int ic_menui = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int ic_noconnection = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int ic_notify = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int ic_notify_nb = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int ic_notify_small_att = 2130837707;
			
			// aapt resource value: 0x7f0200cc
			public const int ic_notify_small_msg = 2130837708;
			
			// aapt resource value: 0x7f0200cd
			public const int ic_notify_small_nb = 2130837709;
			
			// aapt resource value: 0x7f0200ce
			public const int ic_plusone_medium_off_client = 2130837710;
			
			// aapt resource value: 0x7f0200cf
			public const int ic_plusone_small_off_client = 2130837711;
			
			// aapt resource value: 0x7f0200d0
			public const int ic_plusone_standard_off_client = 2130837712;
			
			// aapt resource value: 0x7f0200d1
			public const int ic_plusone_tall_off_client = 2130837713;
			
			// aapt resource value: 0x7f0200d2
			public const int ic_pulltorefresh_arrow = 2130837714;
			
			// aapt resource value: 0x7f0200d3
			public const int ic_schedule = 2130837715;
			
			// aapt resource value: 0x7f0200d4
			public const int ic_schedule_pressed = 2130837716;
			
			// aapt resource value: 0x7f0200d5
			public const int ic_schedule_upd = 2130837717;
			
			// aapt resource value: 0x7f0200d6
			public const int ic_session_favorite = 2130837718;
			
			// aapt resource value: 0x7f0200d7
			public const int ic_shedule_pressed = 2130837719;
			
			// aapt resource value: 0x7f0200d8
			public const int ic_speaker_company = 2130837720;
			
			// aapt resource value: 0x7f0200d9
			public const int ic_speaker_facebook = 2130837721;
			
			// aapt resource value: 0x7f0200da
			public const int ic_speaker_position = 2130837722;
			
			// aapt resource value: 0x7f0200db
			public const int ic_speaker_session = 2130837723;
			
			// aapt resource value: 0x7f0200dc
			public const int ic_speaker_twitter = 2130837724;
			
			// aapt resource value: 0x7f0200dd
			public const int ic_speaker_vk = 2130837725;
			
			// aapt resource value: 0x7f0200de
			public const int ic_star = 2130837726;
			
			// aapt resource value: 0x7f0200df
			public const int ic_star_fav = 2130837727;
			
			// aapt resource value: 0x7f0200e0
			public const int ic_up_caret = 2130837728;
			
			// aapt resource value: 0x7f0200e1
			public const int ic_vk = 2130837729;
			
			// aapt resource value: 0x7f0200e2
			public const int ic_whats_on = 2130837730;
			
			// aapt resource value: 0x7f0200e3
			public const int ic_whats_on_pressed = 2130837731;
			
			// aapt resource value: 0x7f0200e4
			public const int icon_questions = 2130837732;
			
			// aapt resource value: 0x7f0200e5
			public const int icon_rate = 2130837733;
			
			// aapt resource value: 0x7f0200e6
			public const int image_text_gradient = 2130837734;
			
			// aapt resource value: 0x7f0200e7
			public const int img_hotel1 = 2130837735;
			
			// aapt resource value: 0x7f0200e8
			public const int img_hotel2 = 2130837736;
			
			// aapt resource value: 0x7f0200e9
			public const int info_divider = 2130837737;
			
			// aapt resource value: 0x7f0200ea
			public const int left_segment2x = 2130837738;
			
			// aapt resource value: 0x7f0200eb
			public const int left_segment_pressed2x = 2130837739;
			
			// aapt resource value: 0x7f0200ec
			public const int left_segment_selected2x = 2130837740;
			
			// aapt resource value: 0x7f0200ed
			public const int location_header_border = 2130837741;
			
			// aapt resource value: 0x7f0200ee
			public const int menu_button_icon = 2130837742;
			
			// aapt resource value: 0x7f0200ef
			public const int menu_comment2x = 2130837743;
			
			// aapt resource value: 0x7f0200f0
			public const int menubutton_selector = 2130837744;
			
			// aapt resource value: 0x7f0200f1
			public const int mr_ic_audio_vol = 2130837745;
			
			// aapt resource value: 0x7f0200f2
			public const int mr_ic_media_route_connecting_holo_dark = 2130837746;
			
			// aapt resource value: 0x7f0200f3
			public const int mr_ic_media_route_connecting_holo_light = 2130837747;
			
			// aapt resource value: 0x7f0200f4
			public const int mr_ic_media_route_disabled_holo_dark = 2130837748;
			
			// aapt resource value: 0x7f0200f5
			public const int mr_ic_media_route_disabled_holo_light = 2130837749;
			
			// aapt resource value: 0x7f0200f6
			public const int mr_ic_media_route_holo_dark = 2130837750;
			
			// aapt resource value: 0x7f0200f7
			public const int mr_ic_media_route_holo_light = 2130837751;
			
			// aapt resource value: 0x7f0200f8
			public const int mr_ic_media_route_off_holo_dark = 2130837752;
			
			// aapt resource value: 0x7f0200f9
			public const int mr_ic_media_route_off_holo_light = 2130837753;
			
			// aapt resource value: 0x7f0200fa
			public const int mr_ic_media_route_on_0_holo_dark = 2130837754;
			
			// aapt resource value: 0x7f0200fb
			public const int mr_ic_media_route_on_0_holo_light = 2130837755;
			
			// aapt resource value: 0x7f0200fc
			public const int mr_ic_media_route_on_1_holo_dark = 2130837756;
			
			// aapt resource value: 0x7f0200fd
			public const int mr_ic_media_route_on_1_holo_light = 2130837757;
			
			// aapt resource value: 0x7f0200fe
			public const int mr_ic_media_route_on_2_holo_dark = 2130837758;
			
			// aapt resource value: 0x7f0200ff
			public const int mr_ic_media_route_on_2_holo_light = 2130837759;
			
			// aapt resource value: 0x7f020100
			public const int mr_ic_media_route_on_holo_dark = 2130837760;
			
			// aapt resource value: 0x7f020101
			public const int mr_ic_media_route_on_holo_light = 2130837761;
			
			// aapt resource value: 0x7f020102
			public const int news_avatar = 2130837762;
			
			// aapt resource value: 0x7f020103
			public const int orange_bubble = 2130837763;
			
			// aapt resource value: 0x7f020104
			public const int page_divider = 2130837764;
			
			// aapt resource value: 0x7f020105
			public const int pull_to_refresh_arrow = 2130837765;
			
			// aapt resource value: 0x7f020106
			public const int pull_to_refresh_header_background = 2130837766;
			
			// aapt resource value: 0x7f020107
			public const int question_background = 2130837767;
			
			// aapt resource value: 0x7f020108
			public const int questions_button_normal = 2130837768;
			
			// aapt resource value: 0x7f020109
			public const int questions_button_pressed = 2130837769;
			
			// aapt resource value: 0x7f02010a
			public const int questions_button_selector = 2130837770;
			
			// aapt resource value: 0x7f02010b
			public const int questions_button_withtext_normal = 2130837771;
			
			// aapt resource value: 0x7f02010c
			public const int questions_button_withtext_pressed = 2130837772;
			
			// aapt resource value: 0x7f02010d
			public const int questions_button_withtext_selector = 2130837773;
			
			// aapt resource value: 0x7f02010e
			public const int rate_button_background = 2130837774;
			
			// aapt resource value: 0x7f02010f
			public const int rate_button_background_rated = 2130837775;
			
			// aapt resource value: 0x7f020110
			public const int rate_button_normal = 2130837776;
			
			// aapt resource value: 0x7f020111
			public const int rate_button_pressed = 2130837777;
			
			// aapt resource value: 0x7f020112
			public const int rate_button_rated_normal = 2130837778;
			
			// aapt resource value: 0x7f020113
			public const int rate_button_rated_pressed = 2130837779;
			
			// aapt resource value: 0x7f020114
			public const int rate_button_rated_selector = 2130837780;
			
			// aapt resource value: 0x7f020115
			public const int rate_button_selector = 2130837781;
			
			// aapt resource value: 0x7f020116
			public const int report_cell_favorite_border = 2130837782;
			
			// aapt resource value: 0x7f020117
			public const int report_icon_duration = 2130837783;
			
			// aapt resource value: 0x7f020118
			public const int report_icon_location = 2130837784;
			
			// aapt resource value: 0x7f020119
			public const int report_icon_time = 2130837785;
			
			// aapt resource value: 0x7f02011a
			public const int report_icon_track = 2130837786;
			
			// aapt resource value: 0x7f02011b
			public const int report_image_gradient = 2130837787;
			
			// aapt resource value: 0x7f02011c
			public const int right_segment2x = 2130837788;
			
			// aapt resource value: 0x7f02011d
			public const int right_segment_pressed2x = 2130837789;
			
			// aapt resource value: 0x7f02011e
			public const int right_segment_selected2x = 2130837790;
			
			// aapt resource value: 0x7f02011f
			public const int rounded_corners = 2130837791;
			
			// aapt resource value: 0x7f020120
			public const int schedule_global_bubble = 2130837792;
			
			// aapt resource value: 0x7f020121
			public const int secr_logoi = 2130837793;
			
			// aapt resource value: 0x7f020122
			public const int showQuestionBtn = 2130837794;
			
			// aapt resource value: 0x7f020123
			public const int sidebar_link_arrow = 2130837795;
			
			// aapt resource value: 0x7f020124
			public const int sidebar_selected_dot2x = 2130837796;
			
			// aapt resource value: 0x7f020125
			public const int signup_input = 2130837797;
			
			// aapt resource value: 0x7f020126
			public const int slide_panel_icon2x = 2130837798;
			
			// aapt resource value: 0x7f020127
			public const int slide_panel_icon_pressed2x = 2130837799;
			
			// aapt resource value: 0x7f020128
			public const int speaker_eventitem_border = 2130837800;
			
			// aapt resource value: 0x7f020129
			public const int spinner_dropdown_icon = 2130837801;
			
			// aapt resource value: 0x7f02012a
			public const int spinner_dropdown_icon_pressed = 2130837802;
			
			// aapt resource value: 0x7f02012b
			public const int spinner_selector = 2130837803;
			
			// aapt resource value: 0x7f02012c
			public const int splash_button = 2130837804;
			
			// aapt resource value: 0x7f02012d
			public const int splash_button_selector = 2130837805;
			
			// aapt resource value: 0x7f02012e
			public const int transparent_selector = 2130837806;
			
			// aapt resource value: 0x7f02012f
			public const int userpic_frame = 2130837807;
			
			// aapt resource value: 0x7f020130
			public const int userpic_frame_big = 2130837808;
			
			// aapt resource value: 0x7f020131
			public const int vk_button = 2130837809;
			
			// aapt resource value: 0x7f020132
			public const int vk_button_pressed = 2130837810;
			
			// aapt resource value: 0x7f020133
			public const int vk_button_selector = 2130837811;
			
			// aapt resource value: 0x7f020134
			public const int vpi__tab_indicator = 2130837812;
			
			// aapt resource value: 0x7f020135
			public const int vpi__tab_selected_focused_holo = 2130837813;
			
			// aapt resource value: 0x7f020136
			public const int vpi__tab_selected_holo = 2130837814;
			
			// aapt resource value: 0x7f020137
			public const int vpi__tab_selected_pressed_holo = 2130837815;
			
			// aapt resource value: 0x7f020138
			public const int vpi__tab_unselected_focused_holo = 2130837816;
			
			// aapt resource value: 0x7f020139
			public const int vpi__tab_unselected_holo = 2130837817;
			
			// aapt resource value: 0x7f02013a
			public const int vpi__tab_unselected_pressed_holo = 2130837818;
			
			// aapt resource value: 0x7f02013b
			public const int whats_going_empty = 2130837819;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Id {
			
			// aapt resource value: 0x7f070026
			public const int MvxBindingTagUnique = 2131165222;
			
			// aapt resource value: 0x7f0700c9
			public const int about_layout = 2131165385;
			
			// aapt resource value: 0x7f070029
			public const int action_bar = 2131165225;
			
			// aapt resource value: 0x7f070015
			public const int action_bar_activity_content = 2131165205;
			
			// aapt resource value: 0x7f070028
			public const int action_bar_container = 2131165224;
			
			// aapt resource value: 0x7f07002c
			public const int action_bar_overlay_layout = 2131165228;
			
			// aapt resource value: 0x7f070027
			public const int action_bar_root = 2131165223;
			
			// aapt resource value: 0x7f070030
			public const int action_bar_subtitle = 2131165232;
			
			// aapt resource value: 0x7f07002f
			public const int action_bar_title = 2131165231;
			
			// aapt resource value: 0x7f07002a
			public const int action_context_bar = 2131165226;
			
			// aapt resource value: 0x7f070016
			public const int action_menu_divider = 2131165206;
			
			// aapt resource value: 0x7f070017
			public const int action_menu_presenter = 2131165207;
			
			// aapt resource value: 0x7f070031
			public const int action_mode_close_button = 2131165233;
			
			// aapt resource value: 0x7f070032
			public const int activity_chooser_view_content = 2131165234;
			
			// aapt resource value: 0x7f070071
			public const int afterparty_image = 2131165297;
			
			// aapt resource value: 0x7f07000b
			public const int always = 2131165195;
			
			// aapt resource value: 0x7f070065
			public const int asker = 2131165285;
			
			// aapt resource value: 0x7f0700b4
			public const int background = 2131165364;
			
			// aapt resource value: 0x7f070068
			public const int begin_mark = 2131165288;
			
			// aapt resource value: 0x7f070011
			public const int beginning = 2131165201;
			
			// aapt resource value: 0x7f0700a6
			public const int body = 2131165350;
			
			// aapt resource value: 0x7f07001f
			public const int bottom = 2131165215;
			
			// aapt resource value: 0x7f0700c6
			public const int bottomtBorder = 2131165382;
			
			// aapt resource value: 0x7f070062
			public const int btnCancel = 2131165282;
			
			// aapt resource value: 0x7f0700a1
			public const int btnFacebookSignup = 2131165345;
			
			// aapt resource value: 0x7f07009e
			public const int btnQuestions = 2131165342;
			
			// aapt resource value: 0x7f07009c
			public const int btnRate = 2131165340;
			
			// aapt resource value: 0x7f070066
			public const int btnRemove = 2131165286;
			
			// aapt resource value: 0x7f07008c
			public const int btnSend = 2131165324;
			
			// aapt resource value: 0x7f070090
			public const int btnSendQuestion = 2131165328;
			
			// aapt resource value: 0x7f070063
			public const int cancelProgress = 2131165283;
			
			// aapt resource value: 0x7f070038
			public const int checkbox = 2131165240;
			
			// aapt resource value: 0x7f070093
			public const int closeButton = 2131165331;
			
			// aapt resource value: 0x7f07000d
			public const int collapseActionView = 2131165197;
			
			// aapt resource value: 0x7f0700c1
			public const int color = 2131165377;
			
			// aapt resource value: 0x7f0700bc
			public const int company = 2131165372;
			
			// aapt resource value: 0x7f070088
			public const int container = 2131165320;
			
			// aapt resource value: 0x7f07007e
			public const int content = 2131165310;
			
			// aapt resource value: 0x7f070048
			public const int contentWithBackground = 2131165256;
			
			// aapt resource value: 0x7f070075
			public const int continue_textView = 2131165301;
			
			// aapt resource value: 0x7f07006a
			public const int dash = 2131165290;
			
			// aapt resource value: 0x7f0700bf
			public const int day_header_title = 2131165375;
			
			// aapt resource value: 0x7f0700c0
			public const int day_title = 2131165376;
			
			// aapt resource value: 0x7f070034
			public const int default_activity_button = 2131165236;
			
			// aapt resource value: 0x7f070064
			public const int devider = 2131165284;
			
			// aapt resource value: 0x7f07000e
			public const int dialog = 2131165198;
			
			// aapt resource value: 0x7f07004d
			public const int dialog_BoolField = 2131165261;
			
			// aapt resource value: 0x7f07004e
			public const int dialog_Button = 2131165262;
			
			// aapt resource value: 0x7f070053
			public const int dialog_DisclosureField = 2131165267;
			
			// aapt resource value: 0x7f070052
			public const int dialog_HtmlField = 2131165266;
			
			// aapt resource value: 0x7f070050
			public const int dialog_ImageLeft = 2131165264;
			
			// aapt resource value: 0x7f07004b
			public const int dialog_ImageRight = 2131165259;
			
			// aapt resource value: 0x7f070049
			public const int dialog_LabelField = 2131165257;
			
			// aapt resource value: 0x7f07004c
			public const int dialog_LabelPercentageField = 2131165260;
			
			// aapt resource value: 0x7f07004a
			public const int dialog_LabelSubtextField = 2131165258;
			
			// aapt resource value: 0x7f070054
			public const int dialog_Panel = 2131165268;
			
			// aapt resource value: 0x7f07005b
			public const int dialog_RadioButtonList = 2131165275;
			
			// aapt resource value: 0x7f070051
			public const int dialog_SliderField = 2131165265;
			
			// aapt resource value: 0x7f07005c
			public const int dialog_Spinner = 2131165276;
			
			// aapt resource value: 0x7f07004f
			public const int dialog_ValueField = 2131165263;
			
			// aapt resource value: 0x7f070008
			public const int disableHome = 2131165192;
			
			// aapt resource value: 0x7f07005f
			public const int docName = 2131165279;
			
			// aapt resource value: 0x7f07005e
			public const int documentIcon = 2131165278;
			
			// aapt resource value: 0x7f07000f
			public const int dropdown = 2131165199;
			
			// aapt resource value: 0x7f07009f
			public const int editName = 2131165343;
			
			// aapt resource value: 0x7f07008f
			public const int editQuestion = 2131165327;
			
			// aapt resource value: 0x7f07003b
			public const int edit_query = 2131165243;
			
			// aapt resource value: 0x7f070013
			public const int end = 2131165203;
			
			// aapt resource value: 0x7f07006c
			public const int end_mark = 2131165292;
			
			// aapt resource value: 0x7f07006b
			public const int end_time = 2131165291;
			
			// aapt resource value: 0x7f070033
			public const int expand_activities_button = 2131165235;
			
			// aapt resource value: 0x7f070037
			public const int expanded_menu = 2131165239;
			
			// aapt resource value: 0x7f070070
			public const int favorite_list_section_title = 2131165296;
			
			// aapt resource value: 0x7f070092
			public const int favorites_list = 2131165330;
			
			// aapt resource value: 0x7f070060
			public const int fileSize = 2131165280;
			
			// aapt resource value: 0x7f070091
			public const int focusChangeHack = 2131165329;
			
			// aapt resource value: 0x7f07008d
			public const int fragment_content = 2131165325;
			
			// aapt resource value: 0x7f0700bb
			public const int fullName = 2131165371;
			
			// aapt resource value: 0x7f0700c5
			public const int highlight = 2131165381;
			
			// aapt resource value: 0x7f070014
			public const int home = 2131165204;
			
			// aapt resource value: 0x7f070005
			public const int homeAsUp = 2131165189;
			
			// aapt resource value: 0x7f0700c7
			public const int html_content = 2131165383;
			
			// aapt resource value: 0x7f07001c
			public const int hybrid = 2131165212;
			
			// aapt resource value: 0x7f07005d
			public const int iFormFieldValue = 2131165277;
			
			// aapt resource value: 0x7f070036
			public const int icon = 2131165238;
			
			// aapt resource value: 0x7f07000a
			public const int ifRoom = 2131165194;
			
			// aapt resource value: 0x7f070025
			public const int image = 2131165221;
			
			// aapt resource value: 0x7f0700a7
			public const int imagePlaceHolder = 2131165351;
			
			// aapt resource value: 0x7f0700a3
			public const int imageViewSpeaker = 2131165347;
			
			// aapt resource value: 0x7f070095
			public const int indicator = 2131165333;
			
			// aapt resource value: 0x7f07008e
			public const int input_question_area = 2131165326;
			
			// aapt resource value: 0x7f07008a
			public const int input_text_area = 2131165322;
			
			// aapt resource value: 0x7f07007a
			public const int layout = 2131165306;
			
			// aapt resource value: 0x7f0700c3
			public const int leftBorder = 2131165379;
			
			// aapt resource value: 0x7f070001
			public const int listMode = 2131165185;
			
			// aapt resource value: 0x7f070035
			public const int list_item = 2131165237;
			
			// aapt resource value: 0x7f07006f
			public const int location = 2131165295;
			
			// aapt resource value: 0x7f070097
			public const int locations_content = 2131165335;
			
			// aapt resource value: 0x7f0700c8
			public const int map = 2131165384;
			
			// aapt resource value: 0x7f070085
			public const int media_route_control_frame = 2131165317;
			
			// aapt resource value: 0x7f070086
			public const int media_route_disconnect_button = 2131165318;
			
			// aapt resource value: 0x7f070082
			public const int media_route_list = 2131165314;
			
			// aapt resource value: 0x7f070083
			public const int media_route_volume_layout = 2131165315;
			
			// aapt resource value: 0x7f070084
			public const int media_route_volume_slider = 2131165316;
			
			// aapt resource value: 0x7f070078
			public const int menuRoot = 2131165304;
			
			// aapt resource value: 0x7f070079
			public const int menu_background = 2131165305;
			
			// aapt resource value: 0x7f07007d
			public const int menu_comment_message = 2131165309;
			
			// aapt resource value: 0x7f070080
			public const int menu_icon = 2131165312;
			
			// aapt resource value: 0x7f07007c
			public const int menu_items_list = 2131165308;
			
			// aapt resource value: 0x7f07007b
			public const int menu_logo = 2131165307;
			
			// aapt resource value: 0x7f070081
			public const int menu_title = 2131165313;
			
			// aapt resource value: 0x7f070047
			public const int message = 2131165255;
			
			// aapt resource value: 0x7f07008b
			public const int messageEdit = 2131165323;
			
			// aapt resource value: 0x7f070089
			public const int messagesContainer = 2131165321;
			
			// aapt resource value: 0x7f070012
			public const int middle = 2131165202;
			
			// aapt resource value: 0x7f0700be
			public const int name = 2131165374;
			
			// aapt resource value: 0x7f070087
			public const int navigation_header = 2131165319;
			
			// aapt resource value: 0x7f070009
			public const int never = 2131165193;
			
			// aapt resource value: 0x7f070010
			public const int none = 2131165200;
			
			// aapt resource value: 0x7f070000
			public const int normal = 2131165184;
			
			// aapt resource value: 0x7f070094
			public const int pager = 2131165332;
			
			// aapt resource value: 0x7f070061
			public const int progress = 2131165281;
			
			// aapt resource value: 0x7f0700ac
			public const int progressBar1 = 2131165356;
			
			// aapt resource value: 0x7f070018
			public const int progress_circular = 2131165208;
			
			// aapt resource value: 0x7f070019
			public const int progress_horizontal = 2131165209;
			
			// aapt resource value: 0x7f0700af
			public const int pull_to_refresh_image = 2131165359;
			
			// aapt resource value: 0x7f0700b2
			public const int pull_to_refresh_layout = 2131165362;
			
			// aapt resource value: 0x7f0700ae
			public const int pull_to_refresh_progress = 2131165358;
			
			// aapt resource value: 0x7f0700b1
			public const int pull_to_refresh_text = 2131165361;
			
			// aapt resource value: 0x7f0700b0
			public const int pull_to_refresh_updated_at = 2131165360;
			
			// aapt resource value: 0x7f07009d
			public const int questionsContainer = 2131165341;
			
			// aapt resource value: 0x7f07003a
			public const int radio = 2131165242;
			
			// aapt resource value: 0x7f07009b
			public const int rateContainer = 2131165339;
			
			// aapt resource value: 0x7f070056
			public const int rate_button_1 = 2131165270;
			
			// aapt resource value: 0x7f070057
			public const int rate_button_2 = 2131165271;
			
			// aapt resource value: 0x7f070058
			public const int rate_button_3 = 2131165272;
			
			// aapt resource value: 0x7f070059
			public const int rate_button_4 = 2131165273;
			
			// aapt resource value: 0x7f07005a
			public const int rate_button_5 = 2131165274;
			
			// aapt resource value: 0x7f070055
			public const int rate_buttons_container = 2131165269;
			
			// aapt resource value: 0x7f0700b3
			public const int refresh_lower_button = 2131165363;
			
			// aapt resource value: 0x7f0700ad
			public const int refresh_upper_button = 2131165357;
			
			// aapt resource value: 0x7f07009a
			public const int reportImage = 2131165338;
			
			// aapt resource value: 0x7f0700a9
			public const int reportInfoLayout = 2131165353;
			
			// aapt resource value: 0x7f0700b9
			public const int report_item = 2131165369;
			
			// aapt resource value: 0x7f0700cd
			public const int reports_count = 2131165389;
			
			// aapt resource value: 0x7f07006d
			public const int reprtTitle = 2131165293;
			
			// aapt resource value: 0x7f0700c4
			public const int rightBorder = 2131165380;
			
			// aapt resource value: 0x7f07001a
			public const int satellite = 2131165210;
			
			// aapt resource value: 0x7f070099
			public const int schedule_content = 2131165337;
			
			// aapt resource value: 0x7f070096
			public const int schedule_horizontal_view = 2131165334;
			
			// aapt resource value: 0x7f0700b5
			public const int schedule_report_time = 2131165365;
			
			// aapt resource value: 0x7f070098
			public const int schedule_scroll_view = 2131165336;
			
			// aapt resource value: 0x7f0700b6
			public const int schedule_speaker_list = 2131165366;
			
			// aapt resource value: 0x7f07003d
			public const int search_badge = 2131165245;
			
			// aapt resource value: 0x7f07003c
			public const int search_bar = 2131165244;
			
			// aapt resource value: 0x7f07003e
			public const int search_button = 2131165246;
			
			// aapt resource value: 0x7f070043
			public const int search_close_btn = 2131165251;
			
			// aapt resource value: 0x7f07003f
			public const int search_edit_frame = 2131165247;
			
			// aapt resource value: 0x7f070045
			public const int search_go_btn = 2131165253;
			
			// aapt resource value: 0x7f070040
			public const int search_mag_icon = 2131165248;
			
			// aapt resource value: 0x7f070041
			public const int search_plate = 2131165249;
			
			// aapt resource value: 0x7f070042
			public const int search_src_text = 2131165250;
			
			// aapt resource value: 0x7f070046
			public const int search_voice_btn = 2131165254;
			
			// aapt resource value: 0x7f0700cc
			public const int section_color = 2131165388;
			
			// aapt resource value: 0x7f0700ca
			public const int segment_content = 2131165386;
			
			// aapt resource value: 0x7f070022
			public const int segmented = 2131165218;
			
			// aapt resource value: 0x7f070039
			public const int shortcut = 2131165241;
			
			// aapt resource value: 0x7f070007
			public const int showCustom = 2131165191;
			
			// aapt resource value: 0x7f070004
			public const int showHome = 2131165188;
			
			// aapt resource value: 0x7f070006
			public const int showTitle = 2131165190;
			
			// aapt resource value: 0x7f07007f
			public const int sidebar_selected_dot = 2131165311;
			
			// aapt resource value: 0x7f0700a0
			public const int signUp = 2131165344;
			
			// aapt resource value: 0x7f070074
			public const int slider_descriprion = 2131165300;
			
			// aapt resource value: 0x7f070073
			public const int slider_scroll = 2131165299;
			
			// aapt resource value: 0x7f070072
			public const int slider_text_gradient = 2131165298;
			
			// aapt resource value: 0x7f0700bd
			public const int speakerImage = 2131165373;
			
			// aapt resource value: 0x7f0700a2
			public const int speaker_content_scroll_view = 2131165346;
			
			// aapt resource value: 0x7f0700a4
			public const int speaker_description = 2131165348;
			
			// aapt resource value: 0x7f0700ba
			public const int speaker_image = 2131165370;
			
			// aapt resource value: 0x7f0700cb
			public const int speaker_item_devider = 2131165387;
			
			// aapt resource value: 0x7f0700a5
			public const int speaker_list_view = 2131165349;
			
			// aapt resource value: 0x7f07006e
			public const int speakers = 2131165294;
			
			// aapt resource value: 0x7f070077
			public const int splashImageView = 2131165303;
			
			// aapt resource value: 0x7f070076
			public const int splash_screen = 2131165302;
			
			// aapt resource value: 0x7f07002b
			public const int split_action_bar = 2131165227;
			
			// aapt resource value: 0x7f0700b8
			public const int star = 2131165368;
			
			// aapt resource value: 0x7f0700b7
			public const int star_area = 2131165367;
			
			// aapt resource value: 0x7f070069
			public const int start_time = 2131165289;
			
			// aapt resource value: 0x7f070044
			public const int submit_area = 2131165252;
			
			// aapt resource value: 0x7f070002
			public const int tabMode = 2131165186;
			
			// aapt resource value: 0x7f070023
			public const int tabbed = 2131165219;
			
			// aapt resource value: 0x7f07001b
			public const int terrain = 2131165211;
			
			// aapt resource value: 0x7f070024
			public const int text = 2131165220;
			
			// aapt resource value: 0x7f070067
			public const int text_block = 2131165287;
			
			// aapt resource value: 0x7f070021
			public const int title = 2131165217;
			
			// aapt resource value: 0x7f070020
			public const int top = 2131165216;
			
			// aapt resource value: 0x7f0700c2
			public const int topBorder = 2131165378;
			
			// aapt resource value: 0x7f07002d
			public const int top_action_bar = 2131165229;
			
			// aapt resource value: 0x7f0700a8
			public const int trackTitle = 2131165352;
			
			// aapt resource value: 0x7f0700aa
			public const int track_list_view = 2131165354;
			
			// aapt resource value: 0x7f07001d
			public const int triangle = 2131165213;
			
			// aapt resource value: 0x7f07001e
			public const int underline = 2131165214;
			
			// aapt resource value: 0x7f07002e
			public const int up = 2131165230;
			
			// aapt resource value: 0x7f070003
			public const int useLogo = 2131165187;
			
			// aapt resource value: 0x7f0700ab
			public const int whats_on_list = 2131165355;
			
			// aapt resource value: 0x7f07000c
			public const int withText = 2131165196;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Integer {
			
			// aapt resource value: 0x7f0b0000
			public const int abc_max_action_buttons = 2131427328;
			
			// aapt resource value: 0x7f0b000a
			public const int alertDialogAnimationDurationMillis = 2131427338;
			
			// aapt resource value: 0x7f0b0002
			public const int default_circle_indicator_orientation = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int default_title_indicator_footer_indicator_style = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int default_title_indicator_line_position = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int default_underline_indicator_fade_delay = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int default_underline_indicator_fade_length = 2131427334;
			
			// aapt resource value: 0x7f0b0008
			public const int favoriteItemMaxLines = 2131427336;
			
			// aapt resource value: 0x7f0b0001
			public const int google_play_services_version = 2131427329;
			
			// aapt resource value: 0x7f0b0009
			public const int reportPageTitleMaxLines = 2131427337;
			
			// aapt resource value: 0x7f0b0007
			public const int trackItemMaxLines = 2131427335;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int abc_action_bar_decor = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int abc_action_bar_decor_include = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int abc_action_bar_decor_overlay = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int abc_action_bar_home = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int abc_action_bar_tab = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int abc_action_bar_tabbar = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int abc_action_bar_title_item = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int abc_action_bar_view_list_nav_layout = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int abc_action_menu_item_layout = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int abc_action_menu_layout = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int abc_action_mode_bar = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int abc_action_mode_close_item = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int abc_activity_chooser_view = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int abc_activity_chooser_view_include = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int abc_activity_chooser_view_list_item = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int abc_expanded_menu_layout = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int abc_list_menu_item_checkbox = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int abc_list_menu_item_icon = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int abc_list_menu_item_layout = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int abc_list_menu_item_radio = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int abc_popup_menu_item_layout = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int abc_search_dropdown_item_icons_2line = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int abc_search_view = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int alert_dialog = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int chat_message = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int dialog_achievements = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int dialog_boolfieldleft = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int dialog_boolfieldright = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int dialog_boolfieldsubleft = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int dialog_boolfieldsubright = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int dialog_button = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int dialog_datefield = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int dialog_fieldsetlabel = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int dialog_floatimage = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int dialog_html = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int dialog_labeldisclosure = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int dialog_labelfieldbelow = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int dialog_labelfieldright = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int dialog_multiline_labelfieldbelow = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int dialog_onofffieldright = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int dialog_panel = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int dialog_rate = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int dialog_root = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int dialog_selectlist = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int dialog_selectlistfield = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int dialog_textarea = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int dialog_textfieldbelow = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int dialog_textfieldright = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int document_item = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int empty_item = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int eventitem = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int eventquestionlist_item = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int favorite_item = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int favorite_list_section_title = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int filler_item = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int imagelist_item = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int item_spinner_dropdown = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int location_header = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int location_separator = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int Main = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int MainMenu = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int menuItem = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int mr_media_route_chooser_dialog = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int mr_media_route_controller_dialog = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int mr_media_route_list_item = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int Page_chat = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int Page_documentList = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int Page_eventQuestions = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int Page_favorites = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int Page_firstStartUp = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int Page_images = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int Page_new_timetable = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int Page_report = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int Page_signUp = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int Page_speaker = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int Page_speakerList = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int Page_track = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int Page_trackList = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int Page_tweetList = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int Page_whatsOn = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int progress_page = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int pull_down_pull_to_refresh_list = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int pull_to_refresh_list = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int pull_to_refresh_tweet_list = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int pull_up_pull_to_refresh_list = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int report_commonEvent = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int report_event = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int report_event_speaker_item = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int report_event_speaker_item_full = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int report_speakeritem = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public const int report_trackEvent = 2130903130;
			
			// aapt resource value: 0x7f03005b
			public const int report_trackEvent_speaker_item = 2130903131;
			
			// aapt resource value: 0x7f03005c
			public const int report_trackEvent_speaker_item_full = 2130903132;
			
			// aapt resource value: 0x7f03005d
			public const int schedule_day = 2130903133;
			
			// aapt resource value: 0x7f03005e
			public const int schedule_day_navigation_header = 2130903134;
			
			// aapt resource value: 0x7f03005f
			public const int schedule_track_item = 2130903135;
			
			// aapt resource value: 0x7f030060
			public const int section_header = 2130903136;
			
			// aapt resource value: 0x7f030061
			public const int Segment_about = 2130903137;
			
			// aapt resource value: 0x7f030062
			public const int segment_image = 2130903138;
			
			// aapt resource value: 0x7f030063
			public const int Segment_map = 2130903139;
			
			// aapt resource value: 0x7f030064
			public const int segmented_item = 2130903140;
			
			// aapt resource value: 0x7f030065
			public const int segmented_navigation_header = 2130903141;
			
			// aapt resource value: 0x7f030066
			public const int speaker_link = 2130903142;
			
			// aapt resource value: 0x7f030067
			public const int speakerlist_item = 2130903143;
			
			// aapt resource value: 0x7f030068
			public const int support_simple_spinner_dropdown_item = 2130903144;
			
			// aapt resource value: 0x7f030069
			public const int tracklist_item = 2130903145;
			
			// aapt resource value: 0x7f03006a
			public const int tweet_item = 2130903146;
			
			// aapt resource value: 0x7f03006b
			public const int whats_on_common_event_item = 2130903147;
			
			// aapt resource value: 0x7f03006c
			public const int whats_on_item = 2130903148;
			
			// aapt resource value: 0x7f03006d
			public const int whats_on_list_section_title = 2130903149;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class String {
			
			// aapt resource value: 0x7f05002f
			public const int ApplicationName = 2131034159;
			
			// aapt resource value: 0x7f05003f
			public const int Chat_btnSend = 2131034175;
			
			// aapt resource value: 0x7f05003e
			public const int Chat_inputHint = 2131034174;
			
			// aapt resource value: 0x7f050040
			public const int Chat_messagePlaceholder = 2131034176;
			
			// aapt resource value: 0x7f05002e
			public const int Hello = 2131034158;
			
			// aapt resource value: 0x7f050039
			public const int Page_questions_login_placeholder = 2131034169;
			
			// aapt resource value: 0x7f05003a
			public const int Page_questions_username_hint = 2131034170;
			
			// aapt resource value: 0x7f050038
			public const int Page_speaker_sessions = 2131034168;
			
			// aapt resource value: 0x7f050007
			public const int abc_action_bar_home_description = 2131034119;
			
			// aapt resource value: 0x7f050008
			public const int abc_action_bar_up_description = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int abc_action_menu_overflow_description = 2131034121;
			
			// aapt resource value: 0x7f050006
			public const int abc_action_mode_done = 2131034118;
			
			// aapt resource value: 0x7f050010
			public const int abc_activity_chooser_view_see_all = 2131034128;
			
			// aapt resource value: 0x7f05000f
			public const int abc_activitychooserview_choose_application = 2131034127;
			
			// aapt resource value: 0x7f05000c
			public const int abc_searchview_description_clear = 2131034124;
			
			// aapt resource value: 0x7f05000b
			public const int abc_searchview_description_query = 2131034123;
			
			// aapt resource value: 0x7f05000a
			public const int abc_searchview_description_search = 2131034122;
			
			// aapt resource value: 0x7f05000d
			public const int abc_searchview_description_submit = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public const int abc_searchview_description_voice = 2131034126;
			
			// aapt resource value: 0x7f050012
			public const int abc_shareactionprovider_share_with = 2131034130;
			
			// aapt resource value: 0x7f050011
			public const int abc_shareactionprovider_share_with_application = 2131034129;
			
			// aapt resource value: 0x7f050037
			public const int about_application_description = 2131034167;
			
			// aapt resource value: 0x7f050036
			public const int about_application_title = 2131034166;
			
			// aapt resource value: 0x7f050033
			public const int about_message = 2131034163;
			
			// aapt resource value: 0x7f050035
			public const int about_organizer_title = 2131034165;
			
			// aapt resource value: 0x7f050034
			public const int about_place_title = 2131034164;
			
			// aapt resource value: 0x7f050030
			public const int appname = 2131034160;
			
			// aapt resource value: 0x7f050031
			public const int apptitle = 2131034161;
			
			// aapt resource value: 0x7f050028
			public const int auth_client_needs_enabling_title = 2131034152;
			
			// aapt resource value: 0x7f050029
			public const int auth_client_needs_installation_title = 2131034153;
			
			// aapt resource value: 0x7f05002a
			public const int auth_client_needs_update_title = 2131034154;
			
			// aapt resource value: 0x7f05002b
			public const int auth_client_play_services_err_notification_msg = 2131034155;
			
			// aapt resource value: 0x7f05002c
			public const int auth_client_requested_by_msg = 2131034156;
			
			// aapt resource value: 0x7f050027
			public const int auth_client_using_bad_version_title = 2131034151;
			
			// aapt resource value: 0x7f05003b
			public const int btnQuestions = 2131034171;
			
			// aapt resource value: 0x7f050041
			public const int btnSend = 2131034177;
			
			// aapt resource value: 0x7f05003c
			public const int btnSignup = 2131034172;
			
			// aapt resource value: 0x7f050019
			public const int common_google_play_services_enable_button = 2131034137;
			
			// aapt resource value: 0x7f050018
			public const int common_google_play_services_enable_text = 2131034136;
			
			// aapt resource value: 0x7f050017
			public const int common_google_play_services_enable_title = 2131034135;
			
			// aapt resource value: 0x7f050016
			public const int common_google_play_services_install_button = 2131034134;
			
			// aapt resource value: 0x7f050014
			public const int common_google_play_services_install_text_phone = 2131034132;
			
			// aapt resource value: 0x7f050015
			public const int common_google_play_services_install_text_tablet = 2131034133;
			
			// aapt resource value: 0x7f050013
			public const int common_google_play_services_install_title = 2131034131;
			
			// aapt resource value: 0x7f05001f
			public const int common_google_play_services_invalid_account_text = 2131034143;
			
			// aapt resource value: 0x7f05001e
			public const int common_google_play_services_invalid_account_title = 2131034142;
			
			// aapt resource value: 0x7f05001d
			public const int common_google_play_services_network_error_text = 2131034141;
			
			// aapt resource value: 0x7f05001c
			public const int common_google_play_services_network_error_title = 2131034140;
			
			// aapt resource value: 0x7f050020
			public const int common_google_play_services_unknown_issue = 2131034144;
			
			// aapt resource value: 0x7f050023
			public const int common_google_play_services_unsupported_date_text = 2131034147;
			
			// aapt resource value: 0x7f050022
			public const int common_google_play_services_unsupported_text = 2131034146;
			
			// aapt resource value: 0x7f050021
			public const int common_google_play_services_unsupported_title = 2131034145;
			
			// aapt resource value: 0x7f050024
			public const int common_google_play_services_update_button = 2131034148;
			
			// aapt resource value: 0x7f05001b
			public const int common_google_play_services_update_text = 2131034139;
			
			// aapt resource value: 0x7f05001a
			public const int common_google_play_services_update_title = 2131034138;
			
			// aapt resource value: 0x7f050025
			public const int common_signin_button_text = 2131034149;
			
			// aapt resource value: 0x7f050026
			public const int common_signin_button_text_long = 2131034150;
			
			// aapt resource value: 0x7f050042
			public const int global_or = 2131034178;
			
			// aapt resource value: 0x7f05002d
			public const int library_name = 2131034157;
			
			// aapt resource value: 0x7f050032
			public const int menu_comment_message = 2131034162;
			
			// aapt resource value: 0x7f050002
			public const int mr_media_route_button_content_description = 2131034114;
			
			// aapt resource value: 0x7f050004
			public const int mr_media_route_chooser_searching = 2131034116;
			
			// aapt resource value: 0x7f050003
			public const int mr_media_route_chooser_title = 2131034115;
			
			// aapt resource value: 0x7f050005
			public const int mr_media_route_controller_disconnect = 2131034117;
			
			// aapt resource value: 0x7f050000
			public const int mr_system_route_name = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int mr_user_route_category_name = 2131034113;
			
			// aapt resource value: 0x7f05003d
			public const int questionInputPlaceholder = 2131034173;
			
			// aapt resource value: 0x7f050044
			public const int signup_social_buttons = 2131034180;
			
			// aapt resource value: 0x7f050043
			public const int splash_description = 2131034179;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Style {
			
			// aapt resource value: 0x7f0600a2
			public const int AlertDialogAnimation = 2131099810;
			
			// aapt resource value: 0x7f06008c
			public const int CustomTheme = 2131099788;
			
			// aapt resource value: 0x7f06008d
			public const int MyListView = 2131099789;
			
			// aapt resource value: 0x7f0600a3
			public const int RateButton = 2131099811;
			
			// aapt resource value: 0x7f0600a4
			public const int RateDialog = 2131099812;
			
			// aapt resource value: 0x7f0600aa
			public const int ReportActionButton = 2131099818;
			
			// aapt resource value: 0x7f0600a5
			public const int ReportButton = 2131099813;
			
			// aapt resource value: 0x7f0600a6
			public const int ReportInfoRow = 2131099814;
			
			// aapt resource value: 0x7f0600a7
			public const int ReportInfoRowImage = 2131099815;
			
			// aapt resource value: 0x7f0600a8
			public const int ReportInfoRowText = 2131099816;
			
			// aapt resource value: 0x7f0600a9
			public const int ReportTitle = 2131099817;
			
			// aapt resource value: 0x7f0600ac
			public const int SignupButton = 2131099820;
			
			// aapt resource value: 0x7f060067
			public const int TextAppearance_AppCompat_Base_CompactMenu_Dialog = 2131099751;
			
			// aapt resource value: 0x7f060071
			public const int TextAppearance_AppCompat_Base_SearchResult = 2131099761;
			
			// aapt resource value: 0x7f060073
			public const int TextAppearance_AppCompat_Base_SearchResult_Subtitle = 2131099763;
			
			// aapt resource value: 0x7f060072
			public const int TextAppearance_AppCompat_Base_SearchResult_Title = 2131099762;
			
			// aapt resource value: 0x7f06006d
			public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Large = 2131099757;
			
			// aapt resource value: 0x7f06006e
			public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Small = 2131099758;
			
			// aapt resource value: 0x7f060074
			public const int TextAppearance_AppCompat_Light_Base_SearchResult = 2131099764;
			
			// aapt resource value: 0x7f060076
			public const int TextAppearance_AppCompat_Light_Base_SearchResult_Subtitle = 2131099766;
			
			// aapt resource value: 0x7f060075
			public const int TextAppearance_AppCompat_Light_Base_SearchResult_Title = 2131099765;
			
			// aapt resource value: 0x7f06006f
			public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Large = 2131099759;
			
			// aapt resource value: 0x7f060070
			public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Small = 2131099760;
			
			// aapt resource value: 0x7f060039
			public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131099705;
			
			// aapt resource value: 0x7f060038
			public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131099704;
			
			// aapt resource value: 0x7f060034
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131099700;
			
			// aapt resource value: 0x7f060035
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131099701;
			
			// aapt resource value: 0x7f060037
			public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131099703;
			
			// aapt resource value: 0x7f060036
			public const int TextAppearance_AppCompat_SearchResult_Title = 2131099702;
			
			// aapt resource value: 0x7f06001e
			public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131099678;
			
			// aapt resource value: 0x7f06000a
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131099658;
			
			// aapt resource value: 0x7f06000c
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131099660;
			
			// aapt resource value: 0x7f060009
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131099657;
			
			// aapt resource value: 0x7f06000b
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131099659;
			
			// aapt resource value: 0x7f060022
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131099682;
			
			// aapt resource value: 0x7f060024
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131099684;
			
			// aapt resource value: 0x7f060021
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131099681;
			
			// aapt resource value: 0x7f060023
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131099683;
			
			// aapt resource value: 0x7f060058
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Menu = 2131099736;
			
			// aapt resource value: 0x7f06005a
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle = 2131099738;
			
			// aapt resource value: 0x7f06005c
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle_Inverse = 2131099740;
			
			// aapt resource value: 0x7f060059
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title = 2131099737;
			
			// aapt resource value: 0x7f06005b
			public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title_Inverse = 2131099739;
			
			// aapt resource value: 0x7f060055
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle = 2131099733;
			
			// aapt resource value: 0x7f060057
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle_Inverse = 2131099735;
			
			// aapt resource value: 0x7f060054
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title = 2131099732;
			
			// aapt resource value: 0x7f060056
			public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title_Inverse = 2131099734;
			
			// aapt resource value: 0x7f060065
			public const int TextAppearance_AppCompat_Widget_Base_DropDownItem = 2131099749;
			
			// aapt resource value: 0x7f060025
			public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131099685;
			
			// aapt resource value: 0x7f060032
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131099698;
			
			// aapt resource value: 0x7f060033
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131099699;
			
			// aapt resource value: 0x7f06008a
			public const int TextAppearance_TabPageIndicator = 2131099786;
			
			// aapt resource value: 0x7f060066
			public const int TextAppearance_Widget_AppCompat_Base_ExpandedMenu_Item = 2131099750;
			
			// aapt resource value: 0x7f06002c
			public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131099692;
			
			// aapt resource value: 0x7f06007b
			public const int Theme_AppCompat = 2131099771;
			
			// aapt resource value: 0x7f060085
			public const int Theme_AppCompat_Base_CompactMenu = 2131099781;
			
			// aapt resource value: 0x7f060086
			public const int Theme_AppCompat_Base_CompactMenu_Dialog = 2131099782;
			
			// aapt resource value: 0x7f06007e
			public const int Theme_AppCompat_CompactMenu = 2131099774;
			
			// aapt resource value: 0x7f06007f
			public const int Theme_AppCompat_CompactMenu_Dialog = 2131099775;
			
			// aapt resource value: 0x7f06007c
			public const int Theme_AppCompat_Light = 2131099772;
			
			// aapt resource value: 0x7f06007d
			public const int Theme_AppCompat_Light_DarkActionBar = 2131099773;
			
			// aapt resource value: 0x7f060080
			public const int Theme_Base = 2131099776;
			
			// aapt resource value: 0x7f060082
			public const int Theme_Base_AppCompat = 2131099778;
			
			// aapt resource value: 0x7f060083
			public const int Theme_Base_AppCompat_Light = 2131099779;
			
			// aapt resource value: 0x7f060084
			public const int Theme_Base_AppCompat_Light_DarkActionBar = 2131099780;
			
			// aapt resource value: 0x7f060081
			public const int Theme_Base_Light = 2131099777;
			
			// aapt resource value: 0x7f060002
			public const int Theme_MediaRouter = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int Theme_MediaRouter_Light = 2131099651;
			
			// aapt resource value: 0x7f060087
			public const int Theme_PageIndicatorDefaults = 2131099783;
			
			// aapt resource value: 0x7f0600ab
			public const int Theme_Transparent = 2131099819;
			
			// aapt resource value: 0x7f060088
			public const int Widget = 2131099784;
			
			// aapt resource value: 0x7f060004
			public const int Widget_AppCompat_ActionBar = 2131099652;
			
			// aapt resource value: 0x7f060006
			public const int Widget_AppCompat_ActionBar_Solid = 2131099654;
			
			// aapt resource value: 0x7f060015
			public const int Widget_AppCompat_ActionBar_TabBar = 2131099669;
			
			// aapt resource value: 0x7f06001b
			public const int Widget_AppCompat_ActionBar_TabText = 2131099675;
			
			// aapt resource value: 0x7f060018
			public const int Widget_AppCompat_ActionBar_TabView = 2131099672;
			
			// aapt resource value: 0x7f06000f
			public const int Widget_AppCompat_ActionButton = 2131099663;
			
			// aapt resource value: 0x7f060011
			public const int Widget_AppCompat_ActionButton_CloseMode = 2131099665;
			
			// aapt resource value: 0x7f060013
			public const int Widget_AppCompat_ActionButton_Overflow = 2131099667;
			
			// aapt resource value: 0x7f06001f
			public const int Widget_AppCompat_ActionMode = 2131099679;
			
			// aapt resource value: 0x7f06003c
			public const int Widget_AppCompat_ActivityChooserView = 2131099708;
			
			// aapt resource value: 0x7f06003a
			public const int Widget_AppCompat_AutoCompleteTextView = 2131099706;
			
			// aapt resource value: 0x7f06003e
			public const int Widget_AppCompat_Base_ActionBar = 2131099710;
			
			// aapt resource value: 0x7f060040
			public const int Widget_AppCompat_Base_ActionBar_Solid = 2131099712;
			
			// aapt resource value: 0x7f060049
			public const int Widget_AppCompat_Base_ActionBar_TabBar = 2131099721;
			
			// aapt resource value: 0x7f06004f
			public const int Widget_AppCompat_Base_ActionBar_TabText = 2131099727;
			
			// aapt resource value: 0x7f06004c
			public const int Widget_AppCompat_Base_ActionBar_TabView = 2131099724;
			
			// aapt resource value: 0x7f060043
			public const int Widget_AppCompat_Base_ActionButton = 2131099715;
			
			// aapt resource value: 0x7f060045
			public const int Widget_AppCompat_Base_ActionButton_CloseMode = 2131099717;
			
			// aapt resource value: 0x7f060047
			public const int Widget_AppCompat_Base_ActionButton_Overflow = 2131099719;
			
			// aapt resource value: 0x7f060052
			public const int Widget_AppCompat_Base_ActionMode = 2131099730;
			
			// aapt resource value: 0x7f060079
			public const int Widget_AppCompat_Base_ActivityChooserView = 2131099769;
			
			// aapt resource value: 0x7f060077
			public const int Widget_AppCompat_Base_AutoCompleteTextView = 2131099767;
			
			// aapt resource value: 0x7f060061
			public const int Widget_AppCompat_Base_DropDownItem_Spinner = 2131099745;
			
			// aapt resource value: 0x7f060069
			public const int Widget_AppCompat_Base_ListPopupWindow = 2131099753;
			
			// aapt resource value: 0x7f060063
			public const int Widget_AppCompat_Base_ListView_DropDown = 2131099747;
			
			// aapt resource value: 0x7f060068
			public const int Widget_AppCompat_Base_ListView_Menu = 2131099752;
			
			// aapt resource value: 0x7f06006b
			public const int Widget_AppCompat_Base_PopupMenu = 2131099755;
			
			// aapt resource value: 0x7f06005e
			public const int Widget_AppCompat_Base_ProgressBar = 2131099742;
			
			// aapt resource value: 0x7f06005d
			public const int Widget_AppCompat_Base_ProgressBar_Horizontal = 2131099741;
			
			// aapt resource value: 0x7f06005f
			public const int Widget_AppCompat_Base_Spinner = 2131099743;
			
			// aapt resource value: 0x7f060028
			public const int Widget_AppCompat_DropDownItem_Spinner = 2131099688;
			
			// aapt resource value: 0x7f060005
			public const int Widget_AppCompat_Light_ActionBar = 2131099653;
			
			// aapt resource value: 0x7f060007
			public const int Widget_AppCompat_Light_ActionBar_Solid = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131099656;
			
			// aapt resource value: 0x7f060016
			public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131099670;
			
			// aapt resource value: 0x7f060017
			public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131099671;
			
			// aapt resource value: 0x7f06001c
			public const int Widget_AppCompat_Light_ActionBar_TabText = 2131099676;
			
			// aapt resource value: 0x7f06001d
			public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131099677;
			
			// aapt resource value: 0x7f060019
			public const int Widget_AppCompat_Light_ActionBar_TabView = 2131099673;
			
			// aapt resource value: 0x7f06001a
			public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131099674;
			
			// aapt resource value: 0x7f060010
			public const int Widget_AppCompat_Light_ActionButton = 2131099664;
			
			// aapt resource value: 0x7f060012
			public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131099666;
			
			// aapt resource value: 0x7f060014
			public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131099668;
			
			// aapt resource value: 0x7f060020
			public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131099680;
			
			// aapt resource value: 0x7f06003d
			public const int Widget_AppCompat_Light_ActivityChooserView = 2131099709;
			
			// aapt resource value: 0x7f06003b
			public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131099707;
			
			// aapt resource value: 0x7f06003f
			public const int Widget_AppCompat_Light_Base_ActionBar = 2131099711;
			
			// aapt resource value: 0x7f060041
			public const int Widget_AppCompat_Light_Base_ActionBar_Solid = 2131099713;
			
			// aapt resource value: 0x7f060042
			public const int Widget_AppCompat_Light_Base_ActionBar_Solid_Inverse = 2131099714;
			
			// aapt resource value: 0x7f06004a
			public const int Widget_AppCompat_Light_Base_ActionBar_TabBar = 2131099722;
			
			// aapt resource value: 0x7f06004b
			public const int Widget_AppCompat_Light_Base_ActionBar_TabBar_Inverse = 2131099723;
			
			// aapt resource value: 0x7f060050
			public const int Widget_AppCompat_Light_Base_ActionBar_TabText = 2131099728;
			
			// aapt resource value: 0x7f060051
			public const int Widget_AppCompat_Light_Base_ActionBar_TabText_Inverse = 2131099729;
			
			// aapt resource value: 0x7f06004d
			public const int Widget_AppCompat_Light_Base_ActionBar_TabView = 2131099725;
			
			// aapt resource value: 0x7f06004e
			public const int Widget_AppCompat_Light_Base_ActionBar_TabView_Inverse = 2131099726;
			
			// aapt resource value: 0x7f060044
			public const int Widget_AppCompat_Light_Base_ActionButton = 2131099716;
			
			// aapt resource value: 0x7f060046
			public const int Widget_AppCompat_Light_Base_ActionButton_CloseMode = 2131099718;
			
			// aapt resource value: 0x7f060048
			public const int Widget_AppCompat_Light_Base_ActionButton_Overflow = 2131099720;
			
			// aapt resource value: 0x7f060053
			public const int Widget_AppCompat_Light_Base_ActionMode_Inverse = 2131099731;
			
			// aapt resource value: 0x7f06007a
			public const int Widget_AppCompat_Light_Base_ActivityChooserView = 2131099770;
			
			// aapt resource value: 0x7f060078
			public const int Widget_AppCompat_Light_Base_AutoCompleteTextView = 2131099768;
			
			// aapt resource value: 0x7f060062
			public const int Widget_AppCompat_Light_Base_DropDownItem_Spinner = 2131099746;
			
			// aapt resource value: 0x7f06006a
			public const int Widget_AppCompat_Light_Base_ListPopupWindow = 2131099754;
			
			// aapt resource value: 0x7f060064
			public const int Widget_AppCompat_Light_Base_ListView_DropDown = 2131099748;
			
			// aapt resource value: 0x7f06006c
			public const int Widget_AppCompat_Light_Base_PopupMenu = 2131099756;
			
			// aapt resource value: 0x7f060060
			public const int Widget_AppCompat_Light_Base_Spinner = 2131099744;
			
			// aapt resource value: 0x7f060029
			public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131099689;
			
			// aapt resource value: 0x7f06002e
			public const int Widget_AppCompat_Light_ListPopupWindow = 2131099694;
			
			// aapt resource value: 0x7f06002b
			public const int Widget_AppCompat_Light_ListView_DropDown = 2131099691;
			
			// aapt resource value: 0x7f060030
			public const int Widget_AppCompat_Light_PopupMenu = 2131099696;
			
			// aapt resource value: 0x7f060027
			public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131099687;
			
			// aapt resource value: 0x7f06002d
			public const int Widget_AppCompat_ListPopupWindow = 2131099693;
			
			// aapt resource value: 0x7f06002a
			public const int Widget_AppCompat_ListView_DropDown = 2131099690;
			
			// aapt resource value: 0x7f060031
			public const int Widget_AppCompat_ListView_Menu = 2131099697;
			
			// aapt resource value: 0x7f06002f
			public const int Widget_AppCompat_PopupMenu = 2131099695;
			
			// aapt resource value: 0x7f06000e
			public const int Widget_AppCompat_ProgressBar = 2131099662;
			
			// aapt resource value: 0x7f06000d
			public const int Widget_AppCompat_ProgressBar_Horizontal = 2131099661;
			
			// aapt resource value: 0x7f060026
			public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131099686;
			
			// aapt resource value: 0x7f06008b
			public const int Widget_IconPageIndicator = 2131099787;
			
			// aapt resource value: 0x7f060001
			public const int Widget_MediaRouter_Light_MediaRouteButton = 2131099649;
			
			// aapt resource value: 0x7f060000
			public const int Widget_MediaRouter_MediaRouteButton = 2131099648;
			
			// aapt resource value: 0x7f060089
			public const int Widget_TabPageIndicator = 2131099785;
			
			// aapt resource value: 0x7f0600a1
			public const int alertDialog = 2131099809;
			
			// aapt resource value: 0x7f0600a0
			public const int alertMessage = 2131099808;
			
			// aapt resource value: 0x7f06009e
			public const int commentStyle = 2131099806;
			
			// aapt resource value: 0x7f060091
			public const int commonEventTitle = 2131099793;
			
			// aapt resource value: 0x7f060090
			public const int dayHeaderTitle = 2131099792;
			
			// aapt resource value: 0x7f06009f
			public const int documentTitle = 2131099807;
			
			// aapt resource value: 0x7f06009d
			public const int eventTimeStyle = 2131099805;
			
			// aapt resource value: 0x7f06009a
			public const int navigation_bottom_border = 2131099802;
			
			// aapt resource value: 0x7f060099
			public const int navigation_header_title = 2131099801;
			
			// aapt resource value: 0x7f06009b
			public const int navigation_menu_button = 2131099803;
			
			// aapt resource value: 0x7f060095
			public const int reportEventCompany = 2131099797;
			
			// aapt resource value: 0x7f060094
			public const int reportEventFullTitle = 2131099796;
			
			// aapt resource value: 0x7f060092
			public const int reportEventTitle = 2131099794;
			
			// aapt resource value: 0x7f060096
			public const int reportTrackEventCompany = 2131099798;
			
			// aapt resource value: 0x7f060093
			public const int reportTrackEventTitle = 2131099795;
			
			// aapt resource value: 0x7f060097
			public const int report_info = 2131099799;
			
			// aapt resource value: 0x7f060098
			public const int report_info_strong = 2131099800;
			
			// aapt resource value: 0x7f0600ad
			public const int segmented_navigation_header_title = 2131099821;
			
			// aapt resource value: 0x7f06008e
			public const int speakerSocialText = 2131099790;
			
			// aapt resource value: 0x7f06008f
			public const int trackTitle = 2131099791;
			
			// aapt resource value: 0x7f06009c
			public const int verticalTextViewStyle = 2131099804;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
		public partial class Styleable {
			
			// aapt resource value: { 0x7f010026,0x7f010027,0x7f010028,0x7f010029,0x7f01002a,0x7f01002b,0x7f01002c,0x7f01002d,0x7f01002e,0x7f01002f,0x7f010030,0x7f010031,0x7f010032,0x7f010033,0x7f010034,0x7f010035,0x7f010036,0x7f010037,0x7f010038 }
			public static int[] ActionBar = new int[] {
					2130772006,
					2130772007,
					2130772008,
					2130772009,
					2130772010,
					2130772011,
					2130772012,
					2130772013,
					2130772014,
					2130772015,
					2130772016,
					2130772017,
					2130772018,
					2130772019,
					2130772020,
					2130772021,
					2130772022,
					2130772023,
					2130772024};
			
			// aapt resource value: 10
			public const int ActionBar_background = 10;
			
			// aapt resource value: 12
			public const int ActionBar_backgroundSplit = 12;
			
			// aapt resource value: 11
			public const int ActionBar_backgroundStacked = 11;
			
			// aapt resource value: 13
			public const int ActionBar_customNavigationLayout = 13;
			
			// aapt resource value: 3
			public const int ActionBar_displayOptions = 3;
			
			// aapt resource value: 9
			public const int ActionBar_divider = 9;
			
			// aapt resource value: 1
			public const int ActionBar_height = 1;
			
			// aapt resource value: 14
			public const int ActionBar_homeLayout = 14;
			
			// aapt resource value: 7
			public const int ActionBar_icon = 7;
			
			// aapt resource value: 16
			public const int ActionBar_indeterminateProgressStyle = 16;
			
			// aapt resource value: 18
			public const int ActionBar_itemPadding = 18;
			
			// aapt resource value: 8
			public const int ActionBar_logo = 8;
			
			// aapt resource value: 2
			public const int ActionBar_navigationMode = 2;
			
			// aapt resource value: 17
			public const int ActionBar_progressBarPadding = 17;
			
			// aapt resource value: 15
			public const int ActionBar_progressBarStyle = 15;
			
			// aapt resource value: 4
			public const int ActionBar_subtitle = 4;
			
			// aapt resource value: 6
			public const int ActionBar_subtitleTextStyle = 6;
			
			// aapt resource value: 0
			public const int ActionBar_title = 0;
			
			// aapt resource value: 5
			public const int ActionBar_titleTextStyle = 5;
			
			// aapt resource value: { 0x010100b3 }
			public static int[] ActionBarLayout = new int[] {
					16842931};
			
			// aapt resource value: 0
			public const int ActionBarLayout_android_layout_gravity = 0;
			
			// aapt resource value: { 0x7f010005,0x7f010006,0x7f010007 }
			public static int[] ActionBarWindow = new int[] {
					2130771973,
					2130771974,
					2130771975};
			
			// aapt resource value: 0
			public const int ActionBarWindow_windowActionBar = 0;
			
			// aapt resource value: 1
			public const int ActionBarWindow_windowActionBarOverlay = 1;
			
			// aapt resource value: 2
			public const int ActionBarWindow_windowSplitActionBar = 2;
			
			// aapt resource value: { 0x0101013f }
			public static int[] ActionMenuItemView = new int[] {
					16843071};
			
			// aapt resource value: 0
			public const int ActionMenuItemView_android_minWidth = 0;
			
			public static int[] ActionMenuView;
			
			// aapt resource value: { 0x7f010027,0x7f01002b,0x7f01002c,0x7f010030,0x7f010032 }
			public static int[] ActionMode = new int[] {
					2130772007,
					2130772011,
					2130772012,
					2130772016,
					2130772018};
			
			// aapt resource value: 3
			public const int ActionMode_background = 3;
			
			// aapt resource value: 4
			public const int ActionMode_backgroundSplit = 4;
			
			// aapt resource value: 0
			public const int ActionMode_height = 0;
			
			// aapt resource value: 2
			public const int ActionMode_subtitleTextStyle = 2;
			
			// aapt resource value: 1
			public const int ActionMode_titleTextStyle = 1;
			
			// aapt resource value: { 0x7f01006b,0x7f01006c }
			public static int[] ActivityChooserView = new int[] {
					2130772075,
					2130772076};
			
			// aapt resource value: 1
			public const int ActivityChooserView_expandActivityOverflowButtonDrawable = 1;
			
			// aapt resource value: 0
			public const int ActivityChooserView_initialActivityCount = 0;
			
			// aapt resource value: { 0x7f01006f,0x7f010070,0x7f010071 }
			public static int[] AdsAttrs = new int[] {
					2130772079,
					2130772080,
					2130772081};
			
			// aapt resource value: 0
			public const int AdsAttrs_adSize = 0;
			
			// aapt resource value: 1
			public const int AdsAttrs_adSizes = 1;
			
			// aapt resource value: 2
			public const int AdsAttrs_adUnitId = 2;
			
			// aapt resource value: { 0x010100c4,0x010100d4,0x7f010086,0x7f010088,0x7f01008a,0x7f01008b,0x7f01008c,0x7f01008d,0x7f01008e }
			public static int[] CirclePageIndicator = new int[] {
					16842948,
					16842964,
					2130772102,
					2130772104,
					2130772106,
					2130772107,
					2130772108,
					2130772109,
					2130772110};
			
			// aapt resource value: 1
			public const int CirclePageIndicator_android_background = 1;
			
			// aapt resource value: 0
			public const int CirclePageIndicator_android_orientation = 0;
			
			// aapt resource value: 2
			public const int CirclePageIndicator_centered = 2;
			
			// aapt resource value: 4
			public const int CirclePageIndicator_fillColor = 4;
			
			// aapt resource value: 5
			public const int CirclePageIndicator_pageColor = 5;
			
			// aapt resource value: 6
			public const int CirclePageIndicator_radius = 6;
			
			// aapt resource value: 7
			public const int CirclePageIndicator_snap = 7;
			
			// aapt resource value: 8
			public const int CirclePageIndicator_strokeColor = 8;
			
			// aapt resource value: 3
			public const int CirclePageIndicator_strokeWidth = 3;
			
			// aapt resource value: { 0x7f01006e }
			public static int[] CompatTextView = new int[] {
					2130772078};
			
			// aapt resource value: 0
			public const int CompatTextView_textAllCaps = 0;
			
			// aapt resource value: { 0x7f0100a0,0x7f0100a1,0x7f0100a2,0x7f0100a3 }
			public static int[] CustomImageView = new int[] {
					2130772128,
					2130772129,
					2130772130,
					2130772131};
			
			// aapt resource value: 2
			public const int CustomImageView_disableOnSlowDevices = 2;
			
			// aapt resource value: 0
			public const int CustomImageView_scaleToParent = 0;
			
			// aapt resource value: 3
			public const int CustomImageView_transitionBackground = 3;
			
			// aapt resource value: 1
			public const int CustomImageView_useCache = 1;
			
			// aapt resource value: { 0x7f01009f }
			public static int[] IconText = new int[] {
					2130772127};
			
			// aapt resource value: 0
			public const int IconText_texticon = 0;
			
			// aapt resource value: { 0x010100d4,0x7f010086,0x7f010087,0x7f010088,0x7f010089,0x7f01008f,0x7f010090 }
			public static int[] LinePageIndicator = new int[] {
					16842964,
					2130772102,
					2130772103,
					2130772104,
					2130772105,
					2130772111,
					2130772112};
			
			// aapt resource value: 0
			public const int LinePageIndicator_android_background = 0;
			
			// aapt resource value: 1
			public const int LinePageIndicator_centered = 1;
			
			// aapt resource value: 6
			public const int LinePageIndicator_gapWidth = 6;
			
			// aapt resource value: 5
			public const int LinePageIndicator_lineWidth = 5;
			
			// aapt resource value: 2
			public const int LinePageIndicator_selectedColor = 2;
			
			// aapt resource value: 3
			public const int LinePageIndicator_strokeWidth = 3;
			
			// aapt resource value: 4
			public const int LinePageIndicator_unselectedColor = 4;
			
			// aapt resource value: { 0x7f01002f,0x7f010056,0x7f010057 }
			public static int[] LinearLayoutICS = new int[] {
					2130772015,
					2130772054,
					2130772055};
			
			// aapt resource value: 0
			public const int LinearLayoutICS_divider = 0;
			
			// aapt resource value: 2
			public const int LinearLayoutICS_dividerPadding = 2;
			
			// aapt resource value: 1
			public const int LinearLayoutICS_showDividers = 1;
			
			// aapt resource value: { 0x7f010072,0x7f010073,0x7f010074,0x7f010075,0x7f010076,0x7f010077,0x7f010078,0x7f010079,0x7f01007a,0x7f01007b,0x7f01007c,0x7f01007d,0x7f01007e,0x7f01007f }
			public static int[] MapAttrs = new int[] {
					2130772082,
					2130772083,
					2130772084,
					2130772085,
					2130772086,
					2130772087,
					2130772088,
					2130772089,
					2130772090,
					2130772091,
					2130772092,
					2130772093,
					2130772094,
					2130772095};
			
			// aapt resource value: 1
			public const int MapAttrs_cameraBearing = 1;
			
			// aapt resource value: 2
			public const int MapAttrs_cameraTargetLat = 2;
			
			// aapt resource value: 3
			public const int MapAttrs_cameraTargetLng = 3;
			
			// aapt resource value: 4
			public const int MapAttrs_cameraTilt = 4;
			
			// aapt resource value: 5
			public const int MapAttrs_cameraZoom = 5;
			
			// aapt resource value: 0
			public const int MapAttrs_mapType = 0;
			
			// aapt resource value: 6
			public const int MapAttrs_uiCompass = 6;
			
			// aapt resource value: 7
			public const int MapAttrs_uiRotateGestures = 7;
			
			// aapt resource value: 8
			public const int MapAttrs_uiScrollGestures = 8;
			
			// aapt resource value: 9
			public const int MapAttrs_uiTiltGestures = 9;
			
			// aapt resource value: 10
			public const int MapAttrs_uiZoomControls = 10;
			
			// aapt resource value: 11
			public const int MapAttrs_uiZoomGestures = 11;
			
			// aapt resource value: 12
			public const int MapAttrs_useViewLifecycle = 12;
			
			// aapt resource value: 13
			public const int MapAttrs_zOrderOnTop = 13;
			
			// aapt resource value: { 0x0101013f,0x01010140,0x7f010000 }
			public static int[] MediaRouteButton = new int[] {
					16843071,
					16843072,
					2130771968};
			
			// aapt resource value: 1
			public const int MediaRouteButton_android_minHeight = 1;
			
			// aapt resource value: 0
			public const int MediaRouteButton_android_minWidth = 0;
			
			// aapt resource value: 2
			public const int MediaRouteButton_externalRouteEnabledDrawable = 2;
			
			// aapt resource value: { 0x0101000e,0x010100d0,0x01010194,0x010101de,0x010101df,0x010101e0 }
			public static int[] MenuGroup = new int[] {
					16842766,
					16842960,
					16843156,
					16843230,
					16843231,
					16843232};
			
			// aapt resource value: 5
			public const int MenuGroup_android_checkableBehavior = 5;
			
			// aapt resource value: 0
			public const int MenuGroup_android_enabled = 0;
			
			// aapt resource value: 1
			public const int MenuGroup_android_id = 1;
			
			// aapt resource value: 3
			public const int MenuGroup_android_menuCategory = 3;
			
			// aapt resource value: 4
			public const int MenuGroup_android_orderInCategory = 4;
			
			// aapt resource value: 2
			public const int MenuGroup_android_visible = 2;
			
			// aapt resource value: { 0x01010002,0x0101000e,0x010100d0,0x01010106,0x01010194,0x010101de,0x010101df,0x010101e1,0x010101e2,0x010101e3,0x010101e4,0x010101e5,0x0101026f,0x7f01004e,0x7f01004f,0x7f010050,0x7f010051 }
			public static int[] MenuItem = new int[] {
					16842754,
					16842766,
					16842960,
					16843014,
					16843156,
					16843230,
					16843231,
					16843233,
					16843234,
					16843235,
					16843236,
					16843237,
					16843375,
					2130772046,
					2130772047,
					2130772048,
					2130772049};
			
			// aapt resource value: 14
			public const int MenuItem_actionLayout = 14;
			
			// aapt resource value: 16
			public const int MenuItem_actionProviderClass = 16;
			
			// aapt resource value: 15
			public const int MenuItem_actionViewClass = 15;
			
			// aapt resource value: 9
			public const int MenuItem_android_alphabeticShortcut = 9;
			
			// aapt resource value: 11
			public const int MenuItem_android_checkable = 11;
			
			// aapt resource value: 3
			public const int MenuItem_android_checked = 3;
			
			// aapt resource value: 1
			public const int MenuItem_android_enabled = 1;
			
			// aapt resource value: 0
			public const int MenuItem_android_icon = 0;
			
			// aapt resource value: 2
			public const int MenuItem_android_id = 2;
			
			// aapt resource value: 5
			public const int MenuItem_android_menuCategory = 5;
			
			// aapt resource value: 10
			public const int MenuItem_android_numericShortcut = 10;
			
			// aapt resource value: 12
			public const int MenuItem_android_onClick = 12;
			
			// aapt resource value: 6
			public const int MenuItem_android_orderInCategory = 6;
			
			// aapt resource value: 7
			public const int MenuItem_android_title = 7;
			
			// aapt resource value: 8
			public const int MenuItem_android_titleCondensed = 8;
			
			// aapt resource value: 4
			public const int MenuItem_android_visible = 4;
			
			// aapt resource value: 13
			public const int MenuItem_showAsAction = 13;
			
			// aapt resource value: { 0x010100ae,0x0101012c,0x0101012d,0x0101012e,0x0101012f,0x01010130,0x01010131,0x01010435 }
			public static int[] MenuView = new int[] {
					16842926,
					16843052,
					16843053,
					16843054,
					16843055,
					16843056,
					16843057,
					16843829};
			
			// aapt resource value: 4
			public const int MenuView_android_headerBackground = 4;
			
			// aapt resource value: 2
			public const int MenuView_android_horizontalDivider = 2;
			
			// aapt resource value: 5
			public const int MenuView_android_itemBackground = 5;
			
			// aapt resource value: 6
			public const int MenuView_android_itemIconDisabledAlpha = 6;
			
			// aapt resource value: 1
			public const int MenuView_android_itemTextAppearance = 1;
			
			// aapt resource value: 7
			public const int MenuView_android_preserveIconSpacing = 7;
			
			// aapt resource value: 3
			public const int MenuView_android_verticalDivider = 3;
			
			// aapt resource value: 0
			public const int MenuView_android_windowAnimationStyle = 0;
			
			// aapt resource value: { 0x7f0100ad,0x7f0100ae }
			public static int[] MvxBinding = new int[] {
					2130772141,
					2130772142};
			
			// aapt resource value: 0
			public const int MvxBinding_MvxBind = 0;
			
			// aapt resource value: 1
			public const int MvxBinding_MvxLang = 1;
			
			// aapt resource value: { 0x7f0100af }
			public static int[] MvxControl = new int[] {
					2130772143};
			
			// aapt resource value: 0
			public const int MvxControl_MvxTemplate = 0;
			
			// aapt resource value: { 0x7f0100b2 }
			public static int[] MvxImageView = new int[] {
					2130772146};
			
			// aapt resource value: 0
			public const int MvxImageView_MvxSource = 0;
			
			// aapt resource value: { 0x7f0100b0,0x7f0100b1 }
			public static int[] MvxListView = new int[] {
					2130772144,
					2130772145};
			
			// aapt resource value: 1
			public const int MvxListView_MvxDropDownItemTemplate = 1;
			
			// aapt resource value: 0
			public const int MvxListView_MvxItemTemplate = 0;
			
			// aapt resource value: { 0x7f0100a9,0x7f0100aa,0x7f0100ab,0x7f0100ac }
			public static int[] NavigationHeader = new int[] {
					2130772137,
					2130772138,
					2130772139,
					2130772140};
			
			// aapt resource value: 0
			public const int NavigationHeader_actionIcon = 0;
			
			// aapt resource value: 2
			public const int NavigationHeader_actionType = 2;
			
			// aapt resource value: 3
			public const int NavigationHeader_additional = 3;
			
			// aapt resource value: 1
			public const int NavigationHeader_conferenceLogo = 1;
			
			// aapt resource value: { 0x7f0100a7 }
			public static int[] PathResolvingImageView = new int[] {
					2130772135};
			
			// aapt resource value: 0
			public const int PathResolvingImageView_defaultImage = 0;
			
			// aapt resource value: { 0x7f0100a4 }
			public static int[] ReportItemSpeakerListView = new int[] {
					2130772132};
			
			// aapt resource value: 0
			public const int ReportItemSpeakerListView_renderLazy = 0;
			
			// aapt resource value: { 0x0101011f,0x01010220,0x01010264,0x7f01005b,0x7f01005c }
			public static int[] SearchView = new int[] {
					16843039,
					16843296,
					16843364,
					2130772059,
					2130772060};
			
			// aapt resource value: 2
			public const int SearchView_android_imeOptions = 2;
			
			// aapt resource value: 1
			public const int SearchView_android_inputType = 1;
			
			// aapt resource value: 0
			public const int SearchView_android_maxWidth = 0;
			
			// aapt resource value: 3
			public const int SearchView_iconifiedByDefault = 3;
			
			// aapt resource value: 4
			public const int SearchView_queryHint = 4;
			
			// aapt resource value: { 0x7f0100a8 }
			public static int[] SnappingHorizontalScrollView = new int[] {
					2130772136};
			
			// aapt resource value: 0
			public const int SnappingHorizontalScrollView_TouchEventsDisabled = 0;
			
			// aapt resource value: { 0x010100af,0x01010175,0x01010176,0x01010262,0x010102ac,0x010102ad,0x7f010052,0x7f010053,0x7f010054,0x7f010055 }
			public static int[] Spinner = new int[] {
					16842927,
					16843125,
					16843126,
					16843362,
					16843436,
					16843437,
					2130772050,
					2130772051,
					2130772052,
					2130772053};
			
			// aapt resource value: 4
			public const int Spinner_android_dropDownHorizontalOffset = 4;
			
			// aapt resource value: 1
			public const int Spinner_android_dropDownSelector = 1;
			
			// aapt resource value: 5
			public const int Spinner_android_dropDownVerticalOffset = 5;
			
			// aapt resource value: 3
			public const int Spinner_android_dropDownWidth = 3;
			
			// aapt resource value: 0
			public const int Spinner_android_gravity = 0;
			
			// aapt resource value: 2
			public const int Spinner_android_popupBackground = 2;
			
			// aapt resource value: 9
			public const int Spinner_disableChildrenWhenDisabled = 9;
			
			// aapt resource value: 8
			public const int Spinner_popupPromptView = 8;
			
			// aapt resource value: 6
			public const int Spinner_prompt = 6;
			
			// aapt resource value: 7
			public const int Spinner_spinnerMode = 7;
			
			// aapt resource value: { 0x7f010048,0x7f010049,0x7f01004a,0x7f01004b,0x7f01004c,0x7f01004d }
			public static int[] Theme = new int[] {
					2130772040,
					2130772041,
					2130772042,
					2130772043,
					2130772044,
					2130772045};
			
			// aapt resource value: 0
			public const int Theme_actionDropDownStyle = 0;
			
			// aapt resource value: 1
			public const int Theme_dropdownListPreferredItemHeight = 1;
			
			// aapt resource value: 5
			public const int Theme_listChoiceBackgroundIndicator = 5;
			
			// aapt resource value: 4
			public const int Theme_panelMenuListTheme = 4;
			
			// aapt resource value: 3
			public const int Theme_panelMenuListWidth = 3;
			
			// aapt resource value: 2
			public const int Theme_popupMenuStyle = 2;
			
			// aapt resource value: { 0x01010095,0x01010098,0x010100d4,0x7f010087,0x7f010091,0x7f010092,0x7f010093,0x7f010094,0x7f010095,0x7f010096,0x7f010097,0x7f010098,0x7f010099,0x7f01009a,0x7f01009b }
			public static int[] TitlePageIndicator = new int[] {
					16842901,
					16842904,
					16842964,
					2130772103,
					2130772113,
					2130772114,
					2130772115,
					2130772116,
					2130772117,
					2130772118,
					2130772119,
					2130772120,
					2130772121,
					2130772122,
					2130772123};
			
			// aapt resource value: 2
			public const int TitlePageIndicator_android_background = 2;
			
			// aapt resource value: 1
			public const int TitlePageIndicator_android_textColor = 1;
			
			// aapt resource value: 0
			public const int TitlePageIndicator_android_textSize = 0;
			
			// aapt resource value: 4
			public const int TitlePageIndicator_clipPadding = 4;
			
			// aapt resource value: 5
			public const int TitlePageIndicator_footerColor = 5;
			
			// aapt resource value: 8
			public const int TitlePageIndicator_footerIndicatorHeight = 8;
			
			// aapt resource value: 7
			public const int TitlePageIndicator_footerIndicatorStyle = 7;
			
			// aapt resource value: 9
			public const int TitlePageIndicator_footerIndicatorUnderlinePadding = 9;
			
			// aapt resource value: 6
			public const int TitlePageIndicator_footerLineHeight = 6;
			
			// aapt resource value: 10
			public const int TitlePageIndicator_footerPadding = 10;
			
			// aapt resource value: 11
			public const int TitlePageIndicator_linePosition = 11;
			
			// aapt resource value: 12
			public const int TitlePageIndicator_selectedBold = 12;
			
			// aapt resource value: 3
			public const int TitlePageIndicator_selectedColor = 3;
			
			// aapt resource value: 13
			public const int TitlePageIndicator_titlePadding = 13;
			
			// aapt resource value: 14
			public const int TitlePageIndicator_topPadding = 14;
			
			// aapt resource value: { 0x7f0100a5,0x7f0100a6 }
			public static int[] TypefacedTextView = new int[] {
					2130772133,
					2130772134};
			
			// aapt resource value: 1
			public const int TypefacedTextView_ignoreTouch = 1;
			
			// aapt resource value: 0
			public const int TypefacedTextView_typeface = 0;
			
			// aapt resource value: { 0x010100d4,0x7f010087,0x7f01009c,0x7f01009d,0x7f01009e }
			public static int[] UnderlinePageIndicator = new int[] {
					16842964,
					2130772103,
					2130772124,
					2130772125,
					2130772126};
			
			// aapt resource value: 0
			public const int UnderlinePageIndicator_android_background = 0;
			
			// aapt resource value: 3
			public const int UnderlinePageIndicator_fadeDelay = 3;
			
			// aapt resource value: 4
			public const int UnderlinePageIndicator_fadeLength = 4;
			
			// aapt resource value: 2
			public const int UnderlinePageIndicator_fades = 2;
			
			// aapt resource value: 1
			public const int UnderlinePageIndicator_selectedColor = 1;
			
			// aapt resource value: { 0x010100da,0x7f010039,0x7f01003a }
			public static int[] View = new int[] {
					16842970,
					2130772025,
					2130772026};
			
			// aapt resource value: 0
			public const int View_android_focusable = 0;
			
			// aapt resource value: 2
			public const int View_paddingEnd = 2;
			
			// aapt resource value: 1
			public const int View_paddingStart = 1;
			
			// aapt resource value: { 0x7f010080,0x7f010081,0x7f010082,0x7f010083,0x7f010084,0x7f010085 }
			public static int[] ViewPagerIndicator = new int[] {
					2130772096,
					2130772097,
					2130772098,
					2130772099,
					2130772100,
					2130772101};
			
			// aapt resource value: 0
			public const int ViewPagerIndicator_vpiCirclePageIndicatorStyle = 0;
			
			// aapt resource value: 1
			public const int ViewPagerIndicator_vpiIconPageIndicatorStyle = 1;
			
			// aapt resource value: 2
			public const int ViewPagerIndicator_vpiLinePageIndicatorStyle = 2;
			
			// aapt resource value: 4
			public const int ViewPagerIndicator_vpiTabPageIndicatorStyle = 4;
			
			// aapt resource value: 3
			public const int ViewPagerIndicator_vpiTitlePageIndicatorStyle = 3;
			
			// aapt resource value: 5
			public const int ViewPagerIndicator_vpiUnderlinePageIndicatorStyle = 5;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
