using System;
using System.Drawing;
using System.Windows.Forms;
using Interlink.ePad.ePadVision;

namespace ePad_visionWidgetDemo
{
    public class MainForm : Form
    {
        public MainForm()
        {
            Text = "Widget layout";
            Size = new Size(900, 400);
        }
    }
}
