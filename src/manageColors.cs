/*
 * Form that lists the stored color ranges, each row showing a 40×40 swatch filled with the range's
 * color, its name and its id. The list is first filled when the form is shown. Add and edit open a
 * colorProgram dialog, and delete asks for confirmation. After an add or edit that returns OK, or
 * a confirmed delete, the whole list is rebuilt from sqliteClass.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AUTOCLUSTER
{
    public class manageColors : Office2007Form
    {
        private System.ComponentModel.IContainer components;

        public manageColors()
        {
            InitializeComponent();
            // Filling on Shown rather than in the constructor means the database is read only once
            // the form is displayed.
            Shown += ManageColors_Shown;
        }

        private void ManageColors_Shown(object sender, EventArgs e)
        {
            populateColorRangeView();
        }

        private void populateColorRangeView()
        {
            // The list and the image list are cleared together, which also drops the designer's
            // red.png. Each new item's ImageIndex then matches the swatch added for it. Clearing
            // only one of them would shift every swatch.
            colorRangeView.Items.Clear();
            imageList1.Images.Clear();

            foreach (colorRangeClass coloranges in sqliteClass.dbReadColorRange())
            {
                Bitmap bmp = new Bitmap(40, 40);
                using (Graphics grp = Graphics.FromImage(bmp))
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(coloranges.color_range_color)))
                {
                    grp.FillRectangle(brush, 0, 0, 40, 40);
                }

                imageList1.Images.Add(bmp);

                ListViewItem itm = new ListViewItem();
                itm.Text = coloranges.color_range_name;
                // Count - 1 is the index of the bitmap just added; for example, the third range
                // read gets index 2.
                itm.ImageIndex = imageList1.Images.Count - 1;
                // The id goes into the Idx column, which edit and delete read back through
                // SubItems[1].
                itm.SubItems.Add(coloranges.color_range_id);
                colorRangeView.Items.Add(itm);
            }
        }

        private void addColorRangeBtn_Click(object sender, EventArgs e)
        {
            // The add path passes 0 with id "-1", while edit passes 1 with the selected row's id.
            colorProgram cp = new colorProgram(0, "-1");
            if (cp.ShowDialog() == DialogResult.OK)
            {
                // The list is rebuilt only when the dialog returns OK; a cancel leaves it as it
                // was.
                populateColorRangeView();
            }
        }

        private void editColorRangeBtn_Click(object sender, EventArgs e)
        {
            if (colorRangeView.SelectedItems.Count > 0)
            {
                colorProgram cp = new colorProgram(1, colorRangeView.SelectedItems[0].SubItems[1].Text);
                if (cp.ShowDialog() == DialogResult.OK)
                {
                    populateColorRangeView();
                }
            }
        }

        private void deleteColorRangeBtn_Click(object sender, EventArgs e)
        {
            if (colorRangeView.SelectedItems.Count > 0)
            {
                string msg = "Are you sure you want to Delete ColorRange " + colorRangeView.SelectedItems[0].Text + " ?";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult result = MessageBox.Show(msg, "Confirm Delete !!", buttons);
                if (result == DialogResult.Yes)
                {
                    // The row is deleted by its id from the Idx column; the name is used only in
                    // the prompt.
                    sqliteClass.dbDeleteColorRange(colorRangeView.SelectedItems[0].SubItems[1].Text);
                    populateColorRangeView();
                }
            }
        }

        /// <summary>
        /// components owns imageList1, which was created with it, so disposing components also
        /// frees the image list.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(manageColors));
            this.label1 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.addColorRangeBtn = new DevComponents.DotNetBar.ButtonX();
            this.editColorRangeBtn = new DevComponents.DotNetBar.ButtonX();
            this.deleteColorRangeBtn = new DevComponents.DotNetBar.ButtonX();
            this.colorRangeView = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(19, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(254, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "MANAGE COLOR RANGE";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "red.png");
            // 
            // addColorRangeBtn
            // 
            this.addColorRangeBtn.Location = new System.Drawing.Point(362, 67);
            this.addColorRangeBtn.Name = "addColorRangeBtn";
            this.addColorRangeBtn.Size = new System.Drawing.Size(173, 61);
            this.addColorRangeBtn.TabIndex = 2;
            this.addColorRangeBtn.Text = "ADD COLOR RANGE";
            this.addColorRangeBtn.Click += new System.EventHandler(this.addColorRangeBtn_Click);
            // 
            // editColorRangeBtn
            // 
            this.editColorRangeBtn.Location = new System.Drawing.Point(362, 152);
            this.editColorRangeBtn.Name = "editColorRangeBtn";
            this.editColorRangeBtn.Size = new System.Drawing.Size(173, 61);
            this.editColorRangeBtn.TabIndex = 3;
            this.editColorRangeBtn.Text = "EDIT COLOR RANGE";
            this.editColorRangeBtn.Click += new System.EventHandler(this.editColorRangeBtn_Click);
            // 
            // deleteColorRangeBtn
            // 
            this.deleteColorRangeBtn.Location = new System.Drawing.Point(362, 237);
            this.deleteColorRangeBtn.Name = "deleteColorRangeBtn";
            this.deleteColorRangeBtn.Size = new System.Drawing.Size(173, 61);
            this.deleteColorRangeBtn.TabIndex = 4;
            this.deleteColorRangeBtn.Text = "DELETE COLOR RANGE";
            this.deleteColorRangeBtn.Click += new System.EventHandler(this.deleteColorRangeBtn_Click);
            // 
            // colorRangeView
            // 
            this.colorRangeView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3});
            this.colorRangeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colorRangeView.FullRowSelect = true;
            this.colorRangeView.GridLines = true;
            this.colorRangeView.Location = new System.Drawing.Point(23, 67);
            this.colorRangeView.Name = "colorRangeView";
            this.colorRangeView.Size = new System.Drawing.Size(308, 301);
            this.colorRangeView.SmallImageList = this.imageList1;
            this.colorRangeView.TabIndex = 5;
            this.colorRangeView.UseCompatibleStateImageBehavior = false;
            this.colorRangeView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Color Range";
            this.columnHeader2.Width = 209;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Idx";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // manageColors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 380);
            this.Controls.Add(this.colorRangeView);
            this.Controls.Add(this.deleteColorRangeBtn);
            this.Controls.Add(this.editColorRangeBtn);
            this.Controls.Add(this.addColorRangeBtn);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "manageColors";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MANAGE COLOR RANGE";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Label label1;
        private ImageList imageList1;
        private ButtonX addColorRangeBtn;
        private ButtonX editColorRangeBtn;
        private ButtonX deleteColorRangeBtn;
        private ListView colorRangeView;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
    }
}
