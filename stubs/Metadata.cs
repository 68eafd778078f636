// Stand-in for the metadata classes of the .NET wrapper of FreeImage, which no registry here
// serves: the members that OutputControl calls, over the tag functions of libfreeimage.so.3.
namespace FreeImageAPI
{
    /// <summary>The metadata models of the C API that OutputControl names.</summary>
    public enum FREE_IMAGE_MDMODEL { FIMD_EXIF_MAIN = 1, FIMD_EXIF_EXIF = 2, FIMD_IPTC = 6 }
}

namespace FreeImageAPI.Metadata
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>The models that hold tags on an image.</summary>
    public class ImageMetadata : IEnumerable<MetadataModel>
    {
        // The C API numbers its models from FIMD_COMMENTS (0) to FIMD_EXIF_RAW (11).
        private const int LastModel = 11;

        private readonly FIBITMAP dib;

        public ImageMetadata(FIBITMAP dib)
        {
            this.dib = dib;
        }

        public MetadataModel this[FREE_IMAGE_MDMODEL model]
        {
            get { return new MetadataModel(this.dib, model); }
        }

        public IEnumerator<MetadataModel> GetEnumerator()
        {
            return Enumerable.Range(0, LastModel + 1)
                .Select(m => (FREE_IMAGE_MDMODEL)m)
                .Where(m => MetadataTag.GetMetadataCount(m, this.dib) > 0)
                .Select(m => this[m])
                .ToList()
                .GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>
    /// One model of an image's metadata. Enumerating it walks a copy of the image's tags, so
    /// tags can be removed while it runs. The typed models (MDM_IPTC, ...) enumerate instead the
    /// tags set through their properties, which AddToImage then stores on the image.
    /// </summary>
    public class MetadataModel : IEnumerable<MetadataTag>
    {
        private readonly FIBITMAP dib;
        private readonly List<MetadataTag> assigned;

        internal MetadataModel(FIBITMAP dib, FREE_IMAGE_MDMODEL model)
            : this(dib, model, null)
        {
        }

        protected MetadataModel(FIBITMAP dib, FREE_IMAGE_MDMODEL model, List<MetadataTag> assigned)
        {
            this.dib = dib;
            this.Model = model;
            this.assigned = assigned;
        }

        public FREE_IMAGE_MDMODEL Model { get; }

        public void RemoveTag(string key)
        {
            MetadataTag.SetMetadata(this.Model, this.dib, key, IntPtr.Zero);
        }

        public IEnumerator<MetadataTag> GetEnumerator()
        {
            return (this.assigned ?? this.ImageTags()).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        protected void SetText(string key, ushort id, string value)
        {
            this.Set(key, id, MetadataTag.Ascii, Encoding.UTF8.GetBytes(value));
        }

        protected void Set(string key, ushort id, uint type, byte[] value)
        {
            this.assigned.RemoveAll(t => t.Key == key);
            this.assigned.Add(new MetadataTag(this.Model, key, id, type, value));
        }

        private List<MetadataTag> ImageTags()
        {
            return MetadataTag.Find(this.Model, this.dib)
                .Select(tag => new MetadataTag(this.Model, Marshal.PtrToStringAnsi(MetadataTag.GetTagKey(tag)), 0, 0, null))
                .ToList();
        }
    }

    /// <summary>IPTC records of dataset 2; the C API gives a record 2:n the tag id 0x0200 + n.</summary>
    public class MDM_IPTC : MetadataModel
    {
        public MDM_IPTC(FIBITMAP dib)
            : base(dib, FREE_IMAGE_MDMODEL.FIMD_IPTC, new List<MetadataTag>())
        {
        }

        public string CopyrightNotice
        {
            set { this.SetText("CopyrightNotice", 0x0274, value); }
        }

        public string Keywords
        {
            set { this.SetText("Keywords", 0x0219, value); }
        }

        public string ByLine
        {
            set { this.SetText("By-line", 0x0250, value); }
        }
    }

    /// <summary>EXIF text ends with NUL, which IPTC text leaves out.</summary>
    public class MDM_EXIF_MAIN : MetadataModel
    {
        public MDM_EXIF_MAIN(FIBITMAP dib)
            : base(dib, FREE_IMAGE_MDMODEL.FIMD_EXIF_MAIN, new List<MetadataTag>())
        {
        }

        /// <summary>The photographer's and the editor's notices, kept apart by NUL.</summary>
        public string[] Copyright
        {
            set { this.SetText("Copyright", 0x8298, string.Join("\0", value) + "\0"); }
        }

        public string Artist
        {
            set { this.SetText("Artist", 0x013B, value + "\0"); }
        }

        public string ImageDescription
        {
            set { this.SetText("ImageDescription", 0x010E, value + "\0"); }
        }
    }

    public class MDM_EXIF_EXIF : MetadataModel
    {
        public MDM_EXIF_EXIF(FIBITMAP dib)
            : base(dib, FREE_IMAGE_MDMODEL.FIMD_EXIF_EXIF, new List<MetadataTag>())
        {
        }

        public byte[] ExifVersion
        {
            set { this.Set("ExifVersion", 0x9000, MetadataTag.Undefined, value); }
        }
    }

    public class MetadataTag
    {
        // FREE_IMAGE_MDTYPE values of the C API.
        internal const uint Ascii = 2, Undefined = 7;

        private readonly FREE_IMAGE_MDMODEL model;
        private readonly ushort id;
        private readonly uint type;
        private readonly byte[] value;

        internal MetadataTag(FREE_IMAGE_MDMODEL model, string key, ushort id, uint type, byte[] value)
        {
            this.model = model;
            this.Key = key;
            this.id = id;
            this.type = type;
            this.value = value;
        }

        public string Key { get; }

        /// <summary>Stores a copy of this tag on the image under its model and key.</summary>
        public void AddToImage(FIBITMAP dib)
        {
            IntPtr tag = CreateTag();
            try
            {
                SetTagKey(tag, this.Key);
                SetTagID(tag, this.id);
                SetTagType(tag, this.type);
                // Both types hold one byte an element, so the count is the length.
                SetTagCount(tag, (uint)this.value.Length);
                SetTagLength(tag, (uint)this.value.Length);
                SetTagValue(tag, this.value);
                SetMetadata(this.model, dib, this.Key, tag);
            }
            finally
            {
                DeleteTag(tag);
            }
        }

        /// <summary>The native tags of a model on the image, which the image keeps.</summary>
        internal static List<IntPtr> Find(FREE_IMAGE_MDMODEL model, FIBITMAP dib)
        {
            List<IntPtr> tags = new List<IntPtr>();
            IntPtr tag;
            IntPtr search = FindFirstMetadata(model, dib, out tag);
            if (search != IntPtr.Zero)
            {
                do
                {
                    tags.Add(tag);
                }
                while (FindNextMetadata(search, out tag));
                FindCloseMetadata(search);
            }
            return tags;
        }

        [DllImport(FreeImage.Lib, EntryPoint = "FreeImage_GetMetadataCount")]
        internal static extern uint GetMetadataCount(FREE_IMAGE_MDMODEL model, FIBITMAP dib);

        [DllImport(FreeImage.Lib, EntryPoint = "FreeImage_SetMetadata")]
        internal static extern bool SetMetadata(FREE_IMAGE_MDMODEL model, FIBITMAP dib, string key, IntPtr tag);

        [DllImport(FreeImage.Lib, EntryPoint = "FreeImage_FindFirstMetadata")]
        private static extern IntPtr FindFirstMetadata(FREE_IMAGE_MDMODEL model, FIBITMAP dib, out IntPtr tag);

        [DllImport(FreeImage.Lib, EntryPoint = "FreeImage_FindNextMetadata")]
        private static extern bool FindNextMetadata(IntPtr search, out IntPtr tag);

        [DllImport(FreeImage.Lib, EntryPoint = "FreeImage_FindCloseMetadata")]
        private static extern void FindCloseMetadata(IntPtr search);

        [DllImport(FreeImage.Lib, EntryPoint = "FreeImage_GetTagKey")]
        internal static extern IntPtr GetTagKey(IntPtr tag);

        [DllImport(FreeImage.Lib, EntryPoint = "FreeImage_CreateTag")]
        private static extern IntPtr CreateTag();

        [DllImport(FreeImage.Lib, EntryPoint = "FreeImage_DeleteTag")]
        private static extern void DeleteTag(IntPtr tag);

        [DllImport(FreeImage.Lib, EntryPoint = "FreeImage_SetTagKey")]
        private static extern bool SetTagKey(IntPtr tag, string key);

        [DllImport(FreeImage.Lib, EntryPoint = "FreeImage_SetTagID")]
        private static extern bool SetTagID(IntPtr tag, ushort id);

        [DllImport(FreeImage.Lib, EntryPoint = "FreeImage_SetTagType")]
        private static extern bool SetTagType(IntPtr tag, uint type);

        [DllImport(FreeImage.Lib, EntryPoint = "FreeImage_SetTagCount")]
        private static extern bool SetTagCount(IntPtr tag, uint count);

        [DllImport(FreeImage.Lib, EntryPoint = "FreeImage_SetTagLength")]
        private static extern bool SetTagLength(IntPtr tag, uint length);

        [DllImport(FreeImage.Lib, EntryPoint = "FreeImage_SetTagValue")]
        private static extern bool SetTagValue(IntPtr tag, byte[] value);
    }
}
