// Stand-in for DevExpress.Utils.AppearanceObject and DevExpress.LookAndFeel.UserLookAndFeel,
// which no registry serves. Style values only: they are kept as set and change nothing.
using System.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        public AppearanceObject() { Options = new AppearanceOptions(); }

        public Font Font { get; set; }

        public AppearanceOptions Options { get; private set; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
    }
}
