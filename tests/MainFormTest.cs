/*
 * Shows the form, fills two grid rows, clicks Save and checks the exact XML lines found in the
 * program's startup folder. It then clears the grid and saves again, expecting only the bare root
 * element.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ePad_visionWidgetDemo;
using Xunit;

public class MainFormTest
{
    [Fact]
    public void SaveWritesTheGridAsALayoutBesideTheProgram()
    {
        MainForm form = new MainForm();
        form.Show();
        DataGridView grid = form.Controls.OfType<DataGridView>().Single();
        // One color is given as hex and the other as a name; both are expected as lowercase
        // six-digit hex without "#".
        grid.Rows.Add("Button", "Arial", "None", "Hello", "10", "20", "100", "40", "#ff0010", "Black");
        // Ampersand, quotes and angle brackets in the text are expected to come out entity-escaped
        // in the attribute.
        grid.Rows.Add("Label", "Verdana", "Blink", "A & \"B\" <C>", "5", "6", "70", "8", "White", "Navy");
        form.Controls.OfType<Button>().Single().PerformClick();
        String path = Path.Combine(Application.StartupPath, "WidgetLayout.xml");

        Assert.Equal(new[] {
            "<WidgetLayout>",
            "<Widget ID=\"1\" Type=\"Button\" FontName=\"Arial\" BGColor=\"ff0010\" FGColor=\"000000\" Width=\"100\" Height=\"40\" X=\"10\" Y=\"20\" Effect=\"None\" Text=\"Hello\" />",
            "<Widget ID=\"2\" Type=\"Label\" FontName=\"Verdana\" BGColor=\"ffffff\" FGColor=\"000080\" Width=\"70\" Height=\"8\" X=\"5\" Y=\"6\" Effect=\"Blink\" Text=\"A &amp; &quot;B&quot; &lt;C&gt;\" />",
            "</WidgetLayout>" },
            File.ReadAllLines(path));

        // Clearing leaves only the new-input row, which Save skips, so nothing between the root
        // tags is expected.
        grid.Rows.Clear();
        form.Controls.OfType<Button>().Single().PerformClick();
        form.Close();
        Assert.Equal(new[] { "<WidgetLayout>", "</WidgetLayout>" }, File.ReadAllLines(path));
        File.Delete(path);
    }
}
