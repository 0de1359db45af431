// Stand-in for BarcodeLib, which no registry here serves: only what IxteTix's
// ObsaNixBarCode calls. ZXing.Net gives the Code 128 modules; they are drawn here.
using System;
using System.Drawing;
using ZXing.OneD;

namespace BarcodeLib
{
    public enum TYPE
    {
        CODE128C
    }

    public enum LabelPositions
    {
        BOTTOMCENTER
    }

    public class Barcode
    {
        public LabelPositions LabelPosition { get; set; }

        public bool IncludeLabel { get; set; }

        /// <summary>
        /// This stub ignores both arguments, unlike BarcodeLib, whose constructor keeps them as
        /// data and type.
        /// </summary>
        public Barcode(string data, TYPE type)
        { }

        /// <summary>
        /// The type argument is ignored; ZXing's Code 128 writer encodes the data.
        /// </summary>
        public Image Encode(TYPE type, string data, Color foreColor, Color backColor, int width, int height)
        {
            bool[] modules = new Code128Writer().encode(data);
            int moduleWidth = Math.Max(1, width / modules.Length);
            int left = (width - modules.Length * moduleWidth) / 2;

            Bitmap image = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 10))
            using (Brush fore = new SolidBrush(foreColor))
            {
                g.Clear(backColor);
                int barHeight = IncludeLabel ? height - font.Height : height;
                for (int i = 0; i < modules.Length; i++)
                {
                    if (modules[i])
                    {
                        g.FillRectangle(fore, left + i * moduleWidth, 0, moduleWidth, barHeight);
                    }
                }

                if (IncludeLabel)
                {
                    StringFormat format = new StringFormat { Alignment = StringAlignment.Center };
                    g.DrawString(data, font, fore, new RectangleF(0, barHeight, width, font.Height), format);
                }
            }
            return image;
        }
    }
}
