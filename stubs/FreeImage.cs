// Stand-in for the .NET wrapper of FreeImage, which no registry here serves: the members that
// OutputControl calls, handing the work to Debian's native libfreeimage3 (libfreeimage.so.3).
// Files are read and written through System.IO, so that Mono's MONO_IOMAP maps their paths.
namespace FreeImageAPI
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Runtime.InteropServices;

    public enum FREE_IMAGE_FORMAT { FIF_BMP = 0, FIF_JPEG = 2, FIF_PNG = 13, FIF_TIFF = 18, FIF_JP2 = 31 }

    public enum FREE_IMAGE_FILTER { FILTER_LANCZOS3 = 5 }

    public enum FREE_IMAGE_SAVE_FLAGS { DEFAULT = 0 }

    /// <summary>A handle to a native image.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct FIBITMAP
    {
        private IntPtr data;

        public bool IsNull
        {
            get { return this.data == IntPtr.Zero; }
        }
    }

    public static class FreeImage
    {
        internal const string Lib = "libfreeimage.so.3";

        // FreeImage keeps 32-bit pixels as B, G, R, A bytes on little-endian machines, as GDI+ does.
        private const uint RedMask = 0x00FF0000, GreenMask = 0x0000FF00, BlueMask = 0x000000FF;

        [DllImport(Lib, EntryPoint = "FreeImage_GetWidth")]
        public static extern uint GetWidth(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_GetHeight")]
        public static extern uint GetHeight(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_Rescale")]
        public static extern FIBITMAP Rescale(FIBITMAP dib, int width, int height, FREE_IMAGE_FILTER filter);

        /// <summary>Loads a picture file, finding its format from its content.</summary>
        public static FIBITMAP LoadEx(string filename)
        {
            byte[] bytes = File.ReadAllBytes(filename);
            GCHandle pin = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            IntPtr memory = OpenMemory(pin.AddrOfPinnedObject(), (uint)bytes.Length);
            try
            {
                return LoadFromMemory(GetFileTypeFromMemory(memory, 0), memory, 0);
            }
            finally
            {
                CloseMemory(memory);
                pin.Free();
            }
        }

        public static void UnloadEx(ref FIBITMAP dib)
        {
            if (!dib.IsNull)
            {
                Unload(dib);
                dib = new FIBITMAP();
            }
        }

        /// <summary>
        /// A 32-bit GDI+ copy of the picture, top row first, at the picture's resolution. The
        /// picture is first converted to 32 bits, which also takes pictures of 16 bits a channel and
        /// gives opaque ones full alpha.
        /// </summary>
        public static Bitmap GetBitmap(FIBITMAP dib)
        {
            FIBITMAP converted = ConvertTo32Bits(dib);
            Bitmap bitmap = new Bitmap((int)GetWidth(dib), (int)GetHeight(dib), PixelFormat.Format32bppArgb);
            BitmapData data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            ConvertToRawBits(data.Scan0, converted, data.Stride, 32, RedMask, GreenMask, BlueMask, true);
            bitmap.UnlockBits(data);
            bitmap.SetResolution(GetDotsPerMeterX(dib) * 0.0254f, GetDotsPerMeterY(dib) * 0.0254f);
            Unload(converted);
            return bitmap;
        }

        /// <summary>A 32-bit native copy of the bitmap's pixels.</summary>
        public static FIBITMAP CreateFromBitmap(Bitmap bitmap)
        {
            BitmapData data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                return ConvertFromRawBits(data.Scan0, data.Width, data.Height, data.Stride, 32, RedMask, GreenMask, BlueMask, true);
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
        }

        /// <summary>Saves in the format that the file name's extension names.</summary>
        public static bool SaveEx(FIBITMAP dib, string filename)
        {
            return SaveEx(dib, filename, GetFIFFromFilename(filename), FREE_IMAGE_SAVE_FLAGS.DEFAULT);
        }

        /// <summary>
        /// Saves in the given format, or as 24-bit where the format can't store the picture's bit
        /// depth (JPEG takes 24-bit RGB but not 32-bit RGBA).
        /// </summary>
        public static bool SaveEx(FIBITMAP dib, string filename, FREE_IMAGE_FORMAT format, FREE_IMAGE_SAVE_FLAGS flags)
        {
            byte[] file = ToBytes(dib, format, flags);
            if (file == null)
            {
                FIBITMAP rgb = ConvertTo24Bits(dib);
                file = ToBytes(rgb, format, flags);
                Unload(rgb);
            }
            if (file != null)
            {
                File.WriteAllBytes(filename, format == FREE_IMAGE_FORMAT.FIF_TIFF ? TiffText.AddExifText(file, dib) : file);
            }
            return file != null;
        }

        private static byte[] ToBytes(FIBITMAP dib, FREE_IMAGE_FORMAT format, FREE_IMAGE_SAVE_FLAGS flags)
        {
            IntPtr memory = OpenMemory(IntPtr.Zero, 0);
            try
            {
                IntPtr bytes = IntPtr.Zero;
                uint size = 0;
                if (!SaveToMemory(format, dib, memory, (int)flags) || !AcquireMemory(memory, ref bytes, ref size))
                {
                    return null;
                }
                byte[] file = new byte[size];
                Marshal.Copy(bytes, file, 0, (int)size);
                return file;
            }
            finally
            {
                CloseMemory(memory);
            }
        }

        [DllImport(Lib, EntryPoint = "FreeImage_Unload")]
        private static extern void Unload(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_GetDotsPerMeterX")]
        private static extern uint GetDotsPerMeterX(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_GetDotsPerMeterY")]
        private static extern uint GetDotsPerMeterY(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_OpenMemory")]
        private static extern IntPtr OpenMemory(IntPtr data, uint size);

        [DllImport(Lib, EntryPoint = "FreeImage_CloseMemory")]
        private static extern void CloseMemory(IntPtr memory);

        [DllImport(Lib, EntryPoint = "FreeImage_AcquireMemory")]
        private static extern bool AcquireMemory(IntPtr memory, ref IntPtr data, ref uint size);

        [DllImport(Lib, EntryPoint = "FreeImage_GetFileTypeFromMemory")]
        private static extern FREE_IMAGE_FORMAT GetFileTypeFromMemory(IntPtr memory, int size);

        [DllImport(Lib, EntryPoint = "FreeImage_GetFIFFromFilename")]
        private static extern FREE_IMAGE_FORMAT GetFIFFromFilename(string filename);

        [DllImport(Lib, EntryPoint = "FreeImage_LoadFromMemory")]
        private static extern FIBITMAP LoadFromMemory(FREE_IMAGE_FORMAT format, IntPtr memory, int flags);

        [DllImport(Lib, EntryPoint = "FreeImage_SaveToMemory")]
        private static extern bool SaveToMemory(FREE_IMAGE_FORMAT format, FIBITMAP dib, IntPtr memory, int flags);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertTo32Bits")]
        private static extern FIBITMAP ConvertTo32Bits(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertTo24Bits")]
        private static extern FIBITMAP ConvertTo24Bits(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertToRawBits")]
        private static extern void ConvertToRawBits(IntPtr bits, FIBITMAP dib, int pitch, uint bpp, uint redMask, uint greenMask, uint blueMask, bool topdown);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertFromRawBits")]
        private static extern FIBITMAP ConvertFromRawBits(IntPtr bits, int width, int height, int pitch, uint bpp, uint redMask, uint greenMask, uint blueMask, bool topdown);
    }
}
