/*
 * Edits one color range through sqliteClass. In mode 1 the constructor loads the row by id and
 * fills the fields; otherwise the form starts empty with a black swatch. The pick handler is wired
 * to both the PICK button and the swatch panel itself, and it replaces the swatch color. Save
 * checks the name and that both bounds parse as numbers. It then writes the trimmed text, the
 * swatch as an ARGB integer string and bold as "True" or "False", by update in mode 1 or by insert
 * otherwise.
 */
using DevComponents.DotNetBar;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AUTOCLUSTER
{
    /// <summary>
    /// Dialog that adds or edits one color range of the legend: a name, an ageing range from the
    /// lower to the upper bound (both included), a condition note, a text color and bold.
    /// </summary>
    public class colorProgram : Office2007Form
    {
        private System.ComponentModel.IContainer components;

        // Mode 0 with id "-1" adds a range, mode 1 with a real id edits that range.
        private int mode;
        private string id;

        public colorProgram(int mode, string id)
        {
            InitializeComponent();
            this.mode = mode;
            this.id = id;

            if (mode == 1)
            {
                Text = "EDIT COLOR RANGE";
                // If no row comes back, the fields keep their designer defaults.
                colorRangeClass cs = sqliteClass.dbReadColorRangeById(id);
                if (cs != null)
                {
                    nameTxt.Text = cs.color_range_name;
                    lowerTxt.Text = cs.color_range_inputA;
                    upperTxt.Text = cs.color_range_inputB;
                    conditionTxt.Text = cs.color_range_condition;
                    // Alpha is forced to 255, so the swatch shows the stored RGB whatever the
                    // stored alpha byte is.
                    colorPanel.BackColor = Color.FromArgb(255, Color.FromArgb(cs.color_range_color));
                    // This matches the bool.ToString output written by Save; any other text, such
                    // as lowercase "true", leaves the box unchecked.
                    boldCheck.Checked = cs.color_range_bold == "True";
                }
            }
        }

        private void pickColorBtn_Click(object sender, EventArgs e)
        {
            // Opens the dialog at the current swatch color; a cancelled dialog changes nothing.
            colorDialog1.Color = colorPanel.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // Stored opaque: the report and the legend paint with the alpha byte as stored.
                colorPanel.BackColor = Color.FromArgb(255, colorDialog1.Color);
            }
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            string name = nameTxt.Text.Trim();
            double lower, upper;
            if (name == "")
            {
                MessageBox.Show("Please enter a name for the color range.", "Color Range");
                return;
            }
            // The report reads both bounds with double.Parse, so they are checked the same way.
            if (!double.TryParse(lowerTxt.Text.Trim(), out lower) || !double.TryParse(upperTxt.Text.Trim(), out upper))
            {
                MessageBox.Show("The lower and upper bounds must be numbers.", "Color Range");
                return;
            }

            // An opaque color's ARGB integer is negative: pure red 255,0,0 gives 0xFFFF0000, which
            // is stored as "-65536".
            string color = Color.FromArgb(255, colorPanel.BackColor).ToArgb().ToString();
            string bold = boldCheck.Checked.ToString();
            if (mode == 1)
            {
                sqliteClass.dbUpdateColorRange(id, name, lowerTxt.Text.Trim(), upperTxt.Text.Trim(), conditionTxt.Text.Trim(), color, bold);
            }
            else
            {
                sqliteClass.dbAddColorRange(name, lowerTxt.Text.Trim(), upperTxt.Text.Trim(), conditionTxt.Text.Trim(), color, bold);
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
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.nameTxt = new System.Windows.Forms.TextBox();
            this.lowerTxt = new System.Windows.Forms.TextBox();
            this.upperTxt = new System.Windows.Forms.TextBox();
            this.conditionTxt = new System.Windows.Forms.TextBox();
            this.colorPanel = new System.Windows.Forms.Panel();
            this.pickColorBtn = new DevComponents.DotNetBar.ButtonX();
            this.boldCheck = new System.Windows.Forms.CheckBox();
            this.saveBtn = new DevComponents.DotNetBar.ButtonX();
            this.cancelBtn = new DevComponents.DotNetBar.ButtonX();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(24, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "NAME";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(24, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 24);
            this.label2.TabIndex = 2;
            this.label2.Text = "FROM";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(262, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 24);
            this.label3.TabIndex = 4;
            this.label3.Text = "TO";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(24, 123);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(117, 24);
            this.label4.TabIndex = 6;
            this.label4.Text = "CONDITION";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(24, 176);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 24);
            this.label5.TabIndex = 8;
            this.label5.Text = "COLOR";
            // 
            // nameTxt
            // 
            this.nameTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameTxt.Location = new System.Drawing.Point(150, 28);
            this.nameTxt.Name = "nameTxt";
            this.nameTxt.Size = new System.Drawing.Size(290, 28);
            this.nameTxt.TabIndex = 1;
            // 
            // lowerTxt
            // 
            this.lowerTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lowerTxt.Location = new System.Drawing.Point(150, 74);
            this.lowerTxt.Name = "lowerTxt";
            this.lowerTxt.Size = new System.Drawing.Size(100, 28);
            this.lowerTxt.TabIndex = 3;
            // 
            // upperTxt
            // 
            this.upperTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.upperTxt.Location = new System.Drawing.Point(340, 74);
            this.upperTxt.Name = "upperTxt";
            this.upperTxt.Size = new System.Drawing.Size(100, 28);
            this.upperTxt.TabIndex = 5;
            // 
            // conditionTxt
            // 
            this.conditionTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.conditionTxt.Location = new System.Drawing.Point(150, 120);
            this.conditionTxt.Name = "conditionTxt";
            this.conditionTxt.Size = new System.Drawing.Size(290, 28);
            this.conditionTxt.TabIndex = 7;
            // 
            // colorPanel
            // 
            this.colorPanel.BackColor = System.Drawing.Color.Black;
            this.colorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorPanel.Location = new System.Drawing.Point(150, 166);
            this.colorPanel.Name = "colorPanel";
            this.colorPanel.Size = new System.Drawing.Size(60, 44);
            this.colorPanel.TabIndex = 9;
            this.colorPanel.Click += new System.EventHandler(this.pickColorBtn_Click);
            // 
            // pickColorBtn
            // 
            this.pickColorBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pickColorBtn.Location = new System.Drawing.Point(225, 166);
            this.pickColorBtn.Name = "pickColorBtn";
            this.pickColorBtn.Size = new System.Drawing.Size(100, 44);
            this.pickColorBtn.TabIndex = 10;
            this.pickColorBtn.Text = "PICK";
            this.pickColorBtn.Click += new System.EventHandler(this.pickColorBtn_Click);
            // 
            // boldCheck
            // 
            this.boldCheck.AutoSize = true;
            this.boldCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.boldCheck.Location = new System.Drawing.Point(345, 175);
            this.boldCheck.Name = "boldCheck";
            this.boldCheck.Size = new System.Drawing.Size(82, 28);
            this.boldCheck.TabIndex = 11;
            this.boldCheck.Text = "BOLD";
            // 
            // saveBtn
            // 
            this.saveBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveBtn.Location = new System.Drawing.Point(150, 236);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(135, 50);
            this.saveBtn.TabIndex = 12;
            this.saveBtn.Text = "SAVE";
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelBtn.Location = new System.Drawing.Point(305, 236);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(135, 50);
            this.cancelBtn.TabIndex = 13;
            this.cancelBtn.Text = "CANCEL";
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // colorDialog1
            // 
            this.colorDialog1.FullOpen = true;
            // 
            // colorProgram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 310);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.saveBtn);
            this.Controls.Add(this.boldCheck);
            this.Controls.Add(this.pickColorBtn);
            this.Controls.Add(this.colorPanel);
            this.Controls.Add(this.conditionTxt);
            this.Controls.Add(this.upperTxt);
            this.Controls.Add(this.lowerTxt);
            this.Controls.Add(this.nameTxt);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "colorProgram";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ADD COLOR RANGE";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox nameTxt;
        private TextBox lowerTxt;
        private TextBox upperTxt;
        private TextBox conditionTxt;
        private Panel colorPanel;
        private ButtonX pickColorBtn;
        private CheckBox boldCheck;
        private ButtonX saveBtn;
        private ButtonX cancelBtn;
        private ColorDialog colorDialog1;
    }
}
