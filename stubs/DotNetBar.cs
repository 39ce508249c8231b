// Stand-in for the DevComponents DotNetBar control suite, which is not served by any package
// registry here. Only the members that the program's forms use: plain WinForms controls that keep
// the settings the designers give them and draw themselves simply.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eStyle { Office2007Blue, Office2007VistaGlass, Metro }
    public enum eDotNetBarStyle { OfficeXP, Office2007, Metro, StyleManagerControlled }
    public enum eColorSchemePart { None, PanelBackground, PanelBackground2, PanelText, ItemPressedBorder, ItemPressedText }
    public enum eBorderType { None, SingleLine }
    public enum eCornerType { Square, Rounded }
    public enum eImagePosition { Left, Right, Top, Bottom }
    public enum eCircularProgressType { Line, Donut }
    public enum eSliderLabelPosition { Left, Right, Top, Bottom }

    /// <summary>A form with the suite's look; here a plain Form.</summary>
    public class Office2007Form : Form
    {
        public bool EnableGlass { get; set; }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Under Mono a closed message box stays owned by its window; when both are collected,
            // its finalizer lays out the dead window with freed fonts and ends the program.
            foreach (Form owned in OwnedForms)
            {
                owned.Owner = null;
            }
            base.OnFormClosed(e);
        }
    }

    /// <summary>Holds the application-wide style; nothing is restyled by it here.</summary>
    public class StyleManager : Component
    {
        public StyleManager(IContainer container) { container.Add(this); }
        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }

    public class StyleManagerAmbient : Component
    {
        public StyleManagerAmbient(IContainer container) { container.Add(this); }
    }

    /// <summary>A colour given either directly or as a part of the colour scheme.</summary>
    public class ColorEx
    {
        public Color Color { get; set; } = Color.Empty;
        public eColorSchemePart ColorSchemePart { get; set; }

        public Color Resolve(Color fallback)
        {
            if (!Color.IsEmpty) return Color;
            switch (ColorSchemePart)
            {
                case eColorSchemePart.PanelBackground: return Color.FromArgb(227, 239, 255);
                case eColorSchemePart.PanelBackground2: return Color.FromArgb(175, 210, 255);
                case eColorSchemePart.PanelText:
                case eColorSchemePart.ItemPressedText: return Color.Black;
                case eColorSchemePart.ItemPressedBorder: return Color.FromArgb(43, 87, 154);
                default: return fallback;
            }
        }
    }

    public class ElementStyle
    {
        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public Image BackgroundImage { get; set; }
        public eBorderType Border { get; set; }
        public eCornerType CornerType { get; set; }
        public int GradientAngle { get; set; }
    }

    /// <summary>A panel painted with its style's gradient, background image and border.</summary>
    public class PanelEx : Panel
    {
        public PanelEx() { DoubleBuffered = true; ResizeRedraw = true; }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0) return;
            Color c1 = Style.BackColor1.Resolve(BackColor), c2 = Style.BackColor2.Resolve(c1);
            using (var b = new LinearGradientBrush(r, c1, c2, Style.GradientAngle))
                e.Graphics.FillRectangle(b, r);
            if (Style.BackgroundImage != null)
                e.Graphics.DrawImage(Style.BackgroundImage, r);
            if (Style.Border == eBorderType.SingleLine)
                using (var p = new Pen(Style.BorderColor.Resolve(Color.Black)))
                    e.Graphics.DrawRectangle(p, 0, 0, r.Width - 1, r.Height - 1);
        }
    }

    /// <summary>A button whose image stands beside or above its text.</summary>
    public class ButtonX : Button
    {
        private eImagePosition imagePosition;
        public bool FocusCuesEnabled { get; set; } = true;

        public eImagePosition ImagePosition
        {
            get { return imagePosition; }
            set
            {
                imagePosition = value;
                TextImageRelation = value == eImagePosition.Top ? TextImageRelation.ImageAboveText
                    : value == eImagePosition.Bottom ? TextImageRelation.TextAboveImage
                    : value == eImagePosition.Right ? TextImageRelation.TextBeforeImage
                    : TextImageRelation.ImageBeforeText;
            }
        }

        protected override bool ShowFocusCues { get { return FocusCuesEnabled && base.ShowFocusCues; } }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public struct MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
            CanvasColor = canvasColor;
            BaseColor = baseColor;
        }
        public Color CanvasColor { get; }
        public Color BaseColor { get; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A spinning donut that turns while IsRunning is set.</summary>
    public class CircularProgress : Control
    {
        private readonly Timer timer = new Timer { Interval = 50 };
        private int angle;

        public CircularProgress()
        {
            DoubleBuffered = true;
            timer.Tick += (s, e) => { angle = (angle + 30) % 360; Invalidate(); };
        }

        public int AnimationSpeed { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool FocusCuesEnabled { get; set; }
        public eCircularProgressType ProgressBarType { get; set; }
        public Color ProgressColor { get; set; } = Color.DodgerBlue;
        public eDotNetBarStyle Style { get; set; }

        public bool IsRunning
        {
            get { return timer.Enabled; }
            set { timer.Enabled = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int d = Math.Min(Width, Height) - 8;
            if (d <= 0 || !IsRunning) return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (var p = new Pen(ProgressColor, Math.Max(2, d / 6)))
                e.Graphics.DrawArc(p, (Width - d) / 2, (Height - d) / 2, d, d, angle, 270);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }

    public class Slider : TrackBar
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eSliderLabelPosition LabelPosition { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }
}
