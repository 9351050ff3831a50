// Stands in for the BarcodeLib library (Barcode, TYPE, SaveTypes); the encoding is done by ZXing.Net.
using System.Drawing;
using System.Drawing.Imaging;
using ZXing;
using ZXing.OneD;

namespace BarcodeLib
{
    /// <summary>
    /// BarcodeLib's TYPE lists many symbologies; this stub has only CODE128B, and Encode ignores
    /// iType.
    /// </summary>
    public enum TYPE
    {
        CODE128B
    }

    public enum SaveTypes
    {
        PNG
    }

    public class Barcode
    {
        private Bitmap image;

        public Image Encode(TYPE iType, string StringToEncode, Color ForeColor, Color BackColor, int Width, int Height)
        {
            BarcodeWriter writer = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new Code128EncodingOptions { Width = Width, Height = Height, ForceCodesetB = true, PureBarcode = true },
                Renderer = new ZXing.Rendering.BitmapRenderer { Foreground = ForeColor, Background = BackColor }
            };
            image = writer.Write(StringToEncode);
            return image;
        }

        public void SaveImage(string Filename, SaveTypes FileType)
        {
            image.Save(Filename, ImageFormat.Png);
        }
    }
}
