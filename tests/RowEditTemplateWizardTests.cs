/*
 * Drives the Infragistics row edit template wizard on an in-memory design surface. NewHost builds
 * a grid with a parent and a child band, Show opens the wizard modelessly and pumps its messages,
 * and Find reaches its controls by name. The tests select and check items as a user would, then
 * read the wizard's lists of editors and labels to generate or remove. One test starts from an
 * unlinked template and finishes; the other starts from a template that is already linked and
 * holds controls.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.Design;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace JALTETRA.Tests
{
    public class RowEditTemplateWizardTests
    {
        [Fact]
        public void WizardListsBandsAndColumnsAndFinishLinksTheBand()
        {
            IDesignerHost host = NewHost(out UltraGrid grid, out UltraGridBand orders);
            UltraGridRowEditTemplate template = (UltraGridRowEditTemplate)host.CreateComponent(typeof(UltraGridRowEditTemplate), "template1");
            UltraGridRowEditTemplateWizard wizard = Show(template, host);

            // Step 1: the host's grid and its bands; Next waits for a band.
            UltraListView grids = Find<UltraListView>(wizard, "lstGrids");
            // The surface's only grid is selected from the start and carried as the item's Tag.
            Assert.Same(grid, grids.SelectedItems[0].Tag);
            UltraTree bands = Find<UltraTree>(wizard, "utrBands");
            // The tree nests bands under their parent: Customers at the root, Orders as its first
            // child.
            Assert.Same(orders, bands.Nodes[0].Nodes[0].Tag);
            UltraButton next = Find<UltraButton>(wizard, "btnNext");
            // Next stays disabled until a band node is selected.
            Assert.False(next.Enabled);
            bands.Nodes[0].Nodes[0].Selected = true;
            next.PerformClick();

            // Step 2: the band's columns are checked, the parent band's columns are offered as labels.
            Assert.Equal(new[] { "OrderID", "Amount" }, wizard.EditorsToGenerate);
            Assert.Empty(wizard.EditorsToRemove);
            UltraTree parentColumns = Find<UltraTree>(wizard, "utrParentColumns");
            Assert.Empty(wizard.LabelsToGenerate);
            // Parent column nodes are keyed as the band key, a dot and the column key.
            parentColumns.GetNodeByKey("Customers.Name").CheckedState = CheckState.Checked;
            Assert.Equal(new[] { "Customers.Name" }, wizard.LabelsToGenerate);
            Assert.Empty(wizard.LabelsToRemove);
            Assert.True(wizard.ShouldCreateOk && wizard.ShouldCreateCancel);

            // Finish is expected to close with OK and to link the template, band and grid both
            // ways.
            Find<UltraButton>(wizard, "btnFinish").PerformClick();
            Assert.Equal(DialogResult.OK, wizard.DialogResult);
            Assert.Same(template, orders.RowEditTemplate);
            Assert.Same(orders, template.Band);
            Assert.Same(grid, template.Grid);
        }

        [Fact]
        public void ExistingCellProxyAndLabelAreNeitherGeneratedAgainNorRemovedWhileChecked()
        {
            IDesignerHost host = NewHost(out UltraGrid grid, out UltraGridBand orders);
            UltraGridRowEditTemplate template = (UltraGridRowEditTemplate)host.CreateComponent(typeof(UltraGridRowEditTemplate), "template1");
            // The template is already linked, so the wizard skips band selection.
            orders.RowEditTemplate = template;
            Panel panel = new Panel();
            // A cell proxy for OrderID and a label tagged and bound to Customers.Name stand for
            // the editor and label the template already holds.
            panel.Controls.Add(new UltraGridCellProxy { ColumnKey = "OrderID" });
            UltraLabel label = new UltraLabel { Tag = "Customers.Name" };
            label.DataBindings.Add(new Binding("Text", template, "Customers.Name"));
            panel.Controls.Add(label);
            template.Controls.Add(panel);
            // With an accept button already set, no OK button is to be created; a Cancel button
            // still is.
            template.DialogSettings.AcceptButton = new Button();

            // The linked template opens on step 2, with what it already holds checked.
            UltraGridRowEditTemplateWizard wizard = Show(template, host);
            UltraListView columns = Find<UltraListView>(wizard, "lstTemplateColumns");
            UltraTree parentColumns = Find<UltraTree>(wizard, "utrParentColumns");
            Assert.Equal(CheckState.Checked, columns.Items[0].CheckState);
            Assert.Equal(CheckState.Checked, parentColumns.GetNodeByKey("Customers.Name").CheckedState);
            // Checked items that already exist are neither generated again nor removed.
            Assert.Empty(wizard.EditorsToGenerate);
            Assert.Empty(wizard.EditorsToRemove);
            Assert.Empty(wizard.LabelsToGenerate);
            Assert.Empty(wizard.LabelsToRemove);
            Assert.False(wizard.ShouldCreateOk);
            Assert.True(wizard.ShouldCreateCancel);

            // Unchecked, they are to be removed.
            columns.Items[0].CheckState = CheckState.Unchecked;
            parentColumns.GetNodeByKey("Customers.Name").CheckedState = CheckState.Unchecked;
            Assert.Equal(new[] { "OrderID" }, wizard.EditorsToRemove);
            Assert.Equal(new[] { "Customers.Name" }, wizard.LabelsToRemove);
            // Closed without Finish so the form does not outlive the test.
            wizard.Close();
        }

        /// <summary>
        /// A design surface holding a grid with the bands Customers (ID, Name, Orders) and its child
        /// Orders (OrderID, Amount).
        /// </summary>
        private static IDesignerHost NewHost(out UltraGrid grid, out UltraGridBand orders)
        {
            // DesignSurface supplies the IDesignerHost service; creating the grid through the host
            // gives it a Site.
            IDesignerHost host = (IDesignerHost)new DesignSurface(typeof(Form)).GetService(typeof(IDesignerHost));
            grid = (UltraGrid)host.CreateComponent(typeof(UltraGrid), "grid1");
            // The control name is copied from the site name given at creation.
            grid.Name = grid.Site.Name;
            UltraGridBand customers = new UltraGridBand("Customers", -1);
            customers.Columns.AddRange(new object[] { new UltraGridColumn("ID"), new UltraGridColumn("Name"), new UltraGridColumn("Orders") });
            // Parent index 0 makes Orders a child of Customers, which as -1 is a root band.
            orders = new UltraGridBand("Orders", 0);
            orders.Columns.AddRange(new object[] { new UltraGridColumn("OrderID"), new UltraGridColumn("Amount") });
            // Bands go in through BandsSerializer, with no data source bound.
            grid.DisplayLayout.BandsSerializer.Add(customers);
            grid.DisplayLayout.BandsSerializer.Add(orders);
            return host;
        }

        private static UltraGridRowEditTemplateWizard Show(UltraGridRowEditTemplate template, IDesignerHost host)
        {
            UltraGridRowEditTemplateWizard wizard = new UltraGridRowEditTemplateWizard(template, host);
            wizard.Show();
            // DoEvents lets the shown form handle its pending messages before its controls are
            // inspected.
            Application.DoEvents();
            return wizard;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too; a name that is not found throws
            // IndexOutOfRangeException at [0].
            return (T)form.Controls.Find(name, true)[0];
        }
    }
}
