// Part of the stand-in for the .NET wrapper of FreeImage. Debian's libfreeimage3 leaves the
// EXIF main tags out of the TIFF files it writes, so SaveEx adds their text ones (Artist,
// Copyright, ImageDescription, ...) with Debian's libtiff6 (libtiff.so.6), which it depends on.
namespace FreeImageAPI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using FreeImageAPI.Metadata;

    internal static class TiffText
    {
        private const string Lib = "libtiff.so.6";

        /// <summary>The TIFF file with the picture's EXIF main text tags in its first directory.</summary>
        public static byte[] AddExifText(byte[] file, FIBITMAP dib)
        {
            List<IntPtr> texts = MetadataTag.Find(FREE_IMAGE_MDMODEL.FIMD_EXIF_MAIN, dib).Where(tag => GetTagType(tag) == MetadataTag.Ascii).ToList();
            if (texts.Count == 0)
            {
                return file;
            }

            // libtiff edits a file in place, so the bytes pass through a temporary file.
            string temp = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(temp, file);
                IntPtr tiff = TIFFOpen(temp, "r+");
                foreach (IntPtr text in texts)
                {
                    TIFFSetField(tiff, GetTagID(text), Marshal.PtrToStringAnsi(GetTagValue(text)));
                }
                TIFFRewriteDirectory(tiff);
                TIFFClose(tiff);
                return File.ReadAllBytes(temp);
            }
            finally
            {
                File.Delete(temp);
            }
        }

        [DllImport(FreeImage.Lib, EntryPoint = "FreeImage_GetTagID")]
        private static extern ushort GetTagID(IntPtr tag);

        [DllImport(FreeImage.Lib, EntryPoint = "FreeImage_GetTagType")]
        private static extern uint GetTagType(IntPtr tag);

        [DllImport(FreeImage.Lib, EntryPoint = "FreeImage_GetTagValue")]
        private static extern IntPtr GetTagValue(IntPtr tag);

        [DllImport(Lib)]
        private static extern IntPtr TIFFOpen(string name, string mode);

        // A text field's one value is its char*.
        [DllImport(Lib)]
        private static extern int TIFFSetField(IntPtr tiff, uint tag, string value);

        [DllImport(Lib)]
        private static extern int TIFFRewriteDirectory(IntPtr tiff);

        [DllImport(Lib)]
        private static extern void TIFFClose(IntPtr tiff);
    }
}
