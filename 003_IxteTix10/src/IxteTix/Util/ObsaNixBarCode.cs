/*
 * Renders a reference string as a Code 128 C barcode image with its text below, saves it to the
 * given file and returns it; one shared instance is handed out.
 */
using System;
using System.Drawing;
using BarcodeLib;

namespace IxteTix.Util
{
    public class ObsaNixBarCode
    {
        private static ObsaNixBarCode instance;

        private ObsaNixBarCode()
        {

        }

        public static ObsaNixBarCode getInstance()
        {

            if (instance == null)
            {
                instance = new ObsaNixBarCode();

            }

            return instance;
        }

        public Image Create(String barcode, String outputFile)
        {

            // Code 128 subset C encodes digits in pairs, which suits the all-digit references.
            Barcode b = new Barcode(barcode,TYPE.CODE128C);
            b.LabelPosition = LabelPositions.BOTTOMCENTER;
            b.IncludeLabel = true;
            // The image is 250 by 75 pixels, black on white.
            Image img = b.Encode(TYPE.CODE128C, barcode, Color.Black, Color.White, 250, 75);
            img.Save(outputFile);
            return img;
        }




    }
}
