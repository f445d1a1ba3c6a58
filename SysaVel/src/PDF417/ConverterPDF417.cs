/*
 * Builds a PDF417 barcode image from raw bytes: PDF417NetEncoder turns the data into a boolean
 * module matrix, and every true cell becomes a black raçãoX by raçãoY rectangle on a white bitmap.
 */
using SysaVel.Framework.Drawing.PDF417BarCode;
using System;
using System.Drawing;


namespace PDF417
{
    public class ConverterPDF417
    {
        /// <param name="raçãoX">default 3</param>
        /// <param name="raçãoY">default 1</param>
        public static System.Drawing.Image CreatePDF417(byte[] barcodeData, TypeBarCode typerBarCode, double height, double width, double dpiX, double dpiY, double raçãoX = 3, double raçãoY = 1)
        {
            // Any exception from encoding or drawing is caught and null returned, so callers must
            // check the result.
            try
            {
                PDF417NetEncoder encoder = new PDF417NetEncoder();

                byte[] data = barcodeData;
                encoder.KeepBinaryString = false;

                encoder.DataMatrix = data;
                encoder.EncodeData();
                encoder.TypeBarCode = typerBarCode;
                bool[,] barcode = encoder.BarcodeMatrix;

                // Upper bound plus one is the dimension length: a 30 by 12 matrix gives rows 30,
                // cols 12.
                int rows = encoder.BarcodeMatrix.GetUpperBound(0) + 1;
                int cols = encoder.BarcodeMatrix.GetUpperBound(1) + 1;
                // Pixel size is width / dpiX truncated, e.g. 600 / 2 = 300; a result of 0 makes
                // Bitmap throw, giving null.
                Bitmap bmp = new Bitmap((int)(width / dpiX), (int)(height / dpiY));

                //preenche toda image com branco
                Graphics g = Graphics.FromImage(bmp);
                g.Clear(Color.White);
                for (int r = 0; r < rows; r++)
                {
                    for (int c = 0; c < cols; c++)
                    {
                        if (barcode[r, c])
                        {
                            // Ratios are truncated to int; with 3 and 1, cell (row 2, col 4) fills
                            // x 12, y 2, 3 by 1 pixels, and cells past the edge are clipped.
                            g.FillRectangle(Brushes.Black, new Rectangle(c * (int)raçãoX, r * (int)raçãoY, (int)raçãoX, (int)raçãoY));
                        }
                    }
                }
                g.Save();
                bmp.SetResolution((float)dpiX, (float)dpiY);
                return (System.Drawing.Image)bmp;

            }
            catch (Exception ex)
            {

            }



            return null;
        }
       
    }
}
