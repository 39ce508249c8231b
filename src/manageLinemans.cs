/*
 * Form that lists linemen from sqliteClass in four columns: ID, full name, cluster code and
 * lineman code. Add opens an addLineman dialog with mode 0 and no record. Edit opens it with mode
 * 1 and a linemanClass rebuilt from the selected row. Delete asks for confirmation and then
 * removes the row by ID. Each successful change reloads the whole list from the database.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AUTOCLUSTER
{
    public class manageLinemans : Office2007Form
    {
        private System.ComponentModel.IContainer components;

        public manageLinemans()
        {
            InitializeComponent();
            // The list is loaded when the form is shown, not when it is constructed.
            Shown += ManageLinemans_Shown;
        }

        private void ManageLinemans_Shown(object sender, EventArgs e)
        {
            populateLinemans();
        }

        private void populateLinemans()
        {
            // BeginUpdate and EndUpdate hold off repainting while the whole list is rebuilt.
            linemanView.BeginUpdate();
            linemanView.Items.Clear();
            foreach(linemanClass lnm in sqliteClass.dbReadLineman())
            {
                ListViewItem item = new ListViewItem();
                // The ID is the item text and the other fields follow as SubItems 1 to 3.
                // editLinemanBtn_Click reads them back by those indexes, so the two places must
                // stay in the same order.
                item.Text = lnm.lineman_id;
                item.SubItems.Add(lnm.lineman_fullname);
                item.SubItems.Add(lnm.cluster_code);
                item.SubItems.Add(lnm.lineman_code);
                linemanView.Items.Add(item);
            }
            linemanView.EndUpdate();
        }

        private void addLinemanBtn_Click(object sender, EventArgs e)
        {
            addLineman al = new addLineman(0, null);
            if (al.ShowDialog() == DialogResult.OK)
            {
                populateLinemans();
                // Scrolls to the last row, which shows the new record only if dbReadLineman
                // returns it last.
                linemanView.EnsureVisible(linemanView.Items.Count - 1);
            }
        }

        private void editLinemanBtn_Click(object sender, EventArgs e)
        {
            if (linemanView.SelectedItems.Count > 0)
            {
                // The record for editing is built from the row's displayed text, not read again
                // from the database.
                linemanClass lmm = new linemanClass();
                lmm.lineman_id = linemanView.SelectedItems[0].Text;
                lmm.lineman_fullname = linemanView.SelectedItems[0].SubItems[1].Text;
                lmm.cluster_code = linemanView.SelectedItems[0].SubItems[2].Text;
                lmm.lineman_code = linemanView.SelectedItems[0].SubItems[3].Text;


                addLineman al = new addLineman(1, lmm);
                if (al.ShowDialog() == DialogResult.OK)
                {
                    populateLinemans();
                }
            }
        }

        private void deleteLinemanBtn_Click(object sender, EventArgs e)
        {
            if (linemanView.SelectedItems.Count > 0)
            {
                // The prompt shows the full name from SubItems[1], but the delete uses the ID from
                // the item text.
                string msg = "Are you sure you want to Delete Lineman " + linemanView.SelectedItems[0].SubItems[1].Text + " ?";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult result = MessageBox.Show(msg, "Confirm Delete !!", buttons);
                if (result == DialogResult.Yes)
                {
                    sqliteClass.dbDeleteLineman(linemanView.SelectedItems[0].Text);
                    populateLinemans();
                }
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(manageLinemans));
            this.deleteLinemanBtn = new DevComponents.DotNetBar.ButtonX();
            this.editLinemanBtn = new DevComponents.DotNetBar.ButtonX();
            this.addLinemanBtn = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new System.Windows.Forms.Label();
            this.linemanView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // deleteLinemanBtn
            // 
            this.deleteLinemanBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deleteLinemanBtn.Location = new System.Drawing.Point(536, 252);
            this.deleteLinemanBtn.Name = "deleteLinemanBtn";
            this.deleteLinemanBtn.Size = new System.Drawing.Size(149, 62);
            this.deleteLinemanBtn.TabIndex = 9;
            this.deleteLinemanBtn.Text = "DELETE LINEMAN";
            this.deleteLinemanBtn.Click += new System.EventHandler(this.deleteLinemanBtn_Click);
            // 
            // editLinemanBtn
            // 
            this.editLinemanBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editLinemanBtn.Location = new System.Drawing.Point(536, 155);
            this.editLinemanBtn.Name = "editLinemanBtn";
            this.editLinemanBtn.Size = new System.Drawing.Size(149, 62);
            this.editLinemanBtn.TabIndex = 8;
            this.editLinemanBtn.Text = "EDIT LINEMAN";
            this.editLinemanBtn.Click += new System.EventHandler(this.editLinemanBtn_Click);
            // 
            // addLinemanBtn
            // 
            this.addLinemanBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addLinemanBtn.Location = new System.Drawing.Point(536, 69);
            this.addLinemanBtn.Name = "addLinemanBtn";
            this.addLinemanBtn.Size = new System.Drawing.Size(149, 62);
            this.addLinemanBtn.TabIndex = 7;
            this.addLinemanBtn.Text = "ADD LINEMAN";
            this.addLinemanBtn.Click += new System.EventHandler(this.addLinemanBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(211, 25);
            this.label1.TabIndex = 6;
            this.label1.Text = "LIST OF LINEMANS";
            // 
            // linemanView
            // 
            this.linemanView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader5});
            this.linemanView.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linemanView.FullRowSelect = true;
            this.linemanView.GridLines = true;
            this.linemanView.Location = new System.Drawing.Point(12, 69);
            this.linemanView.Name = "linemanView";
            this.linemanView.Size = new System.Drawing.Size(499, 343);
            this.linemanView.TabIndex = 5;
            this.linemanView.UseCompatibleStateImageBehavior = false;
            this.linemanView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 92;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "LINEMAN";
            this.columnHeader2.Width = 166;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "CLUSTER";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 115;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "CODE";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader5.Width = 85;
            // 
            // manageLinemans
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(716, 454);
            this.Controls.Add(this.deleteLinemanBtn);
            this.Controls.Add(this.editLinemanBtn);
            this.Controls.Add(this.addLinemanBtn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linemanView);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "manageLinemans";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MANAGE LINEMANS";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private ButtonX deleteLinemanBtn;
        private ButtonX editLinemanBtn;
        private ButtonX addLinemanBtn;
        private Label label1;
        private ListView linemanView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader5;
    }
}
