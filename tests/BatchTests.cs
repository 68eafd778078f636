/*
 * Drives whole batches through the output panel. A test stores settings with Store, fills the
 * panel's fields and presses Start through the Start helper, then checks the files in the output
 * folder for name, size, format, mark placement and embedded IPTC data. Each body runs inside
 * Ui.Run, so it begins with an empty temporary folder and no settings file.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Watermark_Studio.Tests
{
    /// <summary>Batches run through the output panel's Start button.</summary>
    public class BatchTests
    {
        /// <summary>
        /// A dark green far from the white, blue, red and grey marks, so Ui.Count and GetPixel can
        /// tell a mark from the background.
        /// </summary>
        private static readonly Color Background = Color.FromArgb(0, 90, 0);

        /// <summary>
        /// Lies inside Ui.Folder, which Ui.Run deletes before each test, so no test sees another
        /// test's output.
        /// </summary>
        private static string Output
        {
            get { return Path.Combine(Ui.Folder, "out"); }
        }

        /// <summary>Changes the stored settings, as a person editing the settings file would.</summary>
        private static void Store(Action<StudioAppSettings> change)
        {
            StudioSettings settings = new StudioSettings();
            settings.Load();
            change(settings.studioAppSettings);
            // Saved before Start because the marks and metadata the tests check come only from
            // these stored values.
            settings.Save();
        }

        /// <summary>
        /// Runs the batch on the files into the output folder and returns the message that ends
        /// it; format is a list index.
        /// </summary>
        private static string Start(string[] files, int format = -1, int maxWidth = 0, int maxHeight = 0, string template = null)
        {
            OutputControl panel = Ui.Show(new OutputControl { FilesList = files.ToList() });
            Ui.Find<TextBox>(panel, "outputTextBox").Text = Output;
            // A format of -1 leaves conversion off, while Math.Max still gives the combo box a
            // valid index; a zero maxWidth turns resizing off, and a null template turns renaming
            // off with empty text.
            Ui.Find<CheckBox>(panel, "convertCheckBox").Checked = format >= 0;
            Ui.Find<ComboBox>(panel, "formatComboBox").SelectedIndex = Math.Max(format, 0);
            Ui.Find<CheckBox>(panel, "resizeCheckBox").Checked = maxWidth > 0;
            Ui.Find<NumericUpDown>(panel, "widthNumeric").Value = maxWidth;
            Ui.Find<NumericUpDown>(panel, "heightNumeric").Value = maxHeight;
            Ui.Find<CheckBox>(panel, "renameCheckBox").Checked = template != null;
            Ui.Find<TextBox>(panel, "renameTextBox").Text = template ?? string.Empty;
            return Ui.PressStart(panel);
        }

        private static Bitmap Read(string name)
        {
            // Copies the pixels into a new bitmap, so the returned picture outlives the one opened
            // on the file.
            using (Bitmap file = new Bitmap(Path.Combine(Output, name)))
            {
                return new Bitmap(file);
            }
        }

        [Fact]
        public void BatchResizesConvertsRenamesAndMarksEachExistingFile()
        {
            Ui.Run(() =>
            {
                string a = Ui.Picture("a.png", 400, 200, Background);
                string b = Ui.Picture("b.jpg", 300, 600, Background);
                // The missing file sits between the pictures, and the expected names a_1 and b_2
                // show that it uses no counter value; {o}, {n} and {e} become a, 1 and .JPG.
                // Resizing keeps the aspect ratio inside 300 x 300: 400 x 200 scales by 0.75 to
                // 300 x 150, and 300 x 600 scales by 0.5 to 150 x 300.
                Assert.Equal("Finished", Start(new[] { a, Path.Combine(Ui.Folder, "missing.png"), b }, format: 0, maxWidth: 300, maxHeight: 300, template: "{o}_{n}{e}"));

                Assert.Equal(new[] { "a_1.JPG", "b_2.JPG" }, Directory.GetFiles(Output).Select(Path.GetFileName).OrderBy(n => n));
                using (Bitmap first = new Bitmap(Path.Combine(Output, "a_1.JPG")))
                {
                    Assert.Equal(ImageFormat.Jpeg, first.RawFormat);
                    Assert.Equal(new Size(300, 150), first.Size);
                    // The white evaluation mark crosses the middle band.
                    Assert.True(Ui.Count(first, new Rectangle(0, 50, 300, 50), Color.White) > 100);
                }
                Assert.Equal(new Size(150, 300), Read("b_2.JPG").Size);
            });
        }

        [Fact]
        public void AFailedBatchReportsItsErrorInsteadOfFinished()
        {
            Ui.Run(() =>
            {
                string good = Ui.Picture("good.png", 40, 30, Background);
                string bad = Path.Combine(Ui.Folder, "bad.png");
                File.WriteAllText(bad, "not a picture");
                string message = Start(new[] { bad, good });
                Assert.True(message != null && message != "Finished", message);

                // A file stands where the output folder should be made.
                Directory.Delete(Output, true);
                // Directory.Delete above throws unless the first batch created the output folder,
                // so this check depends on that run getting that far.
                File.WriteAllText(Output, string.Empty);
                message = Start(new[] { good });
                Assert.True(message != null && message != "Finished", message);
            });
        }

        [Fact]
        public void WithoutATemplateConvertingChangesOnlyTheExtension()
        {
            Ui.Run(() =>
            {
                Assert.Equal("Finished", Start(new[] { Ui.Picture("a.png", 40, 30, Background) }, format: 3));

                byte[] file = File.ReadAllBytes(Path.Combine(Output, "a.TIF"));
                // Format index 3 gives TIFF, and a little-endian TIFF starts with II followed by
                // the number 42, which is the ASCII character *.
                Assert.Equal("II*", Encoding.ASCII.GetString(file, 0, 3));
                Assert.Equal(new Size(40, 30), Read("a.TIF").Size);
            });
        }

        [Fact]
        public void TextMarkLandsInTheStoredCorner()
        {
            Ui.Run(() =>
            {
                Store(s =>
                {
                    s.EnableTextWatermark = true;
                    s.CustomTextWatermark = "MMMM";
                    s.CustomTextColor = Color.Blue;
                    s.CustomTextFont = new Font(FontFamily.GenericSansSerif, 14);
                    // Location 6 is the bottom-right corner as the checks below read it: blue must
                    // fill part of the 100 x 40 strip at the bottom right of the 400 x 300 picture
                    // and none of the same strip at the top left.
                    s.CustomTextLocation = 6;
                });
                Assert.Equal("Finished", Start(new[] { Ui.Picture("a.png", 400, 300, Background) }));

                Bitmap marked = Read("a.png");
                Assert.True(Ui.Count(marked, new Rectangle(300, 260, 100, 40), Color.Blue) > 20);
                Assert.Equal(0, Ui.Count(marked, new Rectangle(0, 0, 100, 40), Color.Blue));
            });
        }

        [Fact]
        public void PictureMarkIsTheEmbeddedPictureOrTheStoredFile()
        {
            Ui.Run(() =>
            {
                // The embedded placeholder is plain grey, 64 pixels square.
                Store(s =>
                {
                    s.EnablePicWatermark = true;
                    s.PicWatermarkPosition = 1;
                    s.PicWatermarkAngle = 45;
                    s.PicWatermarkOpacity = 0.5f;
                });
                Assert.Equal("Finished", Start(new[] { Ui.Picture("a.png", 300, 300, Background) }));
                Bitmap marked = Read("a.png");
                // The test expects (32, 32) to show the half-opaque grey mixed with the green
                // rather than either colour alone, and the corner pixel (2, 2) to stay untouched.
                Assert.Equal(Color.FromArgb(64, 109, 64), marked.GetPixel(32, 32));
                Assert.Equal(Background, marked.GetPixel(2, 2));

                Store(s =>
                {
                    s.CustomPicWatermarkLocation = Ui.Picture("mark.png", 40, 40, Color.Red);
                    s.PicWatermarkPosition = 6;
                    s.PicWatermarkAngle = 90;
                    s.PicWatermarkScale = 50;
                    s.PicWatermarkOpacity = 1;
                });
                Assert.Equal("Finished", Start(new[] { Ui.Picture("b.png", 300, 300, Background) }));
                marked = Read("b.png");
                // Position 6 and opacity 1 make (290, 290) pure red while (275, 275) stays
                // background, so the mark scaled to 50 reaches less than 25 pixels in from the
                // corner along the diagonal.
                Assert.Equal(Color.FromArgb(255, 0, 0), marked.GetPixel(290, 290));
                Assert.Equal(Background, marked.GetPixel(275, 275));
            });
        }

        [Fact]
        public void MetadataIsWrittenAsIptcIntoJpeg()
        {
            Ui.Run(() =>
            {
                Store(s =>
                {
                    s.EnableEXIF = true;
                    s.EXIFCopyright = "(c) Tester";
                    s.EXIFKeywords = "lake";
                    s.EXIFAuther = "Ann";
                });
                Assert.Equal("Finished", Start(new[] { Ui.Picture("a.png", 60, 40, Background) }, format: 0));

                byte[] file = File.ReadAllBytes(Path.Combine(Output, "a.JPG"));
                Assert.True(HasIptc(file, 116, "(c) Tester"));
                Assert.True(HasIptc(file, 25, "lake"));
                Assert.True(HasIptc(file, 80, "Ann"));
            });
        }

        /// <summary>Whether the file holds the IPTC record 2:dataset with the value.</summary>
        private static bool HasIptc(byte[] file, byte dataset, string value)
        {
            byte[] data = Encoding.ASCII.GetBytes(value);
            // IPTC stores a dataset as the marker 0x1C, record 2, the dataset number and a
            // two-byte big-endian length, here with a high byte of 0, so values must be under 256
            // bytes; "lake" gives 1C 02 19 00 04 followed by its four letters.
            byte[] record = new byte[] { 0x1C, 2, dataset, 0, (byte)data.Length }.Concat(data).ToArray();
            return Enumerable.Range(0, file.Length - record.Length).Any(i => file.Skip(i).Take(record.Length).SequenceEqual(record));
        }
    }
}
