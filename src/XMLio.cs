/*
 * Writes a widget layout as an XML file in the startup folder, one Widget element per line with
 * escaped text attributes and colors as six hex digits. All methods share one StreamWriter field
 * and one path. CreateFile opens the file and writes the root start tag. Each writeXML writes one
 * element and then closes the writer, so AppendFile must reopen it before the next writeXML.
 * CloseFile reopens the writer itself and writes the end tag.
 */
using System;
using System.IO;
using System.Security;
using System.Text;
using System.Windows.Forms;
using Interlink.ePad.ePadVision;

namespace ePad_visionWidgetDemo
{
    public class XMLio
    {
        String xsdpath;
        StreamWriter SW;
        String xmlfullpath;

        public String Xmlfullpath
        {
            get { return xmlfullpath; }
            set { xmlfullpath = value; }
        }

        // Constructor
        public XMLio()
        {
            // get XML Schema from the application folder
            xsdpath = Application.StartupPath + "/" + "ePadVisionWidgetLayout.xsd";
            if (File.Exists(xsdpath) == true)
            {
                String str = File.ReadAllText(xsdpath);
            }
        }

        public void CreateFile(String filename)
        {
            xmlfullpath = Application.StartupPath + "/" + filename;
            // File.CreateText overwrites any existing file with this name.
            SW = File.CreateText(xmlfullpath);
            SW.WriteLine("<WidgetLayout>");
        }

        public void AppendFile()
        {
            // AppendText opens at the end of the file, which keeps the root start tag and the
            // elements already written.
            SW = File.AppendText(xmlfullpath);
        }

        /// <summary>
        /// Closes the writer that CreateFile leaves open when no writeXML followed (closing the
        /// one a writeXML already closed does nothing), reopens it, then writes the root end tag.
        /// </summary>
        public void CloseFile()
        {
            SW.Close();
            AppendFile();
            SW.WriteLine("</WidgetLayout>");
            SW.Close();
        }

        public void writeXML(int id, WidgetInfo wginfo, String typestr, 
            String fontname, String effectstr)
        {
            StringBuilder xmlstr = new StringBuilder ();

                // SecurityElement.Escape turns ampersands, angle brackets, quotes and apostrophes
                // into entities, so a value can't break out of its attribute.
                xmlstr.Append(String.Format("<Widget ID=\"{0}\" Type=\"{1}\" ",
                        id,
                        SecurityElement.Escape(typestr)));
                // Setting more info for the dump
                xmlstr.Append(String.Format("FontName=\"{0}\" ",
                    SecurityElement.Escape(fontname)));
                // Each channel becomes two lowercase hex digits; for example, channels 255, 0, 16
                // give ff0010.
                xmlstr.Append(String.Format("BGColor=\"{0:x2}{1:x2}{2:x2}\" ",
                    wginfo.BgColor.Red, wginfo.BgColor.Green, wginfo.BgColor.Blue));
                xmlstr.Append(String.Format("FGColor=\"{0:x2}{1:x2}{2:x2}\" ",
                    wginfo.FgColor.Red, wginfo.FgColor.Green, wginfo.FgColor.Blue));
                xmlstr.Append(String.Format("Width=\"{0}\" Height=\"{1}\" ",
                    wginfo.Width.ToString(),
                    wginfo.Height.ToString()));
                xmlstr.Append(String.Format("X=\"{0}\" Y=\"{1}\" ",
                    wginfo.Left.ToString(),
                    wginfo.Top.ToString()));
                xmlstr.Append(String.Format("Effect=\"{0}\" Text=\"{1}\" />",
                    SecurityElement.Escape(effectstr), SecurityElement.Escape(wginfo.Text)));
                SW.WriteLine(xmlstr);
                SW.Close();
           
        }
    }
}
