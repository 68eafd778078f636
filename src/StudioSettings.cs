namespace Watermark_Studio
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// The settings that the panels and the worker share, kept as one XML file in the user's
    /// application-data folder. Load gives the defaults below when there is no file yet.
    /// </summary>
    public class StudioSettings
    {
        public StudioAppSettings studioAppSettings = new StudioAppSettings();

        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(StudioAppSettings));

        private static string FilePath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Watermark Studio", "Settings.xml");
            }
        }

        public void Load()
        {
            if (File.Exists(FilePath))
            {
                using (FileStream stream = File.OpenRead(FilePath))
                {
                    this.studioAppSettings = (StudioAppSettings)serializer.Deserialize(stream);
                }
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            using (FileStream stream = File.Create(FilePath))
            {
                serializer.Serialize(stream, this.studioAppSettings);
            }
        }
    }

    public class StudioAppSettings
    {
        // Text watermark
        [XmlIgnore]
        public Color CustomTextColor = Color.Black;
        [XmlIgnore]
        public Font CustomTextFont = new Font(FontFamily.GenericSansSerif, 24);
        public int CustomTextLocation = 0;
        public bool EnableTextWatermark = false;
        public string CustomTextWatermark = string.Empty;

        // Output
        public bool EnableResize = false;
        public int MaxWidth = 1600;
        public int MaxHeight = 1200;
        public string OutputFolder = string.Empty;
        public string OutputTemplate = "{o}_{n}{e}";
        public bool EnableRename = false;

        // Picture watermark: an empty CustomPicWatermarkLocation draws the embedded picture
        // PicWatermarkLocation; the scale is a percentage and the opacity runs from 0 to 1.
        public bool EnablePicWatermark = false;
        public string CustomPicWatermarkLocation = string.Empty;
        public int PicWatermarkLocation = 0;
        public float PicWatermarkAngle = 0;
        public int PicWatermarkScale = 100;
        public float PicWatermarkOpacity = 1;
        public int PicWatermarkPosition = 0;

        // Metadata
        public bool EnableEXIF = false;
        public bool EnableAnonymizeEXIF = false;
        public string EXIFCopyright = string.Empty;
        public string EXIFKeywords = string.Empty;
        public string EXIFAuther = string.Empty;
        public string EXIFComments = string.Empty;

        // Colour and font are kept in the file as the text of their type converters.
        [XmlElement("CustomTextColor")]
        public string CustomTextColorText
        {
            get { return TypeDescriptor.GetConverter(typeof(Color)).ConvertToInvariantString(this.CustomTextColor); }
            set { this.CustomTextColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromInvariantString(value); }
        }

        [XmlElement("CustomTextFont")]
        public string CustomTextFontText
        {
            get { return TypeDescriptor.GetConverter(typeof(Font)).ConvertToInvariantString(this.CustomTextFont); }
            set { this.CustomTextFont = (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromInvariantString(value); }
        }
    }
}
