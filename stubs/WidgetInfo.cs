// Stand-in for the signature pad's SDK, which ships with the device and can't be had here:
// only the members that this program uses.
using System;

namespace Interlink.ePad.ePadVision
{
    public class WidgetColor
    {
        public byte Red;
        public byte Green;
        public byte Blue;
    }

    public class WidgetInfo
    {
        public WidgetColor BgColor = new WidgetColor();
        public WidgetColor FgColor = new WidgetColor();
        public int Width;
        public int Height;
        public int Left;
        public int Top;
        public String Text;
    }
}
