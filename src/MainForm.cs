/*
 * Presents an editable grid of widget rows and, when Save is clicked, writes every filled row
 * through XMLio into the file named in the text box. The constructor creates the columns by name,
 * and saveButton_Click reads each row back through Cell using those same names, so renaming a
 * column in one place needs the same change in the other. Number cells are parsed as integers, and
 * color cells are parsed as HTML color text and split into red, green and blue bytes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Interlink.ePad.ePadVision;

namespace ePad_visionWidgetDemo
{
    public class MainForm : Form
    {
        DataGridView grid = new DataGridView();
        TextBox fileName = new TextBox();
        Button saveButton = new Button();

        public MainForm()
        {
            Text = "Widget layout";
            foreach (String column in new String[] { "Type", "FontName", "Effect", "Text",
                "X", "Y", "Width", "Height", "BGColor", "FGColor" })
            {
                grid.Columns.Add(column, column);
            }
            grid.Dock = DockStyle.Fill;
            fileName.Dock = DockStyle.Bottom;
            fileName.Text = "WidgetLayout.xml";
            saveButton.Dock = DockStyle.Bottom;
            saveButton.Text = "Save";
            saveButton.Click += new EventHandler(saveButton_Click);
            Controls.Add(grid);
            Controls.Add(fileName);
            Controls.Add(saveButton);
        }

        String Cell(DataGridViewRow row, String column)
        {
            // Convert.ToString turns an empty (null) cell into an empty string, so a blank text
            // cell is saved as empty text.
            return Convert.ToString(row.Cells[column].Value);
        }

        void saveButton_Click(object sender, EventArgs e)
        {
            XMLio xmlio = new XMLio();
            xmlio.CreateFile(fileName.Text);
            foreach (DataGridViewRow row in grid.Rows)
            {
                // The trailing blank row that the grid offers for new input is skipped, so it is
                // never written.
                if (row.IsNewRow)
                    continue;
                WidgetInfo wginfo = new WidgetInfo();
                // Each number cell must hold integer text; a blank or non-numeric cell makes
                // Convert.ToInt32 throw FormatException out of the click handler.
                wginfo.Left = Convert.ToInt32(Cell(row, "X"));
                wginfo.Top = Convert.ToInt32(Cell(row, "Y"));
                wginfo.Width = Convert.ToInt32(Cell(row, "Width"));
                wginfo.Height = Convert.ToInt32(Cell(row, "Height"));
                wginfo.Text = Cell(row, "Text");
                // FromHtml accepts both hex and named colors. For example, "#ff0010" gives R 255,
                // G 0, B 16, and only those three channels are copied, so alpha is dropped.
                Color bg = ColorTranslator.FromHtml(Cell(row, "BGColor"));
                wginfo.BgColor.Red = bg.R;
                wginfo.BgColor.Green = bg.G;
                wginfo.BgColor.Blue = bg.B;
                Color fg = ColorTranslator.FromHtml(Cell(row, "FGColor"));
                wginfo.FgColor.Red = fg.R;
                wginfo.FgColor.Green = fg.G;
                wginfo.FgColor.Blue = fg.B;
                // Only rows after the first call AppendFile before writing, and IDs are row index
                // plus one, so the first row gets ID 1.
                if (row.Index > 0)
                    xmlio.AppendFile();
                xmlio.writeXML(row.Index + 1, wginfo, Cell(row, "Type"), Cell(row, "FontName"),
                    Cell(row, "Effect"));
            }
            xmlio.CloseFile();
        }
    }
}
