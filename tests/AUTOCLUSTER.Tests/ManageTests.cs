/*
 * Exercises the three management screens reached from the manageSettings hub: clusters with their
 * nodes, linemen, and colour ranges. Each test clears settings, shows a fresh hub, posts a click
 * on one hub button and waits for the form it opens. It then types into named controls, clicks
 * buttons and checks both the list views and what sqliteClass reads back. Clicks that raise a
 * message box are posted and then answered through Ui.Click by matching text. Clicks expected to
 * finish without a box use PerformClick directly. Deletions are confirmed by polling the database
 * until the row count drops.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AUTOCLUSTER.Tests
{
    /// <summary>The three screens of MANAGE, opened from the hub and driven through their buttons.</summary>
    public class ManageTests
    {
        /// <summary>
        /// Clears settings first so no cluster, lineman or range from another test is present, then
        /// returns the first visible form of type T that the hub button opens.
        /// </summary>
        private static T Open<T>(string hubButton) where T : Form
        {
            Ui.Run(Ui.ClearSettings);
            manageSettings hub = Ui.Run(() => { manageSettings h = new manageSettings(); h.Show(); return h; });
            Ui.PostClick(hub, hubButton);
            return Dialog<T>();
        }

        /// <summary>
        /// Polls Application.OpenForms until a visible form of type T exists and returns it, so
        /// hidden instances are never picked.
        /// </summary>
        private static T Dialog<T>() where T : Form
        {
            T open = null;
            Ui.WaitFor(() => (open = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null);
            return open;
        }

        /// <summary>
        /// Sets Text on any control type, which covers text boxes and other named inputs alike.
        /// </summary>
        private static void Type(Form f, string box, string text) { Ui.Run(() => Ui.Get<Control>(f, box).Text = text); }

        /// <summary>
        /// PerformClick runs the handler to completion inside Ui.Run, so this is used only where
        /// the click is not expected to show a modal box.
        /// </summary>
        private static void Click(Form f, string button) { Ui.Run(() => Ui.Get<Button>(f, button).PerformClick()); }

        /// <summary>
        /// The selection is cleared first so exactly one item ends up selected, or none when index
        /// is negative, which is how the tests reach the delete buttons' empty-selection case.
        /// </summary>
        private static void Select(Form f, string list, int index)
        {
            Ui.Run(() =>
            {
                ListView view = Ui.Get<ListView>(f, list);
                view.SelectedItems.Clear();
                if (index >= 0) view.Items[index].Selected = true;
            });
        }

        /// <summary>A click that must do nothing: no question is asked.</summary>
        private static void ClickDoesNothing(Form f, string button)
        {
            // The click is posted, then every open form is passed to Ui.Message, and any non-empty
            // result fails the assertion.
            Ui.PostClick(f, button);
            Assert.DoesNotContain(Ui.Run(() => Application.OpenForms.Cast<Form>().Select(Ui.Message).ToList()), m => m != "");
        }

        [Fact]
        public void ModifyClusterAddsRenamesAndDeletesClustersAndNodes()
        {
            manageCluster mc = Open<manageCluster>("manageClusterBtn");
            Type(mc, "clusterCodeTxt", "C1");
            Type(mc, "clusterNameTxt", "One");
            Click(mc, "addClusterBtn");
            // A second add with the same code C1 must be refused with an "already exists" message,
            // leaving exactly one cluster.
            Ui.PostClick(mc, "addClusterBtn");
            Ui.Click("already exists", "OK");
            Assert.Single(Ui.Run(() => sqliteClass.dbReadCluster()));

            Select(mc, "clusterView", 0);
            // AB* and AB12 are added to the selected cluster C1, then the item at index 1 (AB12)
            // is renamed to AB13, so the read-back lists AB* and AB13 in that order.
            Type(mc, "nodeNameTxt", "AB*");
            Click(mc, "addNodeBtn");
            Type(mc, "nodeNameTxt", "AB12");
            Click(mc, "addNodeBtn");
            Select(mc, "nodeView", 1);
            Type(mc, "nodeNameTxt", "AB13");
            Click(mc, "editNodeBtn");
            Assert.Equal(new[] { "AB*", "AB13" }, Ui.Run(() => sqliteClass.dbReadNodeByCluster("C1")).Select(n => n.node_name));

            // Renaming the cluster takes its nodes along.
            Type(mc, "clusterCodeTxt", "C2");
            Type(mc, "clusterNameTxt", "Two");
            Click(mc, "updateClusterBtn");
            Assert.Equal("Two", Ui.Run(() => sqliteClass.dbReadClusterByCode("C2")).Single().cluster_name);
            Assert.Empty(Ui.Run(() => sqliteClass.dbReadClusterByCode("C1")));
            Assert.Equal(2, Ui.Run(() => sqliteClass.dbReadNodeByCluster("C2")).Count);
            // The on-screen node list is checked as well, so the view must be refilled under the
            // new code C2.
            Assert.Equal(2, Ui.Run(() => Ui.Get<ListView>(mc, "nodeView").Items.Count));

            Select(mc, "nodeView", -1);
            // With no node selected, the delete button must not even ask for confirmation.
            ClickDoesNothing(mc, "deleteNodeBtn");
            Select(mc, "nodeView", 0);
            // Deleting index 0 removes AB*, leaving AB13 as C2's only node.
            Ui.PostClick(mc, "deleteNodeBtn");
            Ui.Click("Delete Node", "Yes");
            Ui.WaitFor(() => sqliteClass.dbReadNodeByCluster("C2").Count == 1);
            Assert.Equal("AB13", Ui.Run(() => sqliteClass.dbReadNodeByCluster("C2")).Single().node_name);

            // The cluster delete is confirmed only by waiting for the cluster table to become
            // empty.
            Ui.PostClick(mc, "deleteClusterBtn");
            Ui.Click("Delete Cluster", "Yes");
            Ui.WaitFor(() => sqliteClass.dbReadCluster().Count == 0);
            Ui.Run(() => mc.Close());
        }

        [Fact]
        public void AssignLinemanAddsEditsAndDeletes()
        {
            manageLinemans ml = Open<manageLinemans>("manageLinemanBtn");
            // The clusters are inserted after the screen is open. SelectedIndex 1 in the lineman
            // dialog then has to be C2, as the check of the list's third column shows.
            Ui.Run(() => { sqliteClass.dbAddCluster("C1", "One"); sqliteClass.dbAddCluster("C2", "Two"); });

            Ui.PostClick(ml, "addLinemanBtn");
            addLineman al = Dialog<addLineman>();
            // Saving the empty dialog must be refused with a message mentioning the full name, and
            // the dialog stays open for the inputs that follow.
            Ui.PostClick(al, "saveBtn");
            Ui.Click("full name", "OK");
            Type(al, "fullnameTxt", "JUAN CRUZ");
            Type(al, "linemanCodeTxt", "L1");
            Ui.Run(() => Ui.Get<ComboBox>(al, "clusterCombo").SelectedIndex = 1);
            Click(al, "saveBtn");
            // The list is polled because the saved row appears only once the dialog's save has
            // gone through.
            Ui.WaitFor(() => Ui.Get<ListView>(ml, "linemanView").Items.Count == 1);
            Assert.Equal("C2", Ui.Run(() => Ui.Get<ListView>(ml, "linemanView").Items[0].SubItems[2].Text));

            // An edit changes the row and adds none.
            Select(ml, "linemanView", 0);
            Ui.PostClick(ml, "editLinemanBtn");
            al = Dialog<addLineman>();
            // The edit dialog opens prefilled from the selected row.
            Assert.Equal("JUAN CRUZ", Ui.Run(() => Ui.Get<TextBox>(al, "fullnameTxt").Text));
            Type(al, "fullnameTxt", "JUAN DELA CRUZ");
            Click(al, "saveBtn");
            Ui.WaitFor(() => Ui.Get<ListView>(ml, "linemanView").Items[0].SubItems[1].Text == "JUAN DELA CRUZ");
            Assert.Equal("JUAN DELA CRUZ", Ui.Run(() => sqliteClass.dbReadLineman()).Single().lineman_fullname);

            Select(ml, "linemanView", -1);
            // As with nodes, an empty selection must make delete do nothing.
            ClickDoesNothing(ml, "deleteLinemanBtn");
            Select(ml, "linemanView", 0);
            Ui.PostClick(ml, "deleteLinemanBtn");
            Ui.Click("Delete Lineman", "Yes");
            Ui.WaitFor(() => sqliteClass.dbReadLineman().Count == 0);
            Ui.Run(() => ml.Close());
        }

        [Fact]
        public void ColorLegendAddsEditsAndDeletes()
        {
            manageColors mc = Open<manageColors>("manageColorBtn");

            Ui.PostClick(mc, "addColorRangeBtn");
            colorProgram cp = Dialog<colorProgram>();
            Type(cp, "nameTxt", "OLD");
            // The non-numeric lower bound "twenty" must be refused with a "must be numbers"
            // message before anything is saved.
            Type(cp, "lowerTxt", "twenty");
            Type(cp, "upperTxt", "100");
            Ui.PostClick(cp, "saveBtn");
            Ui.Click("must be numbers", "OK");
            Type(cp, "lowerTxt", "20");
            // Colour and bold are set on the controls directly. The saved row must carry the
            // colour as its ARGB integer and the bold flag as the text True.
            Ui.Run(() => { Ui.Get<Panel>(cp, "colorPanel").BackColor = Color.Red; Ui.Get<CheckBox>(cp, "boldCheck").Checked = true; });
            Click(cp, "saveBtn");
            Ui.WaitFor(() => Ui.Get<ListView>(mc, "colorRangeView").Items.Count == 1);
            colorRangeClass saved = Ui.Run(() => sqliteClass.dbReadColorRange()).Single();
            Assert.Equal(new[] { "20", "100", "True" }, new[] { saved.color_range_inputA, saved.color_range_inputB, saved.color_range_bold });
            Assert.Equal(Color.Red.ToArgb(), saved.color_range_color);

            Select(mc, "colorRangeView", 0);
            Ui.PostClick(mc, "editColorRangeBtn");
            cp = Dialog<colorProgram>();
            Assert.Equal("OLD", Ui.Run(() => Ui.Get<TextBox>(cp, "nameTxt").Text));
            // Only the upper bound changes, from 100 to 90.
            Type(cp, "upperTxt", "90");
            Click(cp, "saveBtn");
            // Waiting until no colorProgram is visible ensures the edit was saved and the dialog
            // closed before the row is read back.
            Ui.WaitFor(() => !Application.OpenForms.OfType<colorProgram>().Any(f => f.Visible));
            Assert.Equal("90", Ui.Run(() => sqliteClass.dbReadColorRange()).Single().color_range_inputB);

            Select(mc, "colorRangeView", 0);
            Ui.PostClick(mc, "deleteColorRangeBtn");
            Ui.Click("Delete ColorRange", "Yes");
            Ui.WaitFor(() => sqliteClass.dbReadColorRange().Count == 0);
            Ui.Run(() => mc.Close());
        }
    }
}
