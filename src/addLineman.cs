/*
 * Collects a line worker's full name, code and cluster, and writes them through sqliteClass either
 * as a new row or as an update of the record given to the constructor. The constructor loads the
 * clusters once into both the list and the combo box and, when editing, prefills the fields. Save
 * validates the input, writes it, then closes with DialogResult.OK. Cancel closes with
 * DialogResult.Cancel and writes nothing.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AUTOCLUSTER
{
    /// <summary>
    /// Dialog that adds a line worker or edits one, with the cluster picked from the database.
    /// </summary>
    public class addLineman : Office2007Form
    {
        private System.ComponentModel.IContainer components;

        // Mode 0 adds a new worker, mode 1 edits the record passed in.
        private int mode;
        /// <summary>
        /// Only its lineman_id is read on save; the name, code and cluster that get saved come from
        /// the controls.
        /// </summary>
        private linemanClass lineman;
        // Same order as the combo box items, so the selected index gives the cluster code.
        private List<clusterClass> clusters;

        public addLineman(int mode, linemanClass lm)
        {
            InitializeComponent();
            this.mode = mode;
            this.lineman = lm;

            clusters = sqliteClass.dbReadCluster();
            foreach (clusterClass cs in clusters)
            {
                clusterCombo.Items.Add(cs.cluster_code + " - " + cs.cluster_name);
            }

            if (mode == 1 && lm != null)
            {
                Text = "EDIT LINEMAN";
                fullnameTxt.Text = lm.lineman_fullname;
                linemanCodeTxt.Text = lm.lineman_code;
                // FindIndex gives -1 when the worker's cluster_code is not in the list, which
                // leaves no cluster selected, so Save then asks for one.
                clusterCombo.SelectedIndex = clusters.FindIndex(c => c.cluster_code == lm.cluster_code);
            }
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            string fullname = fullnameTxt.Text.Trim();
            // Trim makes a name of only spaces count as empty.
            if (fullname == "")
            {
                MessageBox.Show("Please enter the lineman's full name.", "Lineman");
                return;
            }
            if (clusterCombo.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a cluster.", "Lineman");
                return;
            }
            string clusterCode = clusters[clusterCombo.SelectedIndex].cluster_code;

            // A mode of 1 with a null record falls through to the insert branch, as does any mode
            // other than 1.
            if (mode == 1 && lineman != null)
            {
                sqliteClass.dbUpdateLineman(lineman.lineman_id, fullname, clusterCode, linemanCodeTxt.Text.Trim());
            }
            else
            {
                // The code box is not validated and may be saved as an empty string.
                sqliteClass.dbAddLineman(fullname, clusterCode, linemanCodeTxt.Text.Trim());
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.fullnameTxt = new System.Windows.Forms.TextBox();
            this.linemanCodeTxt = new System.Windows.Forms.TextBox();
            this.clusterCombo = new System.Windows.Forms.ComboBox();
            this.saveBtn = new DevComponents.DotNetBar.ButtonX();
            this.cancelBtn = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(24, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "FULL NAME";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(24, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 24);
            this.label2.TabIndex = 2;
            this.label2.Text = "CODE";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(24, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 24);
            this.label3.TabIndex = 4;
            this.label3.Text = "CLUSTER";
            // 
            // fullnameTxt
            // 
            this.fullnameTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fullnameTxt.Location = new System.Drawing.Point(150, 28);
            this.fullnameTxt.Name = "fullnameTxt";
            this.fullnameTxt.Size = new System.Drawing.Size(290, 28);
            this.fullnameTxt.TabIndex = 1;
            // 
            // linemanCodeTxt
            // 
            this.linemanCodeTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linemanCodeTxt.Location = new System.Drawing.Point(150, 74);
            this.linemanCodeTxt.Name = "linemanCodeTxt";
            this.linemanCodeTxt.Size = new System.Drawing.Size(140, 28);
            this.linemanCodeTxt.TabIndex = 3;
            // 
            // clusterCombo
            // 
            this.clusterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clusterCombo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clusterCombo.Location = new System.Drawing.Point(150, 120);
            this.clusterCombo.Name = "clusterCombo";
            this.clusterCombo.Size = new System.Drawing.Size(290, 30);
            this.clusterCombo.TabIndex = 5;
            // 
            // saveBtn
            // 
            this.saveBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveBtn.Location = new System.Drawing.Point(150, 176);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(135, 50);
            this.saveBtn.TabIndex = 6;
            this.saveBtn.Text = "SAVE";
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelBtn.Location = new System.Drawing.Point(305, 176);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(135, 50);
            this.cancelBtn.TabIndex = 7;
            this.cancelBtn.Text = "CANCEL";
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // addLineman
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 250);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.saveBtn);
            this.Controls.Add(this.clusterCombo);
            this.Controls.Add(this.linemanCodeTxt);
            this.Controls.Add(this.fullnameTxt);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "addLineman";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ADD LINEMAN";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox fullnameTxt;
        private TextBox linemanCodeTxt;
        private ComboBox clusterCombo;
        private ButtonX saveBtn;
        private ButtonX cancelBtn;
    }
}
