namespace AUTOCLUSTER
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.Panel panel2;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.OpenFileDialog openF;
        private System.Windows.Forms.PictureBox pictureBox1;
        private unvell.ReoGrid.ReoGridControl reoGridView;
        private System.Windows.Forms.SaveFileDialog saveF;
        private System.Windows.Forms.ContextMenuStrip cMenu;
        private System.Windows.Forms.OpenFileDialog openF2;
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgress1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Panel statusPanel;
        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.ButtonX button2;
        private DevComponents.DotNetBar.ButtonX loadBtn;
        private DevComponents.DotNetBar.ButtonX manageBtn;
        private DevComponents.DotNetBar.ButtonX exportBtn;
        private BunifuAnimatorNS.BunifuTransition menuAnimator;
        private BunifuAnimatorNS.BunifuTransition logoAnimator;
        private BunifuAnimatorNS.BunifuTransition bodyAnimator;
        private BunifuAnimatorNS.BunifuTransition creatorAnimator;
        private System.Windows.Forms.Label creatorLabel;

        private System.Windows.Forms.Panel panel4;
        private DevComponents.DotNetBar.ButtonX printPreviewBtn;
        private DevComponents.DotNetBar.ButtonX pageSetupBtn;
        private DevComponents.DotNetBar.Controls.Slider zoomSlider;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem lOADAPMSONLYToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem lOADBILLCAREONLYToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem eXPORTBYLINEMANToolStripMenuItem;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevComponents.DotNetBar.StyleManager styleManager1;
            BunifuAnimatorNS.Animation animation18 = new BunifuAnimatorNS.Animation();
            BunifuAnimatorNS.Animation animation19 = new BunifuAnimatorNS.Animation();
            BunifuAnimatorNS.Animation animation20 = new BunifuAnimatorNS.Animation();
            BunifuAnimatorNS.Animation animation17 = new BunifuAnimatorNS.Animation();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.pageSetupBtn = new DevComponents.DotNetBar.ButtonX();
            this.printPreviewBtn = new DevComponents.DotNetBar.ButtonX();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.loadBtn = new DevComponents.DotNetBar.ButtonX();
            this.manageBtn = new DevComponents.DotNetBar.ButtonX();
            this.exportBtn = new DevComponents.DotNetBar.ButtonX();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.panel4 = new System.Windows.Forms.Panel();
            this.creatorLabel = new System.Windows.Forms.Label();
            this.zoomSlider = new DevComponents.DotNetBar.Controls.Slider();
            this.button2 = new DevComponents.DotNetBar.ButtonX();
            this.statusPanel = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.circularProgress1 = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.panel3 = new System.Windows.Forms.Panel();
            this.reoGridView = new unvell.ReoGrid.ReoGridControl();
            this.openF = new System.Windows.Forms.OpenFileDialog();
            this.saveF = new System.Windows.Forms.SaveFileDialog();
            this.cMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openF2 = new System.Windows.Forms.OpenFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.menuAnimator = new BunifuAnimatorNS.BunifuTransition(this.components);
            this.logoAnimator = new BunifuAnimatorNS.BunifuTransition(this.components);
            this.bodyAnimator = new BunifuAnimatorNS.BunifuTransition(this.components);
            this.creatorAnimator = new BunifuAnimatorNS.BunifuTransition(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lOADAPMSONLYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lOADBILLCAREONLYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.eXPORTBYLINEMANToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.panel1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.statusPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // styleManager1
            // 
            styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007VistaGlass;
            styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154))))));
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Controls.Add(this.panelEx1);
            this.creatorAnimator.SetDecoration(this.panel1, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.panel1, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this.panel1, BunifuAnimatorNS.DecorationType.None);
            this.bodyAnimator.SetDecoration(this.panel1, BunifuAnimatorNS.DecorationType.None);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1940, 133);
            this.panel1.TabIndex = 0;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx1.Controls.Add(this.pageSetupBtn);
            this.panelEx1.Controls.Add(this.printPreviewBtn);
            this.panelEx1.Controls.Add(this.pictureBox1);
            this.panelEx1.Controls.Add(this.loadBtn);
            this.panelEx1.Controls.Add(this.manageBtn);
            this.panelEx1.Controls.Add(this.exportBtn);
            this.creatorAnimator.SetDecoration(this.panelEx1, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.panelEx1, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this.panelEx1, BunifuAnimatorNS.DecorationType.None);
            this.bodyAnimator.SetDecoration(this.panelEx1, BunifuAnimatorNS.DecorationType.None);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1940, 133);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(33)))), ((int)(((byte)(43)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.Black;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 11;
            // 
            // pageSetupBtn
            // 
            this.pageSetupBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.pageSetupBtn.BackColor = System.Drawing.Color.White;
            this.creatorAnimator.SetDecoration(this.pageSetupBtn, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.pageSetupBtn, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this.pageSetupBtn, BunifuAnimatorNS.DecorationType.None);
            this.bodyAnimator.SetDecoration(this.pageSetupBtn, BunifuAnimatorNS.DecorationType.None);
            this.pageSetupBtn.FocusCuesEnabled = false;
            this.pageSetupBtn.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pageSetupBtn.Image = ((System.Drawing.Image)(resources.GetObject("pageSetupBtn.Image")));
            this.pageSetupBtn.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.pageSetupBtn.Location = new System.Drawing.Point(823, 1);
            this.pageSetupBtn.Name = "pageSetupBtn";
            this.pageSetupBtn.Size = new System.Drawing.Size(192, 126);
            this.pageSetupBtn.TabIndex = 13;
            this.pageSetupBtn.Text = "  PAGE SETUP";
            this.pageSetupBtn.Click += new System.EventHandler(this.button4_Click);
            // 
            // printPreviewBtn
            // 
            this.printPreviewBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.printPreviewBtn.BackColor = System.Drawing.Color.White;
            this.creatorAnimator.SetDecoration(this.printPreviewBtn, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.printPreviewBtn, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this.printPreviewBtn, BunifuAnimatorNS.DecorationType.None);
            this.bodyAnimator.SetDecoration(this.printPreviewBtn, BunifuAnimatorNS.DecorationType.None);
            this.printPreviewBtn.FocusCuesEnabled = false;
            this.printPreviewBtn.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.printPreviewBtn.Image = ((System.Drawing.Image)(resources.GetObject("printPreviewBtn.Image")));
            this.printPreviewBtn.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.printPreviewBtn.Location = new System.Drawing.Point(625, 1);
            this.printPreviewBtn.Name = "printPreviewBtn";
            this.printPreviewBtn.Size = new System.Drawing.Size(192, 126);
            this.printPreviewBtn.TabIndex = 12;
            this.printPreviewBtn.Text = "  PRINT PREVIEW";
            this.printPreviewBtn.Click += new System.EventHandler(this.button3_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bodyAnimator.SetDecoration(this.pictureBox1, BunifuAnimatorNS.DecorationType.None);
            this.creatorAnimator.SetDecoration(this.pictureBox1, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this.pictureBox1, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.pictureBox1, BunifuAnimatorNS.DecorationType.None);
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox1.Location = new System.Drawing.Point(1149, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(791, 133);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // loadBtn
            // 
            this.loadBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.loadBtn.BackColor = System.Drawing.Color.White;
            this.creatorAnimator.SetDecoration(this.loadBtn, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.loadBtn, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this.loadBtn, BunifuAnimatorNS.DecorationType.None);
            this.bodyAnimator.SetDecoration(this.loadBtn, BunifuAnimatorNS.DecorationType.None);
            this.loadBtn.FocusCuesEnabled = false;
            this.loadBtn.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loadBtn.Image = ((System.Drawing.Image)(resources.GetObject("loadBtn.Image")));
            this.loadBtn.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.loadBtn.Location = new System.Drawing.Point(31, 1);
            this.loadBtn.Name = "loadBtn";
            this.loadBtn.Size = new System.Drawing.Size(192, 126);
            this.loadBtn.TabIndex = 5;
            this.loadBtn.Text = "LOAD \r\nAPMS / BILLCARE";
            this.loadBtn.Visible = false;
            this.loadBtn.Click += new System.EventHandler(this.button1_Click);
            // 
            // manageBtn
            // 
            this.manageBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.manageBtn.BackColor = System.Drawing.Color.White;
            this.creatorAnimator.SetDecoration(this.manageBtn, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.manageBtn, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this.manageBtn, BunifuAnimatorNS.DecorationType.None);
            this.bodyAnimator.SetDecoration(this.manageBtn, BunifuAnimatorNS.DecorationType.None);
            this.manageBtn.FocusCuesEnabled = false;
            this.manageBtn.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.manageBtn.Image = ((System.Drawing.Image)(resources.GetObject("manageBtn.Image")));
            this.manageBtn.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.manageBtn.Location = new System.Drawing.Point(229, 1);
            this.manageBtn.Name = "manageBtn";
            this.manageBtn.Size = new System.Drawing.Size(192, 126);
            this.manageBtn.TabIndex = 10;
            this.manageBtn.Text = "  MANAGE";
            this.manageBtn.Visible = false;
            this.manageBtn.Click += new System.EventHandler(this.manageBtn_Click);
            // 
            // exportBtn
            // 
            this.exportBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.exportBtn.BackColor = System.Drawing.Color.White;
            this.creatorAnimator.SetDecoration(this.exportBtn, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.exportBtn, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this.exportBtn, BunifuAnimatorNS.DecorationType.None);
            this.bodyAnimator.SetDecoration(this.exportBtn, BunifuAnimatorNS.DecorationType.None);
            this.exportBtn.FocusCuesEnabled = false;
            this.exportBtn.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exportBtn.Image = ((System.Drawing.Image)(resources.GetObject("exportBtn.Image")));
            this.exportBtn.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.exportBtn.Location = new System.Drawing.Point(427, 1);
            this.exportBtn.Name = "exportBtn";
            this.exportBtn.Size = new System.Drawing.Size(192, 126);
            this.exportBtn.TabIndex = 6;
            this.exportBtn.Text = "EXPORT";
            this.exportBtn.Visible = false;
            this.exportBtn.Click += new System.EventHandler(this.exportBtn_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.LightGray;
            this.panel2.Controls.Add(this.panelEx2);
            this.creatorAnimator.SetDecoration(this.panel2, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.panel2, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this.panel2, BunifuAnimatorNS.DecorationType.None);
            this.bodyAnimator.SetDecoration(this.panel2, BunifuAnimatorNS.DecorationType.None);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.ForeColor = System.Drawing.Color.Black;
            this.panel2.Location = new System.Drawing.Point(0, 989);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1940, 74);
            this.panel2.TabIndex = 1;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx2.Controls.Add(this.panel4);
            this.panelEx2.Controls.Add(this.zoomSlider);
            this.panelEx2.Controls.Add(this.button2);
            this.panelEx2.Controls.Add(this.statusPanel);
            this.creatorAnimator.SetDecoration(this.panelEx2, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.panelEx2, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this.panelEx2, BunifuAnimatorNS.DecorationType.None);
            this.bodyAnimator.SetDecoration(this.panelEx2, BunifuAnimatorNS.DecorationType.None);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1940, 74);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(43)))), ((int)(((byte)(114)))));
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(11)))), ((int)(((byte)(48)))));
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 4;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.creatorLabel);
            this.creatorAnimator.SetDecoration(this.panel4, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.panel4, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this.panel4, BunifuAnimatorNS.DecorationType.None);
            this.bodyAnimator.SetDecoration(this.panel4, BunifuAnimatorNS.DecorationType.None);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(1313, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(627, 74);
            this.panel4.TabIndex = 5;
            // 
            // creatorLabel
            // 
            this.bodyAnimator.SetDecoration(this.creatorLabel, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this.creatorLabel, BunifuAnimatorNS.DecorationType.None);
            this.creatorAnimator.SetDecoration(this.creatorLabel, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.creatorLabel, BunifuAnimatorNS.DecorationType.None);
            this.creatorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.creatorLabel.ForeColor = System.Drawing.Color.White;
            this.creatorLabel.Location = new System.Drawing.Point(15, 24);
            this.creatorLabel.Name = "creatorLabel";
            this.creatorLabel.Size = new System.Drawing.Size(597, 24);
            this.creatorLabel.TabIndex = 1;
            this.creatorLabel.Text = "Created By: JUAN DELA CRUZ OJT-6/28/2018 CEL#: 09000000000";
            this.creatorLabel.Visible = false;
            // 
            // zoomSlider
            // 
            this.zoomSlider.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.logoAnimator.SetDecoration(this.zoomSlider, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.zoomSlider, BunifuAnimatorNS.DecorationType.None);
            this.creatorAnimator.SetDecoration(this.zoomSlider, BunifuAnimatorNS.DecorationType.None);
            this.bodyAnimator.SetDecoration(this.zoomSlider, BunifuAnimatorNS.DecorationType.None);
            this.zoomSlider.LabelPosition = DevComponents.DotNetBar.eSliderLabelPosition.Bottom;
            this.zoomSlider.Location = new System.Drawing.Point(525, 12);
            this.zoomSlider.Name = "zoomSlider";
            this.zoomSlider.Size = new System.Drawing.Size(235, 51);
            this.zoomSlider.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.zoomSlider.TabIndex = 4;
            this.zoomSlider.Text = "ZOOM";
            this.zoomSlider.Value = 0;
            // 
            // button2
            // 
            this.button2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.creatorAnimator.SetDecoration(this.button2, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.button2, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this.button2, BunifuAnimatorNS.DecorationType.None);
            this.bodyAnimator.SetDecoration(this.button2, BunifuAnimatorNS.DecorationType.None);
            this.button2.Location = new System.Drawing.Point(295, 12);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(122, 48);
            this.button2.TabIndex = 3;
            this.button2.Text = "button2";
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // statusPanel
            // 
            this.statusPanel.Controls.Add(this.label4);
            this.statusPanel.Controls.Add(this.circularProgress1);
            this.creatorAnimator.SetDecoration(this.statusPanel, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.statusPanel, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this.statusPanel, BunifuAnimatorNS.DecorationType.None);
            this.bodyAnimator.SetDecoration(this.statusPanel, BunifuAnimatorNS.DecorationType.None);
            this.statusPanel.Location = new System.Drawing.Point(27, 5);
            this.statusPanel.Name = "statusPanel";
            this.statusPanel.Size = new System.Drawing.Size(214, 63);
            this.statusPanel.TabIndex = 2;
            this.statusPanel.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.bodyAnimator.SetDecoration(this.label4, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this.label4, BunifuAnimatorNS.DecorationType.None);
            this.creatorAnimator.SetDecoration(this.label4, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.label4, BunifuAnimatorNS.DecorationType.None);
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(77, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 24);
            this.label4.TabIndex = 2;
            this.label4.Text = "Processing...";
            // 
            // circularProgress1
            // 
            this.circularProgress1.AnimationSpeed = 10;
            this.circularProgress1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.creatorAnimator.SetDecoration(this.circularProgress1, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this.circularProgress1, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.circularProgress1, BunifuAnimatorNS.DecorationType.None);
            this.bodyAnimator.SetDecoration(this.circularProgress1, BunifuAnimatorNS.DecorationType.None);
            this.circularProgress1.IsRunning = true;
            this.circularProgress1.Location = new System.Drawing.Point(4, 5);
            this.circularProgress1.Name = "circularProgress1";
            this.circularProgress1.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Donut;
            this.circularProgress1.ProgressColor = System.Drawing.Color.Aquamarine;
            this.circularProgress1.Size = new System.Drawing.Size(75, 53);
            this.circularProgress1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularProgress1.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.LightGray;
            this.panel3.Controls.Add(this.reoGridView);
            this.creatorAnimator.SetDecoration(this.panel3, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.panel3, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this.panel3, BunifuAnimatorNS.DecorationType.None);
            this.bodyAnimator.SetDecoration(this.panel3, BunifuAnimatorNS.DecorationType.None);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.ForeColor = System.Drawing.Color.Black;
            this.panel3.Location = new System.Drawing.Point(0, 133);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1940, 856);
            this.panel3.TabIndex = 2;
            // 
            // reoGridView
            // 
            this.reoGridView.BackColor = System.Drawing.Color.White;
            this.reoGridView.ColumnHeaderContextMenuStrip = null;
            this.bodyAnimator.SetDecoration(this.reoGridView, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.reoGridView, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this.reoGridView, BunifuAnimatorNS.DecorationType.None);
            this.creatorAnimator.SetDecoration(this.reoGridView, BunifuAnimatorNS.DecorationType.None);
            this.reoGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reoGridView.ForeColor = System.Drawing.Color.Black;
            this.reoGridView.LeadHeaderContextMenuStrip = null;
            this.reoGridView.Location = new System.Drawing.Point(0, 0);
            this.reoGridView.Name = "reoGridView";
            this.reoGridView.RowHeaderContextMenuStrip = null;
            this.reoGridView.Script = null;
            this.reoGridView.SheetTabContextMenuStrip = null;
            this.reoGridView.SheetTabNewButtonVisible = true;
            this.reoGridView.SheetTabVisible = true;
            this.reoGridView.SheetTabWidth = 400;
            this.reoGridView.ShowScrollEndSpacing = true;
            this.reoGridView.Size = new System.Drawing.Size(1940, 856);
            this.reoGridView.TabIndex = 0;
            this.reoGridView.Text = "reoGridControl1";
            this.reoGridView.Visible = false;
            // 
            // openF
            // 
            this.openF.Filter = "Excel Files|*.*";
            this.openF.Title = "SELECT APMS EXCEL FILE";
            // 
            // saveF
            // 
            this.saveF.Filter = "Excel Files|*.xlsx";
            // 
            // cMenu
            // 
            this.creatorAnimator.SetDecoration(this.cMenu, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this.cMenu, BunifuAnimatorNS.DecorationType.None);
            this.bodyAnimator.SetDecoration(this.cMenu, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.cMenu, BunifuAnimatorNS.DecorationType.None);
            this.cMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cMenu.Name = "cMenu";
            this.cMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // openF2
            // 
            this.openF2.FileName = "openFileDialog1";
            this.openF2.Title = "SELECT BILLCARE EXCEL FILE";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // menuAnimator
            // 
            this.menuAnimator.AnimationType = BunifuAnimatorNS.AnimationType.HorizSlide;
            this.menuAnimator.Cursor = null;
            animation18.AnimateOnlyDifferences = true;
            animation18.BlindCoeff = ((System.Drawing.PointF)(resources.GetObject("animation18.BlindCoeff")));
            animation18.LeafCoeff = 0F;
            animation18.MaxTime = 1F;
            animation18.MinTime = 0F;
            animation18.MosaicCoeff = ((System.Drawing.PointF)(resources.GetObject("animation18.MosaicCoeff")));
            animation18.MosaicShift = ((System.Drawing.PointF)(resources.GetObject("animation18.MosaicShift")));
            animation18.MosaicSize = 0;
            animation18.Padding = new System.Windows.Forms.Padding(0);
            animation18.RotateCoeff = 0F;
            animation18.RotateLimit = 0F;
            animation18.ScaleCoeff = ((System.Drawing.PointF)(resources.GetObject("animation18.ScaleCoeff")));
            animation18.SlideCoeff = ((System.Drawing.PointF)(resources.GetObject("animation18.SlideCoeff")));
            animation18.TimeCoeff = 0F;
            animation18.TransparencyCoeff = 0F;
            this.menuAnimator.DefaultAnimation = animation18;
            this.menuAnimator.TimeStep = 0.03F;
            // 
            // logoAnimator
            // 
            this.logoAnimator.AnimationType = BunifuAnimatorNS.AnimationType.HorizBlind;
            this.logoAnimator.Cursor = null;
            animation19.AnimateOnlyDifferences = true;
            animation19.BlindCoeff = ((System.Drawing.PointF)(resources.GetObject("animation19.BlindCoeff")));
            animation19.LeafCoeff = 0F;
            animation19.MaxTime = 1F;
            animation19.MinTime = 0F;
            animation19.MosaicCoeff = ((System.Drawing.PointF)(resources.GetObject("animation19.MosaicCoeff")));
            animation19.MosaicShift = ((System.Drawing.PointF)(resources.GetObject("animation19.MosaicShift")));
            animation19.MosaicSize = 0;
            animation19.Padding = new System.Windows.Forms.Padding(0);
            animation19.RotateCoeff = 0F;
            animation19.RotateLimit = 0F;
            animation19.ScaleCoeff = ((System.Drawing.PointF)(resources.GetObject("animation19.ScaleCoeff")));
            animation19.SlideCoeff = ((System.Drawing.PointF)(resources.GetObject("animation19.SlideCoeff")));
            animation19.TimeCoeff = 0F;
            animation19.TransparencyCoeff = 0F;
            this.logoAnimator.DefaultAnimation = animation19;
            this.logoAnimator.TimeStep = 0.03F;
            // 
            // bodyAnimator
            // 
            this.bodyAnimator.AnimationType = BunifuAnimatorNS.AnimationType.Scale;
            this.bodyAnimator.Cursor = null;
            animation20.AnimateOnlyDifferences = true;
            animation20.BlindCoeff = ((System.Drawing.PointF)(resources.GetObject("animation20.BlindCoeff")));
            animation20.LeafCoeff = 0F;
            animation20.MaxTime = 1F;
            animation20.MinTime = 0F;
            animation20.MosaicCoeff = ((System.Drawing.PointF)(resources.GetObject("animation20.MosaicCoeff")));
            animation20.MosaicShift = ((System.Drawing.PointF)(resources.GetObject("animation20.MosaicShift")));
            animation20.MosaicSize = 0;
            animation20.Padding = new System.Windows.Forms.Padding(0);
            animation20.RotateCoeff = 0F;
            animation20.RotateLimit = 0F;
            animation20.ScaleCoeff = ((System.Drawing.PointF)(resources.GetObject("animation20.ScaleCoeff")));
            animation20.SlideCoeff = ((System.Drawing.PointF)(resources.GetObject("animation20.SlideCoeff")));
            animation20.TimeCoeff = 0F;
            animation20.TransparencyCoeff = 0F;
            this.bodyAnimator.DefaultAnimation = animation20;
            this.bodyAnimator.TimeStep = 0.05F;
            // 
            // creatorAnimator
            // 
            this.creatorAnimator.AnimationType = BunifuAnimatorNS.AnimationType.VertSlide;
            this.creatorAnimator.Cursor = null;
            animation17.AnimateOnlyDifferences = true;
            animation17.BlindCoeff = ((System.Drawing.PointF)(resources.GetObject("animation17.BlindCoeff")));
            animation17.LeafCoeff = 0F;
            animation17.MaxTime = 1F;
            animation17.MinTime = 0F;
            animation17.MosaicCoeff = ((System.Drawing.PointF)(resources.GetObject("animation17.MosaicCoeff")));
            animation17.MosaicShift = ((System.Drawing.PointF)(resources.GetObject("animation17.MosaicShift")));
            animation17.MosaicSize = 0;
            animation17.Padding = new System.Windows.Forms.Padding(0);
            animation17.RotateCoeff = 0F;
            animation17.RotateLimit = 0F;
            animation17.ScaleCoeff = ((System.Drawing.PointF)(resources.GetObject("animation17.ScaleCoeff")));
            animation17.SlideCoeff = ((System.Drawing.PointF)(resources.GetObject("animation17.SlideCoeff")));
            animation17.TimeCoeff = 0F;
            animation17.TransparencyCoeff = 0F;
            this.creatorAnimator.DefaultAnimation = animation17;
            this.creatorAnimator.TimeStep = 0.002F;
            // 
            // contextMenuStrip1
            // 
            this.creatorAnimator.SetDecoration(this.contextMenuStrip1, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this.contextMenuStrip1, BunifuAnimatorNS.DecorationType.None);
            this.bodyAnimator.SetDecoration(this.contextMenuStrip1, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.contextMenuStrip1, BunifuAnimatorNS.DecorationType.None);
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lOADAPMSONLYToolStripMenuItem,
            this.toolStripSeparator1,
            this.lOADBILLCAREONLYToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(223, 58);
            // 
            // lOADAPMSONLYToolStripMenuItem
            // 
            this.lOADAPMSONLYToolStripMenuItem.Name = "lOADAPMSONLYToolStripMenuItem";
            this.lOADAPMSONLYToolStripMenuItem.Size = new System.Drawing.Size(222, 24);
            this.lOADAPMSONLYToolStripMenuItem.Text = "LOAD APMS ONLY";
            this.lOADAPMSONLYToolStripMenuItem.Click += new System.EventHandler(this.lOADAPMSONLYToolStripMenuItem_Click);
            // 
            // lOADBILLCAREONLYToolStripMenuItem
            // 
            this.lOADBILLCAREONLYToolStripMenuItem.Name = "lOADBILLCAREONLYToolStripMenuItem";
            this.lOADBILLCAREONLYToolStripMenuItem.Size = new System.Drawing.Size(222, 24);
            this.lOADBILLCAREONLYToolStripMenuItem.Text = "LOAD BILLCARE ONLY";
            this.lOADBILLCAREONLYToolStripMenuItem.Click += new System.EventHandler(this.lOADBILLCAREONLYToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(219, 6);
            // 
            // contextMenuStrip2
            // 
            this.creatorAnimator.SetDecoration(this.contextMenuStrip2, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this.contextMenuStrip2, BunifuAnimatorNS.DecorationType.None);
            this.bodyAnimator.SetDecoration(this.contextMenuStrip2, BunifuAnimatorNS.DecorationType.None);
            this.menuAnimator.SetDecoration(this.contextMenuStrip2, BunifuAnimatorNS.DecorationType.None);
            this.contextMenuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eXPORTBYLINEMANToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(220, 56);
            // 
            // eXPORTBYLINEMANToolStripMenuItem
            // 
            this.eXPORTBYLINEMANToolStripMenuItem.Name = "eXPORTBYLINEMANToolStripMenuItem";
            this.eXPORTBYLINEMANToolStripMenuItem.Size = new System.Drawing.Size(219, 24);
            this.eXPORTBYLINEMANToolStripMenuItem.Text = "EXPORT BY LINEMAN";
            this.eXPORTBYLINEMANToolStripMenuItem.Click += new System.EventHandler(this.eXPORTBYLINEMANToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.ClientSize = new System.Drawing.Size(1940, 1063);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.menuAnimator.SetDecoration(this, BunifuAnimatorNS.DecorationType.None);
            this.creatorAnimator.SetDecoration(this, BunifuAnimatorNS.DecorationType.None);
            this.bodyAnimator.SetDecoration(this, BunifuAnimatorNS.DecorationType.None);
            this.logoAnimator.SetDecoration(this, BunifuAnimatorNS.DecorationType.None);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "APMS - BILLCARE AUTOCLUSTER SYSTEM V2.0";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panel1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.statusPanel.ResumeLayout(false);
            this.statusPanel.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
