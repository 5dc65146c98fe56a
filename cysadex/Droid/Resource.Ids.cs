// The ids of the app's own resources under Resources/ (layout, id, drawable), beside the
// library ones of Resource.Designer.cs.
namespace cysadex.Droid
{
    public partial class Resource
    {
        public partial class Drawable
        {
            // aapt resource value: 0x7f070000
            public const int CYSADEXBigLogo = 2131165184;

            // aapt resource value: 0x7f070001
            public const int FrameBackground = 2131165185;

            // aapt resource value: 0x7f070002
            public const int ic_launcher = 2131165186;
        }

        public partial class Id
        {
            // aapt resource value: 0x7f080000
            public const int details = 2131230720;

            // aapt resource value: 0x7f080001
            public const int eventTimeEnd = 2131230721;

            // aapt resource value: 0x7f080002
            public const int eventTimeStart = 2131230722;

            // aapt resource value: 0x7f080003
            public const int filiere = 2131230723;

            // aapt resource value: 0x7f080004
            public const int line = 2131230724;

            // aapt resource value: 0x7f080005
            public const int main_container = 2131230725;

            // aapt resource value: 0x7f080006
            public const int theClass = 2131230726;

            // aapt resource value: 0x7f080007
            public const int title = 2131230727;
        }

        public partial class Layout
        {
            // aapt resource value: 0x7f0b0000
            public const int dayview_item = 2131427328;

            // aapt resource value: 0x7f0b0001
            public const int eventmanager_list_item = 2131427329;

            // aapt resource value: 0x7f0b0002
            public const int Tabbar = 2131427330;

            // aapt resource value: 0x7f0b0003
            public const int Toolbar = 2131427331;
        }
    }
}
