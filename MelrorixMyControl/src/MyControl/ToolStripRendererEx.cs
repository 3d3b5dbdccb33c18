/*
 * Gives the program's menus flat light-blue colours from one shared renderer. GetInstance creates
 * it on first call and returns the same object afterwards. The nested table overrides only the
 * entries listed, and every other colour keeps its ProfessionalColorTable default.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Melrorix.MyControl.MyControl
{
    /// <summary>Light blue renderer for the program's menus; one shared instance (GetInstance).</summary>
    public class ToolStripRendererEx : ToolStripProfessionalRenderer
    {
        private static ToolStripRendererEx instance;

        private ToolStripRendererEx()
            : base(new ColorsEx())
        {
            // Squares off the corners of the strips it renders.
            RoundedEdges = false;
        }

        public static ToolStripRendererEx GetInstance()
        {
            if (instance == null)
                instance = new ToolStripRendererEx();
            return instance;
        }

        private class ColorsEx : ProfessionalColorTable
        {
            /// <summary>
            /// The same blue and border colours as MyComboBox's button and frame.
            /// </summary>
            public override Color MenuItemSelected { get { return Color.FromArgb(202, 224, 238); } }
            public override Color MenuItemBorder { get { return Color.FromArgb(166, 192, 209); } }
            public override Color MenuBorder { get { return Color.FromArgb(166, 192, 209); } }
            public override Color ToolStripDropDownBackground { get { return Color.White; } }
            /// <summary>
            /// All three stops are equal, so the image margin is flat rather than a gradient.
            /// </summary>
            public override Color ImageMarginGradientBegin { get { return Color.FromArgb(242, 250, 253); } }
            public override Color ImageMarginGradientMiddle { get { return Color.FromArgb(242, 250, 253); } }
            public override Color ImageMarginGradientEnd { get { return Color.FromArgb(242, 250, 253); } }
        }
    }
}
