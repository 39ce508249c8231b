// Stand-in for the Bunifu animator (BunifuAnimatorNS), which is not served by any package
// registry here. Show and ShowSync make the control visible at once; the animation settings and
// decorations are only held.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BunifuAnimatorNS
{
    public enum AnimationType { Custom, Rotate, HorizSlide, VertSlide, Scale, ScaleAndRotate, HorizSlideAndRotate, ScaleAndHorizSlide, Transparent, Leaf, Mosaic, Particles, VertBlind, HorizBlind }
    public enum DecorationType { None, BottomMirror, Custom }

    public class Animation
    {
        public bool AnimateOnlyDifferences { get; set; }
        public PointF BlindCoeff { get; set; }
        public float LeafCoeff { get; set; }
        public float MaxTime { get; set; }
        public float MinTime { get; set; }
        public PointF MosaicCoeff { get; set; }
        public PointF MosaicShift { get; set; }
        public int MosaicSize { get; set; }
        public Padding Padding { get; set; }
        public float RotateCoeff { get; set; }
        public float RotateLimit { get; set; }
        public PointF ScaleCoeff { get; set; }
        public PointF SlideCoeff { get; set; }
        public float TimeCoeff { get; set; }
        public float TransparencyCoeff { get; set; }
    }

    public class BunifuTransition : Component
    {
        private readonly Dictionary<Control, DecorationType> decorations = new Dictionary<Control, DecorationType>();

        public BunifuTransition(IContainer container) { container.Add(this); }

        public AnimationType AnimationType { get; set; }
        public Cursor Cursor { get; set; }
        public Animation DefaultAnimation { get; set; } = new Animation();
        public float TimeStep { get; set; }

        public void SetDecoration(Control control, DecorationType decoration)
        {
            decorations[control] = decoration;
        }

        public void Show(Control control)
        {
            control.Visible = true;
        }

        public void ShowSync(Control control)
        {
            Show(control);
        }
    }
}
