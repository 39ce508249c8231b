/*
 * Shows a borderless, always-on-top splash window with a spinning donut indicator and an
 * "Initializing ..." label, then replaces it with Form1. When the form is shown, a 10 ms timer
 * starts, and its tick handler counts up until the handoff.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.Metro.ColorTables;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AUTOCLUSTER
{
    public class splashScreen : Office2007Form
    {
        /// <summary>
        /// Ticks seen so far; starts at 0 and only timer1_Tick changes it.
        /// </summary>
        private int count;

        public splashScreen()
        {
            InitializeComponent();
            Shown +=
            new EventHandler(SplashScreen_Shown);
        }

        private void SplashScreen_Shown(object sender,EventArgs e)
        {
            
                        timer1.Enabled = true;
                        circularProgress1.IsRunning = true;
                        initLabel.Visible  = true;        
                
                
        }

        private void BunifuFormFadeTransition1_TransitionEnd(object sender, EventArgs e)
        {
                       
        }
        
        /// <summary>
        /// The check runs before the increment, so Form1 opens on the 101st tick: ticks 1 to 100
        /// raise count from 0 to 100. Disabling the timer first keeps later ticks from opening more
        /// Form1 windows.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (count == 100)
            {
                timer1.Enabled = false;
                Hide();
                new Form1().Show();
            }
            else
            {
                count++;
            }
        }
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private StyleManager styleManager1;
        private StyleManagerAmbient styleManagerAmbient1;
        private PanelEx panelEx1;
        private Timer timer1;
        private Label initLabel;
        private CircularProgress circularProgress1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The form's back color and TransparencyKey are both Fuchsia, so any client area the
        /// rounded panel leaves unpainted shows through as transparent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(splashScreen));
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.circularProgress1 = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.initLabel = new System.Windows.Forms.Label();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007VistaGlass;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(43, 87, 154));
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.Color.Transparent;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.initLabel);
            this.panelEx1.Controls.Add(this.circularProgress1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(624, 387);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("resource.BackgroundImage")));
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.Color = System.Drawing.Color.Black;
            this.panelEx1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // circularProgress1
            // 
            this.circularProgress1.AnimationSpeed = 10;
            // 
            // 
            // 
            this.circularProgress1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.circularProgress1.FocusCuesEnabled = false;
            this.circularProgress1.Location = new System.Drawing.Point(12, 337);
            this.circularProgress1.Name = "circularProgress1";
            this.circularProgress1.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Donut;
            this.circularProgress1.ProgressColor = System.Drawing.Color.DeepSkyBlue;
            this.circularProgress1.Size = new System.Drawing.Size(38, 38);
            this.circularProgress1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularProgress1.TabIndex = 0;
            // 
            // initLabel
            // 
            this.initLabel.AutoSize = true;
            this.initLabel.ForeColor = System.Drawing.Color.White;
            this.initLabel.Location = new System.Drawing.Point(57, 347);
            this.initLabel.Name = "initLabel";
            this.initLabel.Size = new System.Drawing.Size(85, 17);
            this.initLabel.TabIndex = 1;
            this.initLabel.Text = "Initializing ...";
            this.initLabel.Visible = false;
            // 
            // splashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Fuchsia;
            this.ClientSize = new System.Drawing.Size(624, 387);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "splashScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "splashScreen";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }        
        #endregion
    }
}
