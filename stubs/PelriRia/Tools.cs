// Stand-in for the maker's PelriRia.Tools library, which is not available here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace PelriRia.Tools
{
    /// <summary>
    /// The images of a multi-image icon, read from the ICO file that Icon.Save writes.
    /// </summary>
    public class MultiIcon
    {
        // Each image keeps its 16-byte directory entry and its data (a DIB or a PNG).
        private readonly List<byte[]> entries = new List<byte[]>();
        private readonly List<byte[]> images = new List<byte[]>();

        public MultiIcon(Icon icon)
        {
            byte[] file;
            using (MemoryStream stream = new MemoryStream())
            {
                icon.Save(stream);
                file = stream.ToArray();
            }

            int count = BitConverter.ToUInt16(file, 4);
            for (int i = 0; i < count; i++)
            {
                byte[] entry = new byte[16];
                Array.Copy(file, 6 + 16 * i, entry, 0, 16);
                byte[] image = new byte[BitConverter.ToInt32(entry, 8)];
                Array.Copy(file, BitConverter.ToInt32(entry, 12), image, 0, image.Length);
                entries.Add(entry);
                images.Add(image);
            }
        }

        /// <summary>
        /// The image of that size and depth, or null when the icon has none.
        /// </summary>
        public Icon FindIcon(int width, int height, int bitsPerPixel)
        {
            for (int i = 0; i < entries.Count; i++)
            {
                byte[] entry = entries[i];
                // A size of 0 in the directory means 256.
                int w = entry[0] == 0 ? 256 : entry[0];
                int h = entry[1] == 0 ? 256 : entry[1];
                int bpp = BitConverter.ToUInt16(entry, 6);
                // Some icons leave the depth out of the directory; the DIB header has it.
                if (bpp == 0 && BitConverter.ToInt32(images[i], 0) == 40)
                    bpp = BitConverter.ToUInt16(images[i], 14);

                if (w == width && h == height && bpp == bitsPerPixel)
                    return BuildIcon(i);
            }
            return null;
        }

        public Icon BuildIcon(int index)
        {
            byte[] entry = entries[index];
            byte[] image = images[index];

            // A single-image ICO: the header, one directory entry, then the image at offset 22.
            byte[] file = new byte[22 + image.Length];
            file[2] = 1;
            file[4] = 1;
            Array.Copy(entry, 0, file, 6, 16);
            BitConverter.GetBytes(22).CopyTo(file, 18);
            image.CopyTo(file, 22);
            return new Icon(new MemoryStream(file));
        }

        /// <summary>
        /// Black where a pixel's alpha reaches the threshold, white elsewhere.
        /// </summary>
        public static Bitmap GetIconMaskEx(Icon icon, int threshold)
        {
            using (Bitmap image = icon.ToBitmap())
            {
                Bitmap mask = new Bitmap(image.Width, image.Height);
                for (int y = 0; y < image.Height; y++)
                    for (int x = 0; x < image.Width; x++)
                        mask.SetPixel(x, y, image.GetPixel(x, y).A >= threshold ? Color.Black : Color.White);
                return mask;
            }
        }
    }

    public static class InvokeMemberHelper
    {
        // Late-bound calls into Office take the culture's locale; en-US makes them the same on
        // every machine.
        public static void SetPropertyInternational(object target, string name, object value)
        {
            target.GetType().InvokeMember(name, BindingFlags.SetProperty, null, target,
                new object[] { value }, new CultureInfo("en-US"));
        }
    }

    public static class CustomAxHost
    {
        public static stdole.IPictureDisp GetIPictureDispFromImage(Image image)
        {
            if (image == null)
                return null;
            return new ImagePictureDisp(new Bitmap(image));
        }
    }

    /// <summary>
    /// An OLE picture that holds its own copy of an Image, as a real one holds its own bitmap.
    /// Mono's AxHost has no COM to make a real one.
    /// </summary>
    public class ImagePictureDisp : stdole.IPictureDisp
    {
        // PICTYPE_BITMAP.
        private const short BitmapPictureType = 1;

        public ImagePictureDisp(Image image)
        {
            Image = image;
        }

        public Image Image { get; private set; }

        // There is no GDI handle behind the image.
        public int Handle
        {
            get { return 0; }
        }

        public int hPal { get; set; }

        public short Type
        {
            get { return BitmapPictureType; }
        }

        // OLE pictures give their size in HIMETRIC units (hundredths of a millimetre).
        public int Width
        {
            get { return Himetric(Image.Width, Image.HorizontalResolution); }
        }

        public int Height
        {
            get { return Himetric(Image.Height, Image.VerticalResolution); }
        }

        // Mono gives icon bitmaps a resolution of 0; the screen's 96 dpi is taken then.
        private static int Himetric(int pixels, float dpi)
        {
            return (int)Math.Round(pixels * 2540.0 / (dpi > 0 ? dpi : 96));
        }

        public void Render(int hdc, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc,
            int cySrc, IntPtr prcWBounds)
        {
            throw new NotSupportedException("Rendering to a device context needs GDI.");
        }
    }
}
