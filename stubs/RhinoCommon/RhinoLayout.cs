// Stand-in for RhinoCommon's Rhino.UI.Controls.RhinoLayout (Rhino is a CAD host, neither served nor rebuilt
// here). Panel colour styling is Rhino's own theming; there is none to turn off here.
using Eto.Forms;

namespace Rhino.UI.Controls
{
    public static class RhinoLayout
    {
        public enum DisablePanelColorStylingProperty
        {
            All,
        }

        public static void DisablePanelColorStyling(Control control, DisablePanelColorStylingProperty property)
        {
        }
    }
}
