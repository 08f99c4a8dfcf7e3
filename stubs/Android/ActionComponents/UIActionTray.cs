// Stand-in for Appracatappra ActionComponents' UIActionTray: a view group that holds a tray's views
// and its settings; the device shows its contents while it is visible.
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Appracatappra.ActionComponents.ActionTray
{
    public enum UIActionTrayOrientation { Right, Bottom, Top }

    public enum UIActionTrayType { Action, Right, Static, Popup }

    public enum UIActionTrayFrameType { Top, Dim, Medium, Rectangle }

    public enum UIActionTrayTabType { Visible, Help, MediumOvalSingleArrow, FolderNotch }

    public class UIActionTrayAppearance
    {
        public Color background;
        public Color border;
    }

    public class UIActionTray : ViewGroup
    {
        public UIActionTray(Context context = null) : base(context) { }

        public UIActionTrayAppearance appearance = new UIActionTrayAppearance();
        public UIActionTrayOrientation orientation;
        public UIActionTrayType trayType;
        public UIActionTrayFrameType frameType;
        public UIActionTrayTabType tabType;

        public int TopMargin { get; set; }
    }

    public class UIActionTrayManager { }
}
