// Example for the row edit template wizard: it plays the designer host's part only. A
// design surface holds a grid with a two-level band layout; the wizard is shown for a new row edit
// template, and after Finish the band linked to the template is printed.
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.Design;

static class Program
{
    [STAThread]
    static void Main()
    {
        DesignSurface surface = new DesignSurface(typeof(Form));
        IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));

        UltraGrid grid = (UltraGrid)host.CreateComponent(typeof(UltraGrid), "ultraGrid1");
        // Mono's Control.Name does not fall back to the site's name as .NET's does.
        grid.Name = grid.Site.Name;
        UltraGridBand customers = new UltraGridBand("Customers", -1);
        customers.Columns.AddRange(new object[] { new UltraGridColumn("CustomerID"), new UltraGridColumn("Name"), new UltraGridColumn("Orders") });
        UltraGridBand orders = new UltraGridBand("Orders", 0);
        orders.Columns.AddRange(new object[] { new UltraGridColumn("OrderID"), new UltraGridColumn("OrderDate"), new UltraGridColumn("Amount") });
        grid.DisplayLayout.BandsSerializer.Add(customers);
        grid.DisplayLayout.BandsSerializer.Add(orders);

        UltraGridRowEditTemplate template = (UltraGridRowEditTemplate)host.CreateComponent(typeof(UltraGridRowEditTemplate), "ultraGridRowEditTemplate1");
        using (UltraGridRowEditTemplateWizard wizard = new UltraGridRowEditTemplateWizard(template, host))
        {
            Console.WriteLine("Wizard: " + wizard.ShowDialog());
        }

        foreach (UltraGridBand band in grid.DisplayLayout.Bands)
        {
            if (band.RowEditTemplate == template)
            {
                Console.WriteLine("Band " + band.Key + " of " + grid.Name + " is linked to " + template.Site.Name);
                return;
            }
        }
        Console.WriteLine("No band is linked to " + template.Site.Name);
    }
}
