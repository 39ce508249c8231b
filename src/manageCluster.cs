/*
 * Maintains clusters and their node names as a master-detail pair of lists that are rebuilt from
 * sqliteClass after every change, with the first load waiting for the Shown event. Selecting a
 * cluster copies its code and name into the text boxes and reloads its nodes. The cluster update
 * and delete handlers, and every node handler, take the cluster code from the list selection
 * rather than from the text box, so they act only when a cluster is selected. Changing a cluster's
 * code also moves its nodes to the new code.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;

namespace AUTOCLUSTER
{
    /// <summary>
    /// Settings window for the clusters (add, rename, delete) and the node names of the selected
    /// cluster (add, edit, delete). A node name ending in '*' is kept as typed: the report matches
    /// it by prefix.
    /// </summary>
    public class manageCluster : Office2007Form
    {
        private System.ComponentModel.IContainer components;

        public manageCluster()
        {
            InitializeComponent();
            Shown += ManageCluster_Shown;
        }

        private void ManageCluster_Shown(object sender, EventArgs e)
        {
            populateClusters(null);
        }

        /// <summary>
        /// Column order is code, name. Reselects the cluster with the given code, which also
        /// reloads its nodes.
        /// </summary>
        private void populateClusters(string selectCode)
        {
            // BeginUpdate stops the list from repainting for each added row until EndUpdate.
            clusterView.BeginUpdate();
            clusterView.Items.Clear();
            foreach (clusterClass cs in sqliteClass.dbReadCluster())
            {
                ListViewItem item = new ListViewItem(cs.cluster_code);
                item.SubItems.Add(cs.cluster_name);
                clusterView.Items.Add(item);
                if (cs.cluster_code == selectCode)
                {
                    // Setting Selected raises clusterView_SelectedIndexChanged, which is how the
                    // text boxes and the node list get refilled after a reload.
                    item.Selected = true;
                }
            }
            clusterView.EndUpdate();
            // When no item matched, as with a null code, no cluster's nodes are loaded, so the old
            // node rows are cleared here.
            if (clusterView.SelectedItems.Count > 0)
            {
                clusterView.SelectedItems[0].EnsureVisible();
            }
            else
            {
                nodeView.Items.Clear();
            }
        }

        /// <summary>
        /// Column order is ID, node name. The edit and delete handlers read the sub-items by these
        /// positions.
        /// </summary>
        private void populateNodes(string clusterCode, string selectId)
        {
            nodeView.BeginUpdate();
            nodeView.Items.Clear();
            foreach (nodeClass ns in sqliteClass.dbReadNodeByCluster(clusterCode))
            {
                ListViewItem item = new ListViewItem(ns.node_id);
                item.SubItems.Add(ns.node_name);
                nodeView.Items.Add(item);
                // Ids are compared as strings; a null selectId selects no row.
                if (ns.node_id == selectId)
                {
                    item.Selected = true;
                }
            }
            nodeView.EndUpdate();
            if (nodeView.SelectedItems.Count > 0)
            {
                nodeView.SelectedItems[0].EnsureVisible();
            }
        }

        private string selectedClusterCode()
        {
            // MultiSelect is off, so at most one item is selected, and its Text is the first
            // column, the code. Null means nothing is selected.
            return clusterView.SelectedItems.Count > 0 ? clusterView.SelectedItems[0].Text : null;
        }

        private void clusterView_SelectedIndexChanged(object sender, EventArgs e)
        {
            string code = selectedClusterCode();
            if (code != null)
            {
                clusterCodeTxt.Text = code;
                clusterNameTxt.Text = clusterView.SelectedItems[0].SubItems[1].Text;
                // Clears the node box so that a name from the previously selected cluster is not
                // left in it for Add.
                nodeNameTxt.Text = "";
                populateNodes(code, null);
            }
            else
            {
                nodeView.Items.Clear();
            }
        }

        private void nodeView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (nodeView.SelectedItems.Count > 0)
            {
                // Deselecting a node leaves the box text as it was.
                nodeNameTxt.Text = nodeView.SelectedItems[0].SubItems[1].Text;
            }
        }

        private void addClusterBtn_Click(object sender, EventArgs e)
        {
            string code = clusterCodeTxt.Text.Trim();
            if (code == "")
            {
                MessageBox.Show("Please enter a cluster code.", "Cluster");
                return;
            }
            // Any row already returned for this code blocks the insert.
            if (sqliteClass.dbReadClusterByCode(code).Count > 0)
            {
                MessageBox.Show("Cluster code " + code + " already exists.", "Cluster");
                return;
            }
            sqliteClass.dbAddCluster(code, clusterNameTxt.Text.Trim());
            // Reselecting the new code fills the text boxes and shows its node list through the
            // selection handler.
            populateClusters(code);
        }

        private void updateClusterBtn_Click(object sender, EventArgs e)
        {
            // The old code comes from the selected row and the new one from the text box;
            // selecting C1 and typing C2 renames C1 to C2.
            string oldCode = selectedClusterCode();
            if (oldCode == null)
            {
                return;
            }
            string newCode = clusterCodeTxt.Text.Trim();
            if (newCode == "")
            {
                MessageBox.Show("Please enter a cluster code.", "Cluster");
                return;
            }
            // The uniqueness check runs only when the code changes, so editing just the name while
            // keeping the same code is allowed.
            if (newCode != oldCode && sqliteClass.dbReadClusterByCode(newCode).Count > 0)
            {
                MessageBox.Show("Cluster code " + newCode + " already belongs to another cluster.", "Cluster");
                return;
            }
            sqliteClass.dbUpdateCluster(oldCode, newCode, clusterNameTxt.Text.Trim());
            if (newCode != oldCode)
            {
                // populateNodes reads nodes by cluster code, so without this step the nodes would
                // stay on the old code and vanish from the renamed cluster's list.
                sqliteClass.dbUpdateAllNodeToNewCluster(oldCode, newCode);
            }
            populateClusters(newCode);
        }

        private void deleteClusterBtn_Click(object sender, EventArgs e)
        {
            string code = selectedClusterCode();
            if (code != null)
            {
                string msg = "Are you sure you want to Delete Cluster " + code + " ?";
                DialogResult result = MessageBox.Show(msg, "Confirm Delete !!", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    sqliteClass.dbDeleteCluster(code);
                    clusterCodeTxt.Text = "";
                    clusterNameTxt.Text = "";
                    nodeNameTxt.Text = "";
                    // After the three boxes are cleared, reloading with null leaves no selection,
                    // so populateClusters also empties the node list.
                    populateClusters(null);
                }
            }
        }

        private void addNodeBtn_Click(object sender, EventArgs e)
        {
            string code = selectedClusterCode();
            string name = nodeNameTxt.Text.Trim();
            if (code == null)
            {
                MessageBox.Show("Please select a cluster first.", "Node");
                return;
            }
            if (name == "")
            {
                MessageBox.Show("Please enter a node name.", "Node");
                return;
            }
            // The name is stored as typed after Trim, including any trailing '*', and no duplicate
            // check is made.
            sqliteClass.dbAddNode(code, name);
            populateNodes(code, null);
            // Scrolls the rebuilt list to its last row without selecting it.
            if (nodeView.Items.Count > 0)
            {
                nodeView.Items[nodeView.Items.Count - 1].EnsureVisible();
            }
        }

        private void editNodeBtn_Click(object sender, EventArgs e)
        {
            string code = selectedClusterCode();
            string name = nodeNameTxt.Text.Trim();
            // Edit needs both a cluster and a node selected; otherwise the click does nothing.
            if (code != null && nodeView.SelectedItems.Count > 0)
            {
                if (name == "")
                {
                    MessageBox.Show("Please enter a node name.", "Node");
                    return;
                }
                string id = nodeView.SelectedItems[0].Text;
                // The selected cluster's code is passed along with the id, so the node stays in
                // the cluster it is listed under.
                sqliteClass.dbUpdateNode(id, name, code);
                // Reselecting by id keeps the edited row highlighted and, through
                // nodeView_SelectedIndexChanged, puts its name back in the box.
                populateNodes(code, id);
            }
        }

        private void deleteNodeBtn_Click(object sender, EventArgs e)
        {
            string code = selectedClusterCode();
            if (code != null && nodeView.SelectedItems.Count > 0)
            {
                // The prompt names the node from column 1, while the delete uses the id from
                // column 0.
                string msg = "Are you sure you want to Delete Node " + nodeView.SelectedItems[0].SubItems[1].Text + " ?";
                DialogResult result = MessageBox.Show(msg, "Confirm Delete !!", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    sqliteClass.dbDeleteNode(nodeView.SelectedItems[0].Text);
                    nodeNameTxt.Text = "";
                    // Reloading with null leaves no node selected.
                    populateNodes(code, null);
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.clusterView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.nodeView = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.clusterCodeTxt = new System.Windows.Forms.TextBox();
            this.clusterNameTxt = new System.Windows.Forms.TextBox();
            this.nodeNameTxt = new System.Windows.Forms.TextBox();
            this.addClusterBtn = new DevComponents.DotNetBar.ButtonX();
            this.updateClusterBtn = new DevComponents.DotNetBar.ButtonX();
            this.deleteClusterBtn = new DevComponents.DotNetBar.ButtonX();
            this.addNodeBtn = new DevComponents.DotNetBar.ButtonX();
            this.editNodeBtn = new DevComponents.DotNetBar.ButtonX();
            this.deleteNodeBtn = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "CLUSTERS";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(372, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 25);
            this.label2.TabIndex = 9;
            this.label2.Text = "NODES";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(12, 375);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 24);
            this.label3.TabIndex = 2;
            this.label3.Text = "CODE";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(12, 415);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 24);
            this.label4.TabIndex = 4;
            this.label4.Text = "NAME";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(372, 375);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 24);
            this.label5.TabIndex = 11;
            this.label5.Text = "NODE";
            // 
            // clusterView
            // 
            this.clusterView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.clusterView.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clusterView.FullRowSelect = true;
            this.clusterView.GridLines = true;
            this.clusterView.HideSelection = false;
            this.clusterView.Location = new System.Drawing.Point(12, 60);
            this.clusterView.MultiSelect = false;
            this.clusterView.Name = "clusterView";
            this.clusterView.Size = new System.Drawing.Size(330, 300);
            this.clusterView.TabIndex = 1;
            this.clusterView.UseCompatibleStateImageBehavior = false;
            this.clusterView.View = System.Windows.Forms.View.Details;
            this.clusterView.SelectedIndexChanged += new System.EventHandler(this.clusterView_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "CODE";
            this.columnHeader1.Width = 90;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "CLUSTER NAME";
            this.columnHeader2.Width = 175;
            // 
            // nodeView
            // 
            this.nodeView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.nodeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nodeView.FullRowSelect = true;
            this.nodeView.GridLines = true;
            this.nodeView.HideSelection = false;
            this.nodeView.Location = new System.Drawing.Point(372, 60);
            this.nodeView.MultiSelect = false;
            this.nodeView.Name = "nodeView";
            this.nodeView.Size = new System.Drawing.Size(330, 300);
            this.nodeView.TabIndex = 10;
            this.nodeView.UseCompatibleStateImageBehavior = false;
            this.nodeView.View = System.Windows.Forms.View.Details;
            this.nodeView.SelectedIndexChanged += new System.EventHandler(this.nodeView_SelectedIndexChanged);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "ID";
            this.columnHeader3.Width = 60;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "NODE NAME";
            this.columnHeader4.Width = 205;
            // 
            // clusterCodeTxt
            // 
            this.clusterCodeTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clusterCodeTxt.Location = new System.Drawing.Point(82, 372);
            this.clusterCodeTxt.Name = "clusterCodeTxt";
            this.clusterCodeTxt.Size = new System.Drawing.Size(260, 28);
            this.clusterCodeTxt.TabIndex = 3;
            // 
            // clusterNameTxt
            // 
            this.clusterNameTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clusterNameTxt.Location = new System.Drawing.Point(82, 412);
            this.clusterNameTxt.Name = "clusterNameTxt";
            this.clusterNameTxt.Size = new System.Drawing.Size(260, 28);
            this.clusterNameTxt.TabIndex = 5;
            // 
            // nodeNameTxt
            // 
            this.nodeNameTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nodeNameTxt.Location = new System.Drawing.Point(442, 372);
            this.nodeNameTxt.Name = "nodeNameTxt";
            this.nodeNameTxt.Size = new System.Drawing.Size(260, 28);
            this.nodeNameTxt.TabIndex = 12;
            // 
            // addClusterBtn
            // 
            this.addClusterBtn.Location = new System.Drawing.Point(12, 458);
            this.addClusterBtn.Name = "addClusterBtn";
            this.addClusterBtn.Size = new System.Drawing.Size(104, 50);
            this.addClusterBtn.TabIndex = 6;
            this.addClusterBtn.Text = "ADD CLUSTER";
            this.addClusterBtn.Click += new System.EventHandler(this.addClusterBtn_Click);
            // 
            // updateClusterBtn
            // 
            this.updateClusterBtn.Location = new System.Drawing.Point(125, 458);
            this.updateClusterBtn.Name = "updateClusterBtn";
            this.updateClusterBtn.Size = new System.Drawing.Size(104, 50);
            this.updateClusterBtn.TabIndex = 7;
            this.updateClusterBtn.Text = "UPDATE CLUSTER";
            this.updateClusterBtn.Click += new System.EventHandler(this.updateClusterBtn_Click);
            // 
            // deleteClusterBtn
            // 
            this.deleteClusterBtn.Location = new System.Drawing.Point(238, 458);
            this.deleteClusterBtn.Name = "deleteClusterBtn";
            this.deleteClusterBtn.Size = new System.Drawing.Size(104, 50);
            this.deleteClusterBtn.TabIndex = 8;
            this.deleteClusterBtn.Text = "DELETE CLUSTER";
            this.deleteClusterBtn.Click += new System.EventHandler(this.deleteClusterBtn_Click);
            // 
            // addNodeBtn
            // 
            this.addNodeBtn.Location = new System.Drawing.Point(372, 458);
            this.addNodeBtn.Name = "addNodeBtn";
            this.addNodeBtn.Size = new System.Drawing.Size(104, 50);
            this.addNodeBtn.TabIndex = 13;
            this.addNodeBtn.Text = "ADD NODE";
            this.addNodeBtn.Click += new System.EventHandler(this.addNodeBtn_Click);
            // 
            // editNodeBtn
            // 
            this.editNodeBtn.Location = new System.Drawing.Point(485, 458);
            this.editNodeBtn.Name = "editNodeBtn";
            this.editNodeBtn.Size = new System.Drawing.Size(104, 50);
            this.editNodeBtn.TabIndex = 14;
            this.editNodeBtn.Text = "EDIT NODE";
            this.editNodeBtn.Click += new System.EventHandler(this.editNodeBtn_Click);
            // 
            // deleteNodeBtn
            // 
            this.deleteNodeBtn.Location = new System.Drawing.Point(598, 458);
            this.deleteNodeBtn.Name = "deleteNodeBtn";
            this.deleteNodeBtn.Size = new System.Drawing.Size(104, 50);
            this.deleteNodeBtn.TabIndex = 15;
            this.deleteNodeBtn.Text = "DELETE NODE";
            this.deleteNodeBtn.Click += new System.EventHandler(this.deleteNodeBtn_Click);
            // 
            // manageCluster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(716, 528);
            this.Controls.Add(this.deleteNodeBtn);
            this.Controls.Add(this.editNodeBtn);
            this.Controls.Add(this.addNodeBtn);
            this.Controls.Add(this.nodeNameTxt);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nodeView);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.deleteClusterBtn);
            this.Controls.Add(this.updateClusterBtn);
            this.Controls.Add(this.addClusterBtn);
            this.Controls.Add(this.clusterNameTxt);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.clusterCodeTxt);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.clusterView);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "manageCluster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MODIFY CLUSTER";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private ListView clusterView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ListView nodeView;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private TextBox clusterCodeTxt;
        private TextBox clusterNameTxt;
        private TextBox nodeNameTxt;
        private ButtonX addClusterBtn;
        private ButtonX updateClusterBtn;
        private ButtonX deleteClusterBtn;
        private ButtonX addNodeBtn;
        private ButtonX editNodeBtn;
        private ButtonX deleteNodeBtn;
    }
}
