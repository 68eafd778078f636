/*
 * Runs the output step of a batch watermark job: the user picks an output folder and optional
 * resize, rename and format-conversion settings, and Start processes every path in FilesList on a
 * BackgroundWorker. StartButton_Click saves the control values through StudioSettings before the
 * worker starts, and SaveProcess loads them again, so the worker sees the current sizes, template
 * and watermark options. The resize and convert check boxes are still read straight from the
 * controls. Each existing image is loaded with FreeImage, optionally resized, stamped with the
 * enabled watermarks, given metadata and saved, and every loop pass posts one progress step back
 * to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using FreeImageAPI;
using FreeImageAPI.Metadata;

namespace Watermark_Studio
{
    public partial class OutputControl : UserControl
    {
        /// <summary>
        /// Combo-box index captured on the UI thread at Start, so the worker does not read
        /// formatComboBox; 0 to 4 follow the item order JPEG, JPEG 2000, PNG, TIF, BITMAP.
        /// </summary>
        private int _selectedformat = 0;

        /// <summary>
        /// Source image paths set by the owner of this control; StartButton_Click reads Count, so
        /// it must be assigned before Start is clicked.
        /// </summary>
        public List<string> FilesList { get; set; }

        /// <summary>
        /// Pairs of full manifest resource name and short name, filled once in the constructor;
        /// EmbedPicWatermark indexes it with PicWatermarkLocation and uses element 0 to open the
        /// resource stream.
        /// </summary>
        private List<string[]> pngList = new List<string[]>();

        /// <summary>
        /// Output folder copied from outputTextBox at Start, so the worker uses the value from the
        /// moment the job began.
        /// </summary>
        private string _selectedFolder = string.Empty;

        public OutputControl()
        {
            InitializeComponent();

            Assembly a = Assembly.GetExecutingAssembly();
            string[] names = a.GetManifestResourceNames();
            // Only resources whose names contain the images prefix are kept, in the order
            // GetManifestResourceNames returns them, which is the order the stored index relies
            // on.
            foreach (string s in names)
            {
                if (s.Contains("Watermark_Studio.Images."))
                {
                    // For example "Watermark_Studio.Images.Star.png" becomes the short name
                    // "Star".
                    string name = s.Replace("Watermark_Studio.Images.", "").Replace(".png", "");
                    pngList.Add(new String[] { s, name });
                }
            }
            // Selects JPEG so _selectedformat has a valid index even if the user never opens the
            // list.
            formatComboBox.SelectedIndex = 0;
        }

        private void OutputButton_Click(object sender, EventArgs e)
        {
            // The text box is changed only when the dialog returns OK, so a cancelled dialog
            // leaves the previous folder.
            if (folderImagesBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                string folderName = folderImagesBrowserDialog.SelectedPath;
                outputTextBox.Text = folderName;
            }
        }

        /// <summary>
        /// Loads the stored settings first and overwrites only the resize, size, folder and rename
        /// values, so watermark and metadata settings kept in the same store survive the save.
        /// </summary>
        public void SaveSettings()
        {
            StudioSettings settings = new StudioSettings();
            settings.Load();
            settings.studioAppSettings.EnableResize = resizeCheckBox.Checked;
            // The numeric boxes have a maximum of 100000, so the cast to int cannot overflow.
            settings.studioAppSettings.MaxWidth = (int)widthNumeric.Value;
            settings.studioAppSettings.MaxHeight = (int)heightNumeric.Value;
            settings.studioAppSettings.OutputFolder = outputTextBox.Text;
            settings.studioAppSettings.OutputTemplate = renameTextBox.Text;
            settings.studioAppSettings.EnableRename = renameCheckBox.Checked;
            settings.Save();
        }

        private void resizeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box enables panel1, which holds the width and height boxes; the
            // designer starts the panel disabled.
            if (resizeCheckBox.Checked)
            {
                panel1.Enabled = true;
            }
            else
            {
                panel1.Enabled = false;
            }
        }

        private void renameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the resize box: panel2 with the template box is usable only while
            // renaming is checked.
            if (renameCheckBox.Checked)
            {
                panel2.Enabled = true;
            }
            else
            {
                panel2.Enabled = false;
            }
        }

        private void StartButton_Click(object sender, EventArgs e)
        {
            // An empty list is refused with a message before anything is saved or started.
            if (FilesList.Count > 0)
            {
                // Must run before the worker starts: SaveProcess reads sizes and the template from
                // the stored settings, not from the controls.
                SaveSettings();
                progressBar1.Value = 0;
                // One step per list entry, matching the one FileProgress post made in each loop
                // pass of SaveProcess.
                progressBar1.Maximum = FilesList.Count;
                _selectedFolder = outputTextBox.Text;
                if (_selectedFolder != string.Empty)
                {
                    // Blocks a second Start and changes to the main options while the worker runs;
                    // the completed handler turns them back on.
                    EnableControls(false); 
                    _selectedformat = formatComboBox.SelectedIndex;
                    // A fresh worker per run; its completed handler runs on the UI thread, so it
                    // may touch the controls and show message boxes.
                    BackgroundWorker worker = new BackgroundWorker();
                    worker.DoWork += new DoWorkEventHandler(progressWorker_DoWork);
                    worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(progressWorker_RunWorkerCompleted);
                    worker.RunWorkerAsync();    
                }
                else
                {
                    MessageBox.Show("Please Choose Output Folder", "Watermark Studio", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Please Select Image Files", "Watermark Studio", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void progressWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown inside SaveProcess ends the whole run and arrives here as
            // e.Error; files already saved stay on disk.
            progressBar1.Value = 0;
            if (e.Error != null)
                MessageBox.Show(e.Error.Message, "Watermark Studio", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show("Finished");
            EnableControls(true); 
        }

        private void progressWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            SaveProcess();
        }

        /// <summary>
        /// Toggles the check boxes, folder controls and Start button together; the three option
        /// panels keep their current Enabled state.
        /// </summary>
        public void EnableControls(bool val)
        {
            convertCheckBox.Enabled = val;
            StartButton.Enabled = val;
            outputTextBox.Enabled = val;
            resizeCheckBox.Enabled = val;
            renameCheckBox.Enabled = val;
            OutputButton.Enabled = val;
        }

        /// <summary>
        /// Runs on the worker thread and takes its settings from a fresh load of the stored values
        /// saved by StartButton_Click.
        /// </summary>
        private void SaveProcess()
        {
            StudioSettings settings = new StudioSettings();
            settings.Load();
            // If the folder cannot be created, no file is processed and the completed handler
            // reports the error.
            if (!System.IO.Directory.Exists(_selectedFolder))
            {
                System.IO.Directory.CreateDirectory(_selectedFolder);
            }

            // Feeds the {n} placeholder; it starts at 1 and grows only for files that exist, so
            // skipped paths leave no gaps in the numbering.
            int counter = 1;

            foreach (string filepath in FilesList)
            {
                // A missing path is skipped without error, but the progress step below is still
                // posted for it.
                if (System.IO.File.Exists(filepath))
                {

                    FIBITMAP dib = FreeImage.LoadEx(filepath);
                    if (resizeCheckBox.Checked)
                    {
                        uint width = FreeImage.GetWidth(dib);
                        uint height = FreeImage.GetHeight(dib);

                        // The image is fitted into MaxWidth by MaxHeight, keeping the aspect
                        // ratio. For example, 4000x3000 in 1600x1200 gives asp 2.5 and 1600x1200,
                        // and 3000x4000 gives 900x1200. Every image ends up touching the box,
                        // whether it started larger or smaller.
                        float asp = Math.Max((float)width / settings.studioAppSettings.MaxWidth, (float)height / settings.studioAppSettings.MaxHeight);
                        int newWidth = (int)(width / asp);
                        int newHeight = (int)(height / asp);

                        // Lanczos3 resampling; the rescaled copy is created before the source is
                        // unloaded and then takes over the dib variable.
                        FIBITMAP scaled = FreeImage.Rescale(dib, newWidth, newHeight, FREE_IMAGE_FILTER.FILTER_LANCZOS3);
                        FreeImage.UnloadEx(ref dib);
                        dib = scaled;
                    }
                    // Trial licences get the centred evaluation text first, so the text and
                    // picture watermarks below are drawn over it.
                    if (Watermark_Studio.License.LicenseObj.Instance._LicenseType == Watermark_Studio.License.LicenseObj.LicenseType.Trial)
                    {
                        // Each watermark pass converts the FreeImage bitmap to a GDI+ Bitmap,
                        // draws on it, and builds a new FreeImage bitmap from the result,
                        // unloading the old one so only the latest copy stays in memory.
                        Bitmap image = FreeImage.GetBitmap(dib);
                        image = EmbedStringWatermark(image, true);
                        
                        FreeImage.UnloadEx(ref dib);
                        dib = FreeImage.CreateFromBitmap(image);
                        image.Dispose();
                    }
                    if (settings.studioAppSettings.EnableTextWatermark)
                    {



                        Bitmap textImage = FreeImage.GetBitmap(dib);
                        textImage = EmbedStringWatermark(textImage, false);

                        FreeImage.UnloadEx(ref dib);
                        dib = FreeImage.CreateFromBitmap(textImage);
                        textImage.Dispose();
                    }


                    // The picture mark is applied after the text mark, so where they overlap the
                    // picture is on top.
                    if (settings.studioAppSettings.EnablePicWatermark)
                    {
                        Bitmap picImage = FreeImage.GetBitmap(dib);
                        picImage = EmbedPicWatermark(picImage);

                        FreeImage.UnloadEx(ref dib);
                        dib = FreeImage.CreateFromBitmap(picImage);
                        picImage.Dispose();
                    }


                    if (settings.studioAppSettings.EnableEXIF)
                    {
                        //remove anonymize EXIF data
                        ImageMetadata md = new ImageMetadata(dib);
                        // With anonymising on, every tag of every metadata model is removed before
                        // the new values are written.
                        if (settings.studioAppSettings.EnableAnonymizeEXIF)
                        {
                            foreach (MetadataModel model in md)
                            {
                                foreach (MetadataTag tag in model)
                                {
                                    md[model.Model].RemoveTag(tag.Key);
                                }
                            }
                        }


                        // Adding Meta data to a image
                        MDM_IPTC iptc = new MDM_IPTC(dib);
                        // The IPTC model is filled from the settings, then each of its tags is
                        // written into the image with AddToImage.
                        iptc.CopyrightNotice = settings.studioAppSettings.EXIFCopyright;
                        iptc.Keywords = settings.studioAppSettings.EXIFKeywords;
                        iptc.ByLine = settings.studioAppSettings.EXIFAuther;

                        // update the image
                        foreach (MetadataTag tag in iptc)
                        {
                            tag.AddToImage(dib);
                        }


                        MDM_EXIF_MAIN about = new MDM_EXIF_MAIN(dib);
                        about.Copyright = new string[] { settings.studioAppSettings.EXIFCopyright };
                        about.Artist = settings.studioAppSettings.EXIFAuther;
                        about.ImageDescription = settings.studioAppSettings.EXIFComments;
                        MDM_EXIF_EXIF exif = new MDM_EXIF_EXIF(dib);
                        exif.ExifVersion = new byte[] { 0x30, 0x32, 0x33, 0x30 };

                        // update the image
                        foreach (MetadataTag tag in exif)
                        {
                            tag.AddToImage(dib);
                        }
                        foreach (MetadataTag tag in about)
                        {
                            tag.AddToImage(dib);
                        }
                    }

                    // These defaults are used only when converting; otherwise the save below
                    // passes no format and the original name or template decides the extension.
                    FREE_IMAGE_FORMAT format = FREE_IMAGE_FORMAT.FIF_BMP;
                    string extension = string.Empty;
                    if (convertCheckBox.Checked)
                    {
                        switch (_selectedformat)
                        {

                            case 0: format = FREE_IMAGE_FORMAT.FIF_JPEG; extension = ".JPG"; break;
                            case 1: format = FREE_IMAGE_FORMAT.FIF_JP2; extension = ".JP2"; break;
                            case 2: format = FREE_IMAGE_FORMAT.FIF_PNG; extension = ".PNG"; break;
                            case 3: format = FREE_IMAGE_FORMAT.FIF_TIFF; extension = ".TIF"; break;
                            case 4: format = FREE_IMAGE_FORMAT.FIF_BMP; extension = ".BMP"; break;
                        }
                    }
                    System.IO.FileInfo fi = new System.IO.FileInfo(filepath);

                    // Without renaming or conversion the output keeps the source file name, so a
                    // file of the same name in the folder is overwritten.
                    string newfilepath = _selectedFolder + "\\" + fi.Name;


                    if (settings.studioAppSettings.EnableRename)
                    {
                        string tem = settings.studioAppSettings.OutputTemplate;
                        // For example, template "{o}_{n}{e}", source "photo.jpg" and counter 3
                        // give "photo_3.jpg", or "photo_3.PNG" when converting to PNG.
                        tem = tem.Replace("{o}", System.IO.Path.GetFileNameWithoutExtension(fi.Name));
                        tem = tem.Replace("{n}", counter.ToString());
                        if (convertCheckBox.Checked)
                        {
                            tem = tem.Replace("{e}", extension);
                        }
                        else
                        {
                            tem = tem.Replace("{e}", fi.Extension);
                        }

                        newfilepath = _selectedFolder + "\\" + tem;
                    }
                    else if (convertCheckBox.Checked)
                    {

                        // Without a template, converting only swaps the extension, so "photo.jpg"
                        // saved as PNG becomes "photo.PNG".
                        newfilepath = System.IO.Path.ChangeExtension(newfilepath, extension);

                    }
                    counter++;

                    if (convertCheckBox.Checked)
                    {
                        FreeImage.SaveEx(dib, newfilepath, format, FREE_IMAGE_SAVE_FLAGS.DEFAULT);
                    }
                    else
                    {
                        // With no format given, FreeImage picks the output format from the
                        // extension in the path.
                        FreeImage.SaveEx(dib, newfilepath);
                    }

                    if (!dib.IsNull)
                        FreeImage.UnloadEx(ref dib);

                }

                // Posted once per list entry, existing or not, so the bar reaches Maximum when the
                // loop ends; BeginInvoke runs FileProgress on the UI thread without waiting.
                this.BeginInvoke(new ShowProgress(FileProgress));
            }
        }

        /// <summary>
        /// Draws onto bmp itself and returns the same object. With eval true it draws the fixed
        /// evaluation text in white at size 60 in the centre; otherwise it uses the stored text,
        /// font, colour and position.
        /// </summary>
        private Bitmap EmbedStringWatermark(System.Drawing.Bitmap bmp, bool eval)
        {
            Graphics g = Graphics.FromImage(bmp);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            if (eval)
            {
                string mark = "WATERMARK STUDIO EVALUATION";
                Font f = new Font(kryptonLabel5.Font.FontFamily, 60);
                // MeasureString gives the text box size used to place it; a 400 by 80 text on a
                // 1600 by 1200 image is centred at 600, 560.
                SizeF size = g.MeasureString(mark, f);
                g.DrawString(mark, f, new SolidBrush(Color.White), bmp.Width / 2f - size.Width / 2f, bmp.Height / 2f - size.Height / 2f);
                f.Dispose();
            }
            else
            {
                StudioSettings settings = new StudioSettings();
                settings.Load();
                string mark = settings.studioAppSettings.CustomTextWatermark;
                Font f = settings.studioAppSettings.CustomTextFont;
                SizeF size = g.MeasureString(mark, f);

                // Position codes: 0 centre, 1 top left, 2 top centre, 3 top right, 4 bottom left,
                // 5 bottom centre, 6 bottom right, 7 all four corners, 8 four corners and centre.
                // Any other value draws nothing.
                switch (settings.studioAppSettings.CustomTextLocation)
                {
                    case 0:
                        {
                            g.DrawString(mark, f, new SolidBrush(settings.studioAppSettings.CustomTextColor), bmp.Width / 2f - size.Width / 2f, bmp.Height / 2f - size.Height / 2f);
                            break;
                        }
                    case 1:
                        {
                            g.DrawString(mark, f, new SolidBrush(settings.studioAppSettings.CustomTextColor), 0, 0);
                            break;
                        }
                    case 2:
                        {
                            g.DrawString(mark, f, new SolidBrush(settings.studioAppSettings.CustomTextColor), bmp.Width / 2f - size.Width / 2f, 0);
                            break;
                        }
                    case 3:
                        {
                            // Right-aligned by subtracting the measured width; with the example
                            // above the text starts at x 1200.
                            g.DrawString(mark, f, new SolidBrush(settings.studioAppSettings.CustomTextColor), bmp.Width - size.Width, 0);
                            break;
                        }
                    case 4:
                        {
                            g.DrawString(mark, f, new SolidBrush(settings.studioAppSettings.CustomTextColor), 0, bmp.Height - size.Height);
                            break;
                        }
                    case 5:
                        {
                            g.DrawString(mark, f, new SolidBrush(settings.studioAppSettings.CustomTextColor), bmp.Width / 2f - size.Width / 2f, bmp.Height - size.Height);
                            break;
                        }
                    case 6:
                        {
                            g.DrawString(mark, f, new SolidBrush(settings.studioAppSettings.CustomTextColor), bmp.Width - size.Width, bmp.Height - size.Height);
                            break;
                        }
                    case 7:
                        {
                            g.DrawString(mark, f, new SolidBrush(settings.studioAppSettings.CustomTextColor), 0, 0);
                            g.DrawString(mark, f, new SolidBrush(settings.studioAppSettings.CustomTextColor), bmp.Width - size.Width, 0);
                            g.DrawString(mark, f, new SolidBrush(settings.studioAppSettings.CustomTextColor), 0, bmp.Height - size.Height);
                            g.DrawString(mark, f, new SolidBrush(settings.studioAppSettings.CustomTextColor), bmp.Width - size.Width, bmp.Height - size.Height);
                            break;
                        }
                    case 8:
                        {
                            g.DrawString(mark, f, new SolidBrush(settings.studioAppSettings.CustomTextColor), bmp.Width / 2f - size.Width / 2f, bmp.Height / 2f - size.Height / 2f);
                            g.DrawString(mark, f, new SolidBrush(settings.studioAppSettings.CustomTextColor), 0, 0);
                            g.DrawString(mark, f, new SolidBrush(settings.studioAppSettings.CustomTextColor), bmp.Width - size.Width, 0);
                            g.DrawString(mark, f, new SolidBrush(settings.studioAppSettings.CustomTextColor), 0, bmp.Height - size.Height);
                            g.DrawString(mark, f, new SolidBrush(settings.studioAppSettings.CustomTextColor), bmp.Width - size.Width, bmp.Height - size.Height);
                            break;
                        }
                }
                f.Dispose();
            }
            g.Dispose();
            return bmp;
        }

        /// <summary>
        /// Draws onto bmp and returns it. An empty CustomPicWatermarkLocation selects an embedded
        /// PNG by index, and any other value is loaded as a file path. Position codes match those
        /// of EmbedStringWatermark.
        /// </summary>
        private Bitmap EmbedPicWatermark(System.Drawing.Bitmap bmp)
        {
            Graphics g = Graphics.FromImage(bmp);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            StudioSettings settings = new StudioSettings();
            settings.Load();
            // The setting is a percentage, so 50 gives a scale factor of 0.5 on both axes.
            float adjustedScale = settings.studioAppSettings.PicWatermarkScale / 100f;
            // An empty path selects a built-in mark by index from pngList; any other value is
            // treated as a file to load with FreeImage.
            if (settings.studioAppSettings.CustomPicWatermarkLocation == String.Empty)
            {

                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                // PicWatermarkLocation must be a valid index into pngList; a null stream means
                // nothing is drawn.
                System.IO.Stream stream = executingAssembly.GetManifestResourceStream(pngList[settings.studioAppSettings.PicWatermarkLocation][0]);
                if (stream != null)
                {
                    Bitmap mark = new Bitmap(stream);

                    // The mark is rotated about its own centre, then scaled, then given its
                    // opacity, each step replacing mark with the returned bitmap.
                    mark = WatermarkControl.RotateImage(mark, new PointF(mark.Width / 2f, mark.Height / 2f), settings.studioAppSettings.PicWatermarkAngle);
                    mark = WatermarkControl.ScaleImage(mark, new PointF(adjustedScale, adjustedScale));
                    mark = WatermarkControl.SetImgOpacity(mark, settings.studioAppSettings.PicWatermarkOpacity);
                    // Matching the target's DPI makes DrawImage at a point draw the mark at its
                    // pixel size rather than stretching it by a resolution ratio.
                    mark.SetResolution(bmp.HorizontalResolution, bmp.VerticalResolution);

                    int markPosition = settings.studioAppSettings.PicWatermarkPosition;

                    // Same position codes as the text watermark; with a 1600 by 1200 image and a
                    // 100 by 50 mark, code 6 draws at 1500, 1150.
                    switch (markPosition)
                    {
                        case 0:
                            {

                                g.DrawImage(mark, bmp.Width / 2f - mark.Width / 2f, bmp.Height / 2f - mark.Height / 2f);

                                break;
                            }
                        case 1:
                            {

                                g.DrawImage(mark, 0, 0);

                                break;
                            }
                        case 2:
                            {

                                g.DrawImage(mark, bmp.Width / 2f - mark.Width / 2f, 0f);

                                break;
                            }
                        case 3:
                            {

                                g.DrawImage(mark, bmp.Width - mark.Width, 0);

                                break;
                            }
                        case 4:
                            {

                                g.DrawImage(mark, 0, bmp.Height - mark.Height);

                                break;
                            }
                        case 5:
                            {

                                g.DrawImage(mark, bmp.Width / 2f - mark.Width / 2f, bmp.Height - mark.Height);

                                break;
                            }
                        case 6:
                            {

                                g.DrawImage(mark, bmp.Width - mark.Width, bmp.Height - mark.Height);

                                break;
                            }
                        case 7:
                            {

                                g.DrawImage(mark, 0, 0);
                                g.DrawImage(mark, bmp.Width - mark.Width, 0);
                                g.DrawImage(mark, 0, bmp.Height - mark.Height);
                                g.DrawImage(mark, bmp.Width - mark.Width, bmp.Height - mark.Height);

                                break;
                            }
                        case 8:
                            {

                                g.DrawImage(mark, 0, 0);
                                g.DrawImage(mark, bmp.Width - mark.Width, 0);
                                g.DrawImage(mark, 0, bmp.Height - mark.Height);
                                g.DrawImage(mark, bmp.Width - mark.Width, bmp.Height - mark.Height);
                                // Code 8 draws the centre copy last, so it lies over any corner
                                // copy it overlaps.
                                g.DrawImage(mark, bmp.Width / 2f - mark.Width / 2f, bmp.Height / 2f - mark.Height / 2f);

                                break;
                            }
                    }
                    mark.Dispose();
                    stream.Dispose();
                }

            }
            else
            {
                FIBITMAP dib = FreeImage.LoadEx(settings.studioAppSettings.CustomPicWatermarkLocation);
                // The GDI+ copy is taken before the FreeImage bitmap is unloaded, so the following
                // steps work on mark alone.
                Bitmap mark = FreeImage.GetBitmap(dib);
                if (!dib.IsNull)
                    FreeImage.UnloadEx(ref dib);

                mark = WatermarkControl.RotateImage(mark, new PointF(mark.Width / 2f, mark.Height / 2f), settings.studioAppSettings.PicWatermarkAngle);
                mark = WatermarkControl.ScaleImage(mark, new PointF(adjustedScale, adjustedScale));
                mark = WatermarkControl.SetImgOpacity(mark, settings.studioAppSettings.PicWatermarkOpacity);
                mark.SetResolution(bmp.HorizontalResolution, bmp.VerticalResolution);

                int markPosition = settings.studioAppSettings.PicWatermarkPosition;

                // Same position handling as the built-in branch above.
                switch (markPosition)
                {
                    case 0:
                        {

                            g.DrawImage(mark, bmp.Width / 2f - mark.Width / 2f, bmp.Height / 2f - mark.Height / 2f);

                            break;
                        }
                    case 1:
                        {

                            g.DrawImage(mark, 0, 0);

                            break;
                        }
                    case 2:
                        {

                            g.DrawImage(mark, bmp.Width / 2f - mark.Width / 2f, 0f);

                            break;
                        }
                    case 3:
                        {

                            g.DrawImage(mark, bmp.Width - mark.Width, 0);

                            break;
                        }
                    case 4:
                        {

                            g.DrawImage(mark, 0, bmp.Height - mark.Height);

                            break;
                        }
                    case 5:
                        {

                            g.DrawImage(mark, bmp.Width / 2f - mark.Width / 2f, bmp.Height - mark.Height);

                            break;
                        }
                    case 6:
                        {

                            g.DrawImage(mark, bmp.Width - mark.Width, bmp.Height - mark.Height);

                            break;
                        }
                    case 7:
                        {

                            g.DrawImage(mark, 0, 0);
                            g.DrawImage(mark, bmp.Width - mark.Width, 0);
                            g.DrawImage(mark, 0, bmp.Height - mark.Height);
                            g.DrawImage(mark, bmp.Width - mark.Width, bmp.Height - mark.Height);

                            break;
                        }
                    case 8:
                        {

                            g.DrawImage(mark, 0, 0);
                            g.DrawImage(mark, bmp.Width - mark.Width, 0);
                            g.DrawImage(mark, 0, bmp.Height - mark.Height);
                            g.DrawImage(mark, bmp.Width - mark.Width, bmp.Height - mark.Height);
                            g.DrawImage(mark, bmp.Width / 2f - mark.Width / 2f, bmp.Height / 2f - mark.Height / 2f);

                            break;
                        }
                }
                mark.Dispose();
            }

            g.Dispose();
            return bmp;
        }

        /// <summary>
        /// Parameterless delegate that lets BeginInvoke call FileProgress on the UI thread.
        /// </summary>
        private delegate void ShowProgress();

        private void FileProgress()
        {
            try
            {
                // Any exception from stepping the bar, such as going past Maximum, is ignored.
                progressBar1.Value += 1;
            }
            catch { }
        }

        /// <summary>
        /// Fills the output folder from stored settings when the control loads.
        /// </summary>
        private void OutputControl_Load(object sender, EventArgs e)
        {
            StudioSettings settings = new StudioSettings();
            settings.Load();

            outputTextBox.Text = settings.studioAppSettings.OutputFolder;
        }

        private void convertCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Enables panel3 with the format list only while conversion is checked.
            if (convertCheckBox.Checked)
            {
                panel3.Enabled = true;
            }
            else
            {
                panel3.Enabled = false;
            }
        }

    }
}
