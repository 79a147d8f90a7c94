#pragma warning disable 1591

namespace ToyDozerApp.Droid {
    
    
    public partial class Resource {
        
        public class Style {
            // aapt resource value: 0x7f0a00a1
            public const int AlertDialog_AppCompat = 2131361953;
            
            // aapt resource value: 0x7f0a00a2
            public const int AlertDialog_AppCompat_Light = 2131361954;
            
            // aapt resource value: 0x7f0a00a3
            public const int Animation_AppCompat_Dialog = 2131361955;
            
            // aapt resource value: 0x7f0a00a4
            public const int Animation_AppCompat_DropDownUp = 2131361956;
            
            // aapt resource value: 0x7f0a015a
            public const int Animation_Design_BottomSheetDialog = 2131362138;
            
            // aapt resource value: 0x7f0a0175
            public const int AppCompatDialogStyle = 2131362165;
            
            // aapt resource value: 0x7f0a00a5
            public const int Base_AlertDialog_AppCompat = 2131361957;
            
            // aapt resource value: 0x7f0a00a6
            public const int Base_AlertDialog_AppCompat_Light = 2131361958;
            
            // aapt resource value: 0x7f0a00a7
            public const int Base_Animation_AppCompat_Dialog = 2131361959;
            
            // aapt resource value: 0x7f0a00a8
            public const int Base_Animation_AppCompat_DropDownUp = 2131361960;
            
            // aapt resource value: 0x7f0a0018
            public const int Base_CardView = 2131361816;
            
            // aapt resource value: 0x7f0a00a9
            public const int Base_DialogWindowTitle_AppCompat = 2131361961;
            
            // aapt resource value: 0x7f0a00aa
            public const int Base_DialogWindowTitleBackground_AppCompat = 2131361962;
            
            // aapt resource value: 0x7f0a0051
            public const int Base_TextAppearance_AppCompat = 2131361873;
            
            // aapt resource value: 0x7f0a0052
            public const int Base_TextAppearance_AppCompat_Body1 = 2131361874;
            
            // aapt resource value: 0x7f0a0053
            public const int Base_TextAppearance_AppCompat_Body2 = 2131361875;
            
            // aapt resource value: 0x7f0a003b
            public const int Base_TextAppearance_AppCompat_Button = 2131361851;
            
            // aapt resource value: 0x7f0a0054
            public const int Base_TextAppearance_AppCompat_Caption = 2131361876;
            
            // aapt resource value: 0x7f0a0055
            public const int Base_TextAppearance_AppCompat_Display1 = 2131361877;
            
            // aapt resource value: 0x7f0a0056
            public const int Base_TextAppearance_AppCompat_Display2 = 2131361878;
            
            // aapt resource value: 0x7f0a0057
            public const int Base_TextAppearance_AppCompat_Display3 = 2131361879;
            
            // aapt resource value: 0x7f0a0058
            public const int Base_TextAppearance_AppCompat_Display4 = 2131361880;
            
            // aapt resource value: 0x7f0a0059
            public const int Base_TextAppearance_AppCompat_Headline = 2131361881;
            
            // aapt resource value: 0x7f0a0026
            public const int Base_TextAppearance_AppCompat_Inverse = 2131361830;
            
            // aapt resource value: 0x7f0a005a
            public const int Base_TextAppearance_AppCompat_Large = 2131361882;
            
            // aapt resource value: 0x7f0a0027
            public const int Base_TextAppearance_AppCompat_Large_Inverse = 2131361831;
            
            // aapt resource value: 0x7f0a005b
            public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131361883;
            
            // aapt resource value: 0x7f0a005c
            public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131361884;
            
            // aapt resource value: 0x7f0a005d
            public const int Base_TextAppearance_AppCompat_Medium = 2131361885;
            
            // aapt resource value: 0x7f0a0028
            public const int Base_TextAppearance_AppCompat_Medium_Inverse = 2131361832;
            
            // aapt resource value: 0x7f0a005e
            public const int Base_TextAppearance_AppCompat_Menu = 2131361886;
            
            // aapt resource value: 0x7f0a00ab
            public const int Base_TextAppearance_AppCompat_SearchResult = 2131361963;
            
            // aapt resource value: 0x7f0a005f
            public const int Base_TextAppearance_AppCompat_SearchResult_Subtitle = 2131361887;
            
            // aapt resource value: 0x7f0a0060
            public const int Base_TextAppearance_AppCompat_SearchResult_Title = 2131361888;
            
            // aapt resource value: 0x7f0a0061
            public const int Base_TextAppearance_AppCompat_Small = 2131361889;
            
            // aapt resource value: 0x7f0a0029
            public const int Base_TextAppearance_AppCompat_Small_Inverse = 2131361833;
            
            // aapt resource value: 0x7f0a0062
            public const int Base_TextAppearance_AppCompat_Subhead = 2131361890;
            
            // aapt resource value: 0x7f0a002a
            public const int Base_TextAppearance_AppCompat_Subhead_Inverse = 2131361834;
            
            // aapt resource value: 0x7f0a0063
            public const int Base_TextAppearance_AppCompat_Title = 2131361891;
            
            // aapt resource value: 0x7f0a002b
            public const int Base_TextAppearance_AppCompat_Title_Inverse = 2131361835;
            
            // aapt resource value: 0x7f0a009a
            public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131361946;
            
            // aapt resource value: 0x7f0a0064
            public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131361892;
            
            // aapt resource value: 0x7f0a0065
            public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131361893;
            
            // aapt resource value: 0x7f0a0066
            public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title = 2131361894;
            
            // aapt resource value: 0x7f0a0067
            public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131361895;
            
            // aapt resource value: 0x7f0a0068
            public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131361896;
            
            // aapt resource value: 0x7f0a0069
            public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Title = 2131361897;
            
            // aapt resource value: 0x7f0a006a
            public const int Base_TextAppearance_AppCompat_Widget_Button = 2131361898;
            
            // aapt resource value: 0x7f0a009b
            public const int Base_TextAppearance_AppCompat_Widget_Button_Inverse = 2131361947;
            
            // aapt resource value: 0x7f0a00ac
            public const int Base_TextAppearance_AppCompat_Widget_DropDownItem = 2131361964;
            
            // aapt resource value: 0x7f0a006b
            public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131361899;
            
            // aapt resource value: 0x7f0a006c
            public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131361900;
            
            // aapt resource value: 0x7f0a006d
            public const int Base_TextAppearance_AppCompat_Widget_Switch = 2131361901;
            
            // aapt resource value: 0x7f0a006e
            public const int Base_TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131361902;
            
            // aapt resource value: 0x7f0a00ad
            public const int Base_TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131361965;
            
            // aapt resource value: 0x7f0a006f
            public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131361903;
            
            // aapt resource value: 0x7f0a0070
            public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Title = 2131361904;
            
            // aapt resource value: 0x7f0a0071
            public const int Base_Theme_AppCompat = 2131361905;
            
            // aapt resource value: 0x7f0a00ae
            public const int Base_Theme_AppCompat_CompactMenu = 2131361966;
            
            // aapt resource value: 0x7f0a002c
            public const int Base_Theme_AppCompat_Dialog = 2131361836;
            
            // aapt resource value: 0x7f0a00af
            public const int Base_Theme_AppCompat_Dialog_Alert = 2131361967;
            
            // aapt resource value: 0x7f0a00b0
            public const int Base_Theme_AppCompat_Dialog_FixedSize = 2131361968;
            
            // aapt resource value: 0x7f0a00b1
            public const int Base_Theme_AppCompat_Dialog_MinWidth = 2131361969;
            
            // aapt resource value: 0x7f0a001c
            public const int Base_Theme_AppCompat_DialogWhenLarge = 2131361820;
            
            // aapt resource value: 0x7f0a0072
            public const int Base_Theme_AppCompat_Light = 2131361906;
            
            // aapt resource value: 0x7f0a00b2
            public const int Base_Theme_AppCompat_Light_DarkActionBar = 2131361970;
            
            // aapt resource value: 0x7f0a002d
            public const int Base_Theme_AppCompat_Light_Dialog = 2131361837;
            
            // aapt resource value: 0x7f0a00b3
            public const int Base_Theme_AppCompat_Light_Dialog_Alert = 2131361971;
            
            // aapt resource value: 0x7f0a00b4
            public const int Base_Theme_AppCompat_Light_Dialog_FixedSize = 2131361972;
            
            // aapt resource value: 0x7f0a00b5
            public const int Base_Theme_AppCompat_Light_Dialog_MinWidth = 2131361973;
            
            // aapt resource value: 0x7f0a001d
            public const int Base_Theme_AppCompat_Light_DialogWhenLarge = 2131361821;
            
            // aapt resource value: 0x7f0a00b6
            public const int Base_ThemeOverlay_AppCompat = 2131361974;
            
            // aapt resource value: 0x7f0a00b7
            public const int Base_ThemeOverlay_AppCompat_ActionBar = 2131361975;
            
            // aapt resource value: 0x7f0a00b8
            public const int Base_ThemeOverlay_AppCompat_Dark = 2131361976;
            
            // aapt resource value: 0x7f0a00b9
            public const int Base_ThemeOverlay_AppCompat_Dark_ActionBar = 2131361977;
            
            // aapt resource value: 0x7f0a00ba
            public const int Base_ThemeOverlay_AppCompat_Light = 2131361978;
            
            // aapt resource value: 0x7f0a002e
            public const int Base_V11_Theme_AppCompat_Dialog = 2131361838;
            
            // aapt resource value: 0x7f0a002f
            public const int Base_V11_Theme_AppCompat_Light_Dialog = 2131361839;
            
            // aapt resource value: 0x7f0a0037
            public const int Base_V12_Widget_AppCompat_AutoCompleteTextView = 2131361847;
            
            // aapt resource value: 0x7f0a0038
            public const int Base_V12_Widget_AppCompat_EditText = 2131361848;
            
            // aapt resource value: 0x7f0a0073
            public const int Base_V21_Theme_AppCompat = 2131361907;
            
            // aapt resource value: 0x7f0a0074
            public const int Base_V21_Theme_AppCompat_Dialog = 2131361908;
            
            // aapt resource value: 0x7f0a0075
            public const int Base_V21_Theme_AppCompat_Light = 2131361909;
            
            // aapt resource value: 0x7f0a0076
            public const int Base_V21_Theme_AppCompat_Light_Dialog = 2131361910;
            
            // aapt resource value: 0x7f0a0098
            public const int Base_V22_Theme_AppCompat = 2131361944;
            
            // aapt resource value: 0x7f0a0099
            public const int Base_V22_Theme_AppCompat_Light = 2131361945;
            
            // aapt resource value: 0x7f0a009c
            public const int Base_V23_Theme_AppCompat = 2131361948;
            
            // aapt resource value: 0x7f0a009d
            public const int Base_V23_Theme_AppCompat_Light = 2131361949;
            
            // aapt resource value: 0x7f0a00bb
            public const int Base_V7_Theme_AppCompat = 2131361979;
            
            // aapt resource value: 0x7f0a00bc
            public const int Base_V7_Theme_AppCompat_Dialog = 2131361980;
            
            // aapt resource value: 0x7f0a00bd
            public const int Base_V7_Theme_AppCompat_Light = 2131361981;
            
            // aapt resource value: 0x7f0a00be
            public const int Base_V7_Theme_AppCompat_Light_Dialog = 2131361982;
            
            // aapt resource value: 0x7f0a00bf
            public const int Base_V7_Widget_AppCompat_AutoCompleteTextView = 2131361983;
            
            // aapt resource value: 0x7f0a00c0
            public const int Base_V7_Widget_AppCompat_EditText = 2131361984;
            
            // aapt resource value: 0x7f0a00c1
            public const int Base_Widget_AppCompat_ActionBar = 2131361985;
            
            // aapt resource value: 0x7f0a00c2
            public const int Base_Widget_AppCompat_ActionBar_Solid = 2131361986;
            
            // aapt resource value: 0x7f0a00c3
            public const int Base_Widget_AppCompat_ActionBar_TabBar = 2131361987;
            
            // aapt resource value: 0x7f0a0077
            public const int Base_Widget_AppCompat_ActionBar_TabText = 2131361911;
            
            // aapt resource value: 0x7f0a0078
            public const int Base_Widget_AppCompat_ActionBar_TabView = 2131361912;
            
            // aapt resource value: 0x7f0a0079
            public const int Base_Widget_AppCompat_ActionButton = 2131361913;
            
            // aapt resource value: 0x7f0a007a
            public const int Base_Widget_AppCompat_ActionButton_CloseMode = 2131361914;
            
            // aapt resource value: 0x7f0a007b
            public const int Base_Widget_AppCompat_ActionButton_Overflow = 2131361915;
            
            // aapt resource value: 0x7f0a00c4
            public const int Base_Widget_AppCompat_ActionMode = 2131361988;
            
            // aapt resource value: 0x7f0a00c5
            public const int Base_Widget_AppCompat_ActivityChooserView = 2131361989;
            
            // aapt resource value: 0x7f0a0039
            public const int Base_Widget_AppCompat_AutoCompleteTextView = 2131361849;
            
            // aapt resource value: 0x7f0a007c
            public const int Base_Widget_AppCompat_Button = 2131361916;
            
            // aapt resource value: 0x7f0a007d
            public const int Base_Widget_AppCompat_Button_Borderless = 2131361917;
            
            // aapt resource value: 0x7f0a007e
            public const int Base_Widget_AppCompat_Button_Borderless_Colored = 2131361918;
            
            // aapt resource value: 0x7f0a00c6
            public const int Base_Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131361990;
            
            // aapt resource value: 0x7f0a009e
            public const int Base_Widget_AppCompat_Button_Colored = 2131361950;
            
            // aapt resource value: 0x7f0a007f
            public const int Base_Widget_AppCompat_Button_Small = 2131361919;
            
            // aapt resource value: 0x7f0a0080
            public const int Base_Widget_AppCompat_ButtonBar = 2131361920;
            
            // aapt resource value: 0x7f0a00c7
            public const int Base_Widget_AppCompat_ButtonBar_AlertDialog = 2131361991;
            
            // aapt resource value: 0x7f0a0081
            public const int Base_Widget_AppCompat_CompoundButton_CheckBox = 2131361921;
            
            // aapt resource value: 0x7f0a0082
            public const int Base_Widget_AppCompat_CompoundButton_RadioButton = 2131361922;
            
            // aapt resource value: 0x7f0a00c8
            public const int Base_Widget_AppCompat_CompoundButton_Switch = 2131361992;
            
            // aapt resource value: 0x7f0a001b
            public const int Base_Widget_AppCompat_DrawerArrowToggle = 2131361819;
            
            // aapt resource value: 0x7f0a00c9
            public const int Base_Widget_AppCompat_DrawerArrowToggle_Common = 2131361993;
            
            // aapt resource value: 0x7f0a0083
            public const int Base_Widget_AppCompat_DropDownItem_Spinner = 2131361923;
            
            // aapt resource value: 0x7f0a003a
            public const int Base_Widget_AppCompat_EditText = 2131361850;
            
            // aapt resource value: 0x7f0a0084
            public const int Base_Widget_AppCompat_ImageButton = 2131361924;
            
            // aapt resource value: 0x7f0a00ca
            public const int Base_Widget_AppCompat_Light_ActionBar = 2131361994;
            
            // aapt resource value: 0x7f0a00cb
            public const int Base_Widget_AppCompat_Light_ActionBar_Solid = 2131361995;
            
            // aapt resource value: 0x7f0a00cc
            public const int Base_Widget_AppCompat_Light_ActionBar_TabBar = 2131361996;
            
            // aapt resource value: 0x7f0a0085
            public const int Base_Widget_AppCompat_Light_ActionBar_TabText = 2131361925;
            
            // aapt resource value: 0x7f0a0086
            public const int Base_Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131361926;
            
            // aapt resource value: 0x7f0a0087
            public const int Base_Widget_AppCompat_Light_ActionBar_TabView = 2131361927;
            
            // aapt resource value: 0x7f0a0088
            public const int Base_Widget_AppCompat_Light_PopupMenu = 2131361928;
            
            // aapt resource value: 0x7f0a0089
            public const int Base_Widget_AppCompat_Light_PopupMenu_Overflow = 2131361929;
            
            // aapt resource value: 0x7f0a008a
            public const int Base_Widget_AppCompat_ListPopupWindow = 2131361930;
            
            // aapt resource value: 0x7f0a008b
            public const int Base_Widget_AppCompat_ListView = 2131361931;
            
            // aapt resource value: 0x7f0a008c
            public const int Base_Widget_AppCompat_ListView_DropDown = 2131361932;
            
            // aapt resource value: 0x7f0a008d
            public const int Base_Widget_AppCompat_ListView_Menu = 2131361933;
            
            // aapt resource value: 0x7f0a008e
            public const int Base_Widget_AppCompat_PopupMenu = 2131361934;
            
            // aapt resource value: 0x7f0a008f
            public const int Base_Widget_AppCompat_PopupMenu_Overflow = 2131361935;
            
            // aapt resource value: 0x7f0a00cd
            public const int Base_Widget_AppCompat_PopupWindow = 2131361997;
            
            // aapt resource value: 0x7f0a0030
            public const int Base_Widget_AppCompat_ProgressBar = 2131361840;
            
            // aapt resource value: 0x7f0a0031
            public const int Base_Widget_AppCompat_ProgressBar_Horizontal = 2131361841;
            
            // aapt resource value: 0x7f0a0090
            public const int Base_Widget_AppCompat_RatingBar = 2131361936;
            
            // aapt resource value: 0x7f0a009f
            public const int Base_Widget_AppCompat_RatingBar_Indicator = 2131361951;
            
            // aapt resource value: 0x7f0a00a0
            public const int Base_Widget_AppCompat_RatingBar_Small = 2131361952;
            
            // aapt resource value: 0x7f0a00ce
            public const int Base_Widget_AppCompat_SearchView = 2131361998;
            
            // aapt resource value: 0x7f0a00cf
            public const int Base_Widget_AppCompat_SearchView_ActionBar = 2131361999;
            
            // aapt resource value: 0x7f0a0091
            public const int Base_Widget_AppCompat_SeekBar = 2131361937;
            
            // aapt resource value: 0x7f0a0092
            public const int Base_Widget_AppCompat_Spinner = 2131361938;
            
            // aapt resource value: 0x7f0a001e
            public const int Base_Widget_AppCompat_Spinner_Underlined = 2131361822;
            
            // aapt resource value: 0x7f0a0093
            public const int Base_Widget_AppCompat_TextView_SpinnerItem = 2131361939;
            
            // aapt resource value: 0x7f0a00d0
            public const int Base_Widget_AppCompat_Toolbar = 2131362000;
            
            // aapt resource value: 0x7f0a0094
            public const int Base_Widget_AppCompat_Toolbar_Button_Navigation = 2131361940;
            
            // aapt resource value: 0x7f0a015b
            public const int Base_Widget_Design_TabLayout = 2131362139;
            
            // aapt resource value: 0x7f0a0017
            public const int CardView = 2131361815;
            
            // aapt resource value: 0x7f0a0019
            public const int CardView_Dark = 2131361817;
            
            // aapt resource value: 0x7f0a001a
            public const int CardView_Light = 2131361818;
            
            // aapt resource value: 0x7f0a0172
            public const int MainTheme = 2131362162;
            
            // aapt resource value: 0x7f0a0173
            public const int MainTheme_Base = 2131362163;
            
            // aapt resource value: 0x7f0a0032
            public const int Platform_AppCompat = 2131361842;
            
            // aapt resource value: 0x7f0a0033
            public const int Platform_AppCompat_Light = 2131361843;
            
            // aapt resource value: 0x7f0a0095
            public const int Platform_ThemeOverlay_AppCompat = 2131361941;
            
            // aapt resource value: 0x7f0a0096
            public const int Platform_ThemeOverlay_AppCompat_Dark = 2131361942;
            
            // aapt resource value: 0x7f0a0097
            public const int Platform_ThemeOverlay_AppCompat_Light = 2131361943;
            
            // aapt resource value: 0x7f0a0034
            public const int Platform_V11_AppCompat = 2131361844;
            
            // aapt resource value: 0x7f0a0035
            public const int Platform_V11_AppCompat_Light = 2131361845;
            
            // aapt resource value: 0x7f0a003c
            public const int Platform_V14_AppCompat = 2131361852;
            
            // aapt resource value: 0x7f0a003d
            public const int Platform_V14_AppCompat_Light = 2131361853;
            
            // aapt resource value: 0x7f0a0036
            public const int Platform_Widget_AppCompat_Spinner = 2131361846;
            
            // aapt resource value: 0x7f0a0043
            public const int RtlOverlay_DialogWindowTitle_AppCompat = 2131361859;
            
            // aapt resource value: 0x7f0a0044
            public const int RtlOverlay_Widget_AppCompat_ActionBar_TitleItem = 2131361860;
            
            // aapt resource value: 0x7f0a0045
            public const int RtlOverlay_Widget_AppCompat_DialogTitle_Icon = 2131361861;
            
            // aapt resource value: 0x7f0a0046
            public const int RtlOverlay_Widget_AppCompat_PopupMenuItem = 2131361862;
            
            // aapt resource value: 0x7f0a0047
            public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_InternalGroup = 2131361863;
            
            // aapt resource value: 0x7f0a0048
            public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_Text = 2131361864;
            
            // aapt resource value: 0x7f0a0049
            public const int RtlOverlay_Widget_AppCompat_Search_DropDown = 2131361865;
            
            // aapt resource value: 0x7f0a004a
            public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon1 = 2131361866;
            
            // aapt resource value: 0x7f0a004b
            public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon2 = 2131361867;
            
            // aapt resource value: 0x7f0a004c
            public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Query = 2131361868;
            
            // aapt resource value: 0x7f0a004d
            public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Text = 2131361869;
            
            // aapt resource value: 0x7f0a004e
            public const int RtlOverlay_Widget_AppCompat_SearchView_MagIcon = 2131361870;
            
            // aapt resource value: 0x7f0a004f
            public const int RtlUnderlay_Widget_AppCompat_ActionButton = 2131361871;
            
            // aapt resource value: 0x7f0a0050
            public const int RtlUnderlay_Widget_AppCompat_ActionButton_Overflow = 2131361872;
            
            // aapt resource value: 0x7f0a00d1
            public const int TextAppearance_AppCompat = 2131362001;
            
            // aapt resource value: 0x7f0a00d2
            public const int TextAppearance_AppCompat_Body1 = 2131362002;
            
            // aapt resource value: 0x7f0a00d3
            public const int TextAppearance_AppCompat_Body2 = 2131362003;
            
            // aapt resource value: 0x7f0a00d4
            public const int TextAppearance_AppCompat_Button = 2131362004;
            
            // aapt resource value: 0x7f0a00d5
            public const int TextAppearance_AppCompat_Caption = 2131362005;
            
            // aapt resource value: 0x7f0a00d6
            public const int TextAppearance_AppCompat_Display1 = 2131362006;
            
            // aapt resource value: 0x7f0a00d7
            public const int TextAppearance_AppCompat_Display2 = 2131362007;
            
            // aapt resource value: 0x7f0a00d8
            public const int TextAppearance_AppCompat_Display3 = 2131362008;
            
            // aapt resource value: 0x7f0a00d9
            public const int TextAppearance_AppCompat_Display4 = 2131362009;
            
            // aapt resource value: 0x7f0a00da
            public const int TextAppearance_AppCompat_Headline = 2131362010;
            
            // aapt resource value: 0x7f0a00db
            public const int TextAppearance_AppCompat_Inverse = 2131362011;
            
            // aapt resource value: 0x7f0a00dc
            public const int TextAppearance_AppCompat_Large = 2131362012;
            
            // aapt resource value: 0x7f0a00dd
            public const int TextAppearance_AppCompat_Large_Inverse = 2131362013;
            
            // aapt resource value: 0x7f0a00de
            public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131362014;
            
            // aapt resource value: 0x7f0a00df
            public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131362015;
            
            // aapt resource value: 0x7f0a00e0
            public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131362016;
            
            // aapt resource value: 0x7f0a00e1
            public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131362017;
            
            // aapt resource value: 0x7f0a00e2
            public const int TextAppearance_AppCompat_Medium = 2131362018;
            
            // aapt resource value: 0x7f0a00e3
            public const int TextAppearance_AppCompat_Medium_Inverse = 2131362019;
            
            // aapt resource value: 0x7f0a00e4
            public const int TextAppearance_AppCompat_Menu = 2131362020;
            
            // aapt resource value: 0x7f0a00e5
            public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131362021;
            
            // aapt resource value: 0x7f0a00e6
            public const int TextAppearance_AppCompat_SearchResult_Title = 2131362022;
            
            // aapt resource value: 0x7f0a00e7
            public const int TextAppearance_AppCompat_Small = 2131362023;
            
            // aapt resource value: 0x7f0a00e8
            public const int TextAppearance_AppCompat_Small_Inverse = 2131362024;
            
            // aapt resource value: 0x7f0a00e9
            public const int TextAppearance_AppCompat_Subhead = 2131362025;
            
            // aapt resource value: 0x7f0a00ea
            public const int TextAppearance_AppCompat_Subhead_Inverse = 2131362026;
            
            // aapt resource value: 0x7f0a00eb
            public const int TextAppearance_AppCompat_Title = 2131362027;
            
            // aapt resource value: 0x7f0a00ec
            public const int TextAppearance_AppCompat_Title_Inverse = 2131362028;
            
            // aapt resource value: 0x7f0a00ed
            public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131362029;
            
            // aapt resource value: 0x7f0a00ee
            public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131362030;
            
            // aapt resource value: 0x7f0a00ef
            public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131362031;
            
            // aapt resource value: 0x7f0a00f0
            public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131362032;
            
            // aapt resource value: 0x7f0a00f1
            public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131362033;
            
            // aapt resource value: 0x7f0a00f2
            public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131362034;
            
            // aapt resource value: 0x7f0a00f3
            public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131362035;
            
            // aapt resource value: 0x7f0a00f4
            public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131362036;
            
            // aapt resource value: 0x7f0a00f5
            public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131362037;
            
            // aapt resource value: 0x7f0a00f6
            public const int TextAppearance_AppCompat_Widget_Button = 2131362038;
            
            // aapt resource value: 0x7f0a00f7
            public const int TextAppearance_AppCompat_Widget_Button_Inverse = 2131362039;
            
            // aapt resource value: 0x7f0a00f8
            public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131362040;
            
            // aapt resource value: 0x7f0a00f9
            public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131362041;
            
            // aapt resource value: 0x7f0a00fa
            public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131362042;
            
            // aapt resource value: 0x7f0a00fb
            public const int TextAppearance_AppCompat_Widget_Switch = 2131362043;
            
            // aapt resource value: 0x7f0a00fc
            public const int TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131362044;
            
            // aapt resource value: 0x7f0a015c
            public const int TextAppearance_Design_CollapsingToolbar_Expanded = 2131362140;
            
            // aapt resource value: 0x7f0a015d
            public const int TextAppearance_Design_Counter = 2131362141;
            
            // aapt resource value: 0x7f0a015e
            public const int TextAppearance_Design_Counter_Overflow = 2131362142;
            
            // aapt resource value: 0x7f0a015f
            public const int TextAppearance_Design_Error = 2131362143;
            
            // aapt resource value: 0x7f0a0160
            public const int TextAppearance_Design_Hint = 2131362144;
            
            // aapt resource value: 0x7f0a0161
            public const int TextAppearance_Design_Snackbar_Message = 2131362145;
            
            // aapt resource value: 0x7f0a0162
            public const int TextAppearance_Design_Tab = 2131362146;
            
            // aapt resource value: 0x7f0a003e
            public const int TextAppearance_StatusBar_EventContent = 2131361854;
            
            // aapt resource value: 0x7f0a003f
            public const int TextAppearance_StatusBar_EventContent_Info = 2131361855;
            
            // aapt resource value: 0x7f0a0040
            public const int TextAppearance_StatusBar_EventContent_Line2 = 2131361856;
            
            // aapt resource value: 0x7f0a0041
            public const int TextAppearance_StatusBar_EventContent_Time = 2131361857;
            
            // aapt resource value: 0x7f0a0042
            public const int TextAppearance_StatusBar_EventContent_Title = 2131361858;
            
            // aapt resource value: 0x7f0a00fd
            public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131362045;
            
            // aapt resource value: 0x7f0a00fe
            public const int TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131362046;
            
            // aapt resource value: 0x7f0a00ff
            public const int TextAppearance_Widget_AppCompat_Toolbar_Title = 2131362047;
            
            // aapt resource value: 0x7f0a0100
            public const int Theme_AppCompat = 2131362048;
            
            // aapt resource value: 0x7f0a0101
            public const int Theme_AppCompat_CompactMenu = 2131362049;
            
            // aapt resource value: 0x7f0a001f
            public const int Theme_AppCompat_DayNight = 2131361823;
            
            // aapt resource value: 0x7f0a0020
            public const int Theme_AppCompat_DayNight_DarkActionBar = 2131361824;
            
            // aapt resource value: 0x7f0a0021
            public const int Theme_AppCompat_DayNight_Dialog = 2131361825;
            
            // aapt resource value: 0x7f0a0022
            public const int Theme_AppCompat_DayNight_Dialog_Alert = 2131361826;
            
            // aapt resource value: 0x7f0a0023
            public const int Theme_AppCompat_DayNight_Dialog_MinWidth = 2131361827;
            
            // aapt resource value: 0x7f0a0024
            public const int Theme_AppCompat_DayNight_DialogWhenLarge = 2131361828;
            
            // aapt resource value: 0x7f0a0025
            public const int Theme_AppCompat_DayNight_NoActionBar = 2131361829;
            
            // aapt resource value: 0x7f0a0102
            public const int Theme_AppCompat_Dialog = 2131362050;
            
            // aapt resource value: 0x7f0a0103
            public const int Theme_AppCompat_Dialog_Alert = 2131362051;
            
            // aapt resource value: 0x7f0a0104
            public const int Theme_AppCompat_Dialog_MinWidth = 2131362052;
            
            // aapt resource value: 0x7f0a0105
            public const int Theme_AppCompat_DialogWhenLarge = 2131362053;
            
            // aapt resource value: 0x7f0a0106
            public const int Theme_AppCompat_Light = 2131362054;
            
            // aapt resource value: 0x7f0a0107
            public const int Theme_AppCompat_Light_DarkActionBar = 2131362055;
            
            // aapt resource value: 0x7f0a0108
            public const int Theme_AppCompat_Light_Dialog = 2131362056;
            
            // aapt resource value: 0x7f0a0109
            public const int Theme_AppCompat_Light_Dialog_Alert = 2131362057;
            
            // aapt resource value: 0x7f0a010a
            public const int Theme_AppCompat_Light_Dialog_MinWidth = 2131362058;
            
            // aapt resource value: 0x7f0a010b
            public const int Theme_AppCompat_Light_DialogWhenLarge = 2131362059;
            
            // aapt resource value: 0x7f0a010c
            public const int Theme_AppCompat_Light_NoActionBar = 2131362060;
            
            // aapt resource value: 0x7f0a010d
            public const int Theme_AppCompat_NoActionBar = 2131362061;
            
            // aapt resource value: 0x7f0a0163
            public const int Theme_Design = 2131362147;
            
            // aapt resource value: 0x7f0a0164
            public const int Theme_Design_BottomSheetDialog = 2131362148;
            
            // aapt resource value: 0x7f0a0165
            public const int Theme_Design_Light = 2131362149;
            
            // aapt resource value: 0x7f0a0166
            public const int Theme_Design_Light_BottomSheetDialog = 2131362150;
            
            // aapt resource value: 0x7f0a0167
            public const int Theme_Design_Light_NoActionBar = 2131362151;
            
            // aapt resource value: 0x7f0a0168
            public const int Theme_Design_NoActionBar = 2131362152;
            
            // aapt resource value: 0x7f0a0000
            public const int Theme_MediaRouter = 2131361792;
            
            // aapt resource value: 0x7f0a0001
            public const int Theme_MediaRouter_Light = 2131361793;
            
            // aapt resource value: 0x7f0a0002
            public const int Theme_MediaRouter_Light_DarkControlPanel = 2131361794;
            
            // aapt resource value: 0x7f0a0003
            public const int Theme_MediaRouter_LightControlPanel = 2131361795;
            
            // aapt resource value: 0x7f0a0176
            public const int Theme_Splash = 2131362166;
            
            // aapt resource value: 0x7f0a010e
            public const int ThemeOverlay_AppCompat = 2131362062;
            
            // aapt resource value: 0x7f0a010f
            public const int ThemeOverlay_AppCompat_ActionBar = 2131362063;
            
            // aapt resource value: 0x7f0a0110
            public const int ThemeOverlay_AppCompat_Dark = 2131362064;
            
            // aapt resource value: 0x7f0a0111
            public const int ThemeOverlay_AppCompat_Dark_ActionBar = 2131362065;
            
            // aapt resource value: 0x7f0a0112
            public const int ThemeOverlay_AppCompat_Light = 2131362066;
            
            // aapt resource value: 0x7f0a0174
            public const int ToolbarStyle = 2131362164;
            
            // aapt resource value: 0x7f0a0113
            public const int Widget_AppCompat_ActionBar = 2131362067;
            
            // aapt resource value: 0x7f0a0114
            public const int Widget_AppCompat_ActionBar_Solid = 2131362068;
            
            // aapt resource value: 0x7f0a0115
            public const int Widget_AppCompat_ActionBar_TabBar = 2131362069;
            
            // aapt resource value: 0x7f0a0116
            public const int Widget_AppCompat_ActionBar_TabText = 2131362070;
            
            // aapt resource value: 0x7f0a0117
            public const int Widget_AppCompat_ActionBar_TabView = 2131362071;
            
            // aapt resource value: 0x7f0a0118
            public const int Widget_AppCompat_ActionButton = 2131362072;
            
            // aapt resource value: 0x7f0a0119
            public const int Widget_AppCompat_ActionButton_CloseMode = 2131362073;
            
            // aapt resource value: 0x7f0a011a
            public const int Widget_AppCompat_ActionButton_Overflow = 2131362074;
            
            // aapt resource value: 0x7f0a011b
            public const int Widget_AppCompat_ActionMode = 2131362075;
            
            // aapt resource value: 0x7f0a011c
            public const int Widget_AppCompat_ActivityChooserView = 2131362076;
            
            // aapt resource value: 0x7f0a011d
            public const int Widget_AppCompat_AutoCompleteTextView = 2131362077;
            
            // aapt resource value: 0x7f0a011e
            public const int Widget_AppCompat_Button = 2131362078;
            
            // aapt resource value: 0x7f0a011f
            public const int Widget_AppCompat_Button_Borderless = 2131362079;
            
            // aapt resource value: 0x7f0a0120
            public const int Widget_AppCompat_Button_Borderless_Colored = 2131362080;
            
            // aapt resource value: 0x7f0a0121
            public const int Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131362081;
            
            // aapt resource value: 0x7f0a0122
            public const int Widget_AppCompat_Button_Colored = 2131362082;
            
            // aapt resource value: 0x7f0a0123
            public const int Widget_AppCompat_Button_Small = 2131362083;
            
            // aapt resource value: 0x7f0a0124
            public const int Widget_AppCompat_ButtonBar = 2131362084;
            
            // aapt resource value: 0x7f0a0125
            public const int Widget_AppCompat_ButtonBar_AlertDialog = 2131362085;
            
            // aapt resource value: 0x7f0a0126
            public const int Widget_AppCompat_CompoundButton_CheckBox = 2131362086;
            
            // aapt resource value: 0x7f0a0127
            public const int Widget_AppCompat_CompoundButton_RadioButton = 2131362087;
            
            // aapt resource value: 0x7f0a0128
            public const int Widget_AppCompat_CompoundButton_Switch = 2131362088;
            
            // aapt resource value: 0x7f0a0129
            public const int Widget_AppCompat_DrawerArrowToggle = 2131362089;
            
            // aapt resource value: 0x7f0a012a
            public const int Widget_AppCompat_DropDownItem_Spinner = 2131362090;
            
            // aapt resource value: 0x7f0a012b
            public const int Widget_AppCompat_EditText = 2131362091;
            
            // aapt resource value: 0x7f0a012c
            public const int Widget_AppCompat_ImageButton = 2131362092;
            
            // aapt resource value: 0x7f0a012d
            public const int Widget_AppCompat_Light_ActionBar = 2131362093;
            
            // aapt resource value: 0x7f0a012e
            public const int Widget_AppCompat_Light_ActionBar_Solid = 2131362094;
            
            // aapt resource value: 0x7f0a012f
            public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131362095;
            
            // aapt resource value: 0x7f0a0130
            public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131362096;
            
            // aapt resource value: 0x7f0a0131
            public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131362097;
            
            // aapt resource value: 0x7f0a0132
            public const int Widget_AppCompat_Light_ActionBar_TabText = 2131362098;
            
            // aapt resource value: 0x7f0a0133
            public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131362099;
            
            // aapt resource value: 0x7f0a0134
            public const int Widget_AppCompat_Light_ActionBar_TabView = 2131362100;
            
            // aapt resource value: 0x7f0a0135
            public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131362101;
            
            // aapt resource value: 0x7f0a0136
            public const int Widget_AppCompat_Light_ActionButton = 2131362102;
            
            // aapt resource value: 0x7f0a0137
            public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131362103;
            
            // aapt resource value: 0x7f0a0138
            public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131362104;
            
            // aapt resource value: 0x7f0a0139
            public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131362105;
            
            // aapt resource value: 0x7f0a013a
            public const int Widget_AppCompat_Light_ActivityChooserView = 2131362106;
            
            // aapt resource value: 0x7f0a013b
            public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131362107;
            
            // aapt resource value: 0x7f0a013c
            public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131362108;
            
            // aapt resource value: 0x7f0a013d
            public const int Widget_AppCompat_Light_ListPopupWindow = 2131362109;
            
            // aapt resource value: 0x7f0a013e
            public const int Widget_AppCompat_Light_ListView_DropDown = 2131362110;
            
            // aapt resource value: 0x7f0a013f
            public const int Widget_AppCompat_Light_PopupMenu = 2131362111;
            
            // aapt resource value: 0x7f0a0140
            public const int Widget_AppCompat_Light_PopupMenu_Overflow = 2131362112;
            
            // aapt resource value: 0x7f0a0141
            public const int Widget_AppCompat_Light_SearchView = 2131362113;
            
            // aapt resource value: 0x7f0a0142
            public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131362114;
            
            // aapt resource value: 0x7f0a0143
            public const int Widget_AppCompat_ListPopupWindow = 2131362115;
            
            // aapt resource value: 0x7f0a0144
            public const int Widget_AppCompat_ListView = 2131362116;
            
            // aapt resource value: 0x7f0a0145
            public const int Widget_AppCompat_ListView_DropDown = 2131362117;
            
            // aapt resource value: 0x7f0a0146
            public const int Widget_AppCompat_ListView_Menu = 2131362118;
            
            // aapt resource value: 0x7f0a0147
            public const int Widget_AppCompat_PopupMenu = 2131362119;
            
            // aapt resource value: 0x7f0a0148
            public const int Widget_AppCompat_PopupMenu_Overflow = 2131362120;
            
            // aapt resource value: 0x7f0a0149
            public const int Widget_AppCompat_PopupWindow = 2131362121;
            
            // aapt resource value: 0x7f0a014a
            public const int Widget_AppCompat_ProgressBar = 2131362122;
            
            // aapt resource value: 0x7f0a014b
            public const int Widget_AppCompat_ProgressBar_Horizontal = 2131362123;
            
            // aapt resource value: 0x7f0a014c
            public const int Widget_AppCompat_RatingBar = 2131362124;
            
            // aapt resource value: 0x7f0a014d
            public const int Widget_AppCompat_RatingBar_Indicator = 2131362125;
            
            // aapt resource value: 0x7f0a014e
            public const int Widget_AppCompat_RatingBar_Small = 2131362126;
            
            // aapt resource value: 0x7f0a014f
            public const int Widget_AppCompat_SearchView = 2131362127;
            
            // aapt resource value: 0x7f0a0150
            public const int Widget_AppCompat_SearchView_ActionBar = 2131362128;
            
            // aapt resource value: 0x7f0a0151
            public const int Widget_AppCompat_SeekBar = 2131362129;
            
            // aapt resource value: 0x7f0a0152
            public const int Widget_AppCompat_Spinner = 2131362130;
            
            // aapt resource value: 0x7f0a0153
            public const int Widget_AppCompat_Spinner_DropDown = 2131362131;
            
            // aapt resource value: 0x7f0a0154
            public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131362132;
            
            // aapt resource value: 0x7f0a0155
            public const int Widget_AppCompat_Spinner_Underlined = 2131362133;
            
            // aapt resource value: 0x7f0a0156
            public const int Widget_AppCompat_TextView_SpinnerItem = 2131362134;
            
            // aapt resource value: 0x7f0a0157
            public const int Widget_AppCompat_Toolbar = 2131362135;
            
            // aapt resource value: 0x7f0a0158
            public const int Widget_AppCompat_Toolbar_Button_Navigation = 2131362136;
            
            // aapt resource value: 0x7f0a0169
            public const int Widget_Design_AppBarLayout = 2131362153;
            
            // aapt resource value: 0x7f0a016a
            public const int Widget_Design_BottomSheet_Modal = 2131362154;
            
            // aapt resource value: 0x7f0a016b
            public const int Widget_Design_CollapsingToolbar = 2131362155;
            
            // aapt resource value: 0x7f0a016c
            public const int Widget_Design_CoordinatorLayout = 2131362156;
            
            // aapt resource value: 0x7f0a016d
            public const int Widget_Design_FloatingActionButton = 2131362157;
            
            // aapt resource value: 0x7f0a016e
            public const int Widget_Design_NavigationView = 2131362158;
            
            // aapt resource value: 0x7f0a016f
            public const int Widget_Design_ScrimInsetsFrameLayout = 2131362159;
            
            // aapt resource value: 0x7f0a0170
            public const int Widget_Design_Snackbar = 2131362160;
            
            // aapt resource value: 0x7f0a0159
            public const int Widget_Design_TabLayout = 2131362137;
            
            // aapt resource value: 0x7f0a0171
            public const int Widget_Design_TextInputLayout = 2131362161;
            
            // aapt resource value: 0x7f0a0004
            public const int Widget_MediaRouter_ChooserText = 2131361796;
            
            // aapt resource value: 0x7f0a0005
            public const int Widget_MediaRouter_ChooserText_Primary = 2131361797;
            
            // aapt resource value: 0x7f0a0006
            public const int Widget_MediaRouter_ChooserText_Primary_Dark = 2131361798;
            
            // aapt resource value: 0x7f0a0007
            public const int Widget_MediaRouter_ChooserText_Primary_Light = 2131361799;
            
            // aapt resource value: 0x7f0a0008
            public const int Widget_MediaRouter_ChooserText_Secondary = 2131361800;
            
            // aapt resource value: 0x7f0a0009
            public const int Widget_MediaRouter_ChooserText_Secondary_Dark = 2131361801;
            
            // aapt resource value: 0x7f0a000a
            public const int Widget_MediaRouter_ChooserText_Secondary_Light = 2131361802;
            
            // aapt resource value: 0x7f0a000b
            public const int Widget_MediaRouter_ControllerText = 2131361803;
            
            // aapt resource value: 0x7f0a000c
            public const int Widget_MediaRouter_ControllerText_Primary = 2131361804;
            
            // aapt resource value: 0x7f0a000d
            public const int Widget_MediaRouter_ControllerText_Primary_Dark = 2131361805;
            
            // aapt resource value: 0x7f0a000e
            public const int Widget_MediaRouter_ControllerText_Primary_Light = 2131361806;
            
            // aapt resource value: 0x7f0a000f
            public const int Widget_MediaRouter_ControllerText_Secondary = 2131361807;
            
            // aapt resource value: 0x7f0a0010
            public const int Widget_MediaRouter_ControllerText_Secondary_Dark = 2131361808;
            
            // aapt resource value: 0x7f0a0011
            public const int Widget_MediaRouter_ControllerText_Secondary_Light = 2131361809;
            
            // aapt resource value: 0x7f0a0012
            public const int Widget_MediaRouter_ControllerText_Title = 2131361810;
            
            // aapt resource value: 0x7f0a0013
            public const int Widget_MediaRouter_ControllerText_Title_Dark = 2131361811;
            
            // aapt resource value: 0x7f0a0014
            public const int Widget_MediaRouter_ControllerText_Title_Light = 2131361812;
            
            // aapt resource value: 0x7f0a0015
            public const int Widget_MediaRouter_Light_MediaRouteButton = 2131361813;
            
            // aapt resource value: 0x7f0a0016
            public const int Widget_MediaRouter_MediaRouteButton = 2131361814;
            
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
    }
}
#pragma warning restore 1591
