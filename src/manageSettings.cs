/*
 * Settings hub with three image buttons. They open the lineman, cluster and color-range management
 * forms as modal dialogs. Each click creates a new form, so every opening reloads its list, and
 * the form is disposed once it closes.
 */
using DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AUTOCLUSTER
{
    public class manageSettings : Office2007Form
    {
        private System.ComponentModel.IContainer components;

        public manageSettings()
        {
            InitializeComponent();
        }

        private void manageLinemanBtn_Click(object sender, EventArgs e)
        {
            manageLinemans mn = new manageLinemans();
            mn.ShowDialog();
            // ShowDialog does not dispose a form when it closes, so the dialog is disposed here
            // once it returns.
            mn.Dispose();
        }

        private void manageClusterBtn_Click(object sender, EventArgs e)
        {
            manageCluster mc = new manageCluster();
            mc.ShowDialog();
            mc.Dispose();
        }

        private void manageColorBtn_Click(object sender, EventArgs e)
        {
            manageColors mc = new manageColors();
            mc.ShowDialog();
            mc.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(manageSettings));
            this.manageLinemanBtn = new DevComponents.DotNetBar.ButtonX();
            this.manageClusterBtn = new DevComponents.DotNetBar.ButtonX();
            this.manageColorBtn = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // manageLinemanBtn
            // 
            this.manageLinemanBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.manageLinemanBtn.Image = ((System.Drawing.Image)(resources.GetObject("manageLinemanBtn.Image")));
            this.manageLinemanBtn.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.manageLinemanBtn.Location = new System.Drawing.Point(36, 45);
            this.manageLinemanBtn.Name = "manageLinemanBtn";
            this.manageLinemanBtn.Size = new System.Drawing.Size(149, 119);
            this.manageLinemanBtn.TabIndex = 0;
            this.manageLinemanBtn.Text = "ASSIGN LINEMAN";
            this.manageLinemanBtn.Click += new System.EventHandler(this.manageLinemanBtn_Click);
            // 
            // manageClusterBtn
            // 
            this.manageClusterBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.manageClusterBtn.Image = ((System.Drawing.Image)(resources.GetObject("manageClusterBtn.Image")));
            this.manageClusterBtn.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.manageClusterBtn.Location = new System.Drawing.Point(215, 45);
            this.manageClusterBtn.Name = "manageClusterBtn";
            this.manageClusterBtn.Size = new System.Drawing.Size(149, 119);
            this.manageClusterBtn.TabIndex = 1;
            this.manageClusterBtn.Text = "MODIFY CLUSTER";
            this.manageClusterBtn.Click += new System.EventHandler(this.manageClusterBtn_Click);
            // 
            // manageColorBtn
            // 
            this.manageColorBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.manageColorBtn.Image = ((System.Drawing.Image)(resources.GetObject("manageColorBtn.Image")));
            this.manageColorBtn.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.manageColorBtn.Location = new System.Drawing.Point(394, 45);
            this.manageColorBtn.Name = "manageColorBtn";
            this.manageColorBtn.Size = new System.Drawing.Size(149, 119);
            this.manageColorBtn.TabIndex = 2;
            this.manageColorBtn.Text = "COLOR LEGEND";
            this.manageColorBtn.Click += new System.EventHandler(this.manageColorBtn_Click);
            // 
            // manageSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 216);
            this.Controls.Add(this.manageColorBtn);
            this.Controls.Add(this.manageClusterBtn);
            this.Controls.Add(this.manageLinemanBtn);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "manageSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MANAGE SETTINGS";
            this.ResumeLayout(false);

        }
        private ButtonX manageLinemanBtn;
        private ButtonX manageClusterBtn;
        private ButtonX manageColorBtn;
    }
}
