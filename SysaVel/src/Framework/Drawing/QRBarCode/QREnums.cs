/*
 * Public enumerations that set QR and Micro QR options: data mode, error correction level and mask
 * pattern.
 */
namespace SysaVel.Framework.Drawing.QRBarCode
{
    public enum MicroQRCodeMask
    {
        Mask00 = 0,
        Mask01 = 1,
        Mask10 = 2,
        Mask11 = 3
    }

    public enum QRCodeErrorCorrectionLevel
    {
        M = 0,
        L = 1,
        H = 2,
        Q = 3
    }

    public enum QRCodeMask
    {
        /// <summary>
        /// Each member name spells its value in binary, e.g. Mask101 = 5.
        /// </summary>
        Mask000 = 0,
        Mask001 = 1,
        Mask010 = 2,
        Mask011 = 3,
        Mask100 = 4,
        Mask101 = 5,
        Mask110 = 6,
        Mask111 = 7
    }

    public enum QRCodeMode
    {
        NumericMode = 0,
        AlphanumericMode = 1,
        ByteMode = 2,
        Kanji = 3
    }
}
