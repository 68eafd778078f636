/*
 * Checks two panels outside a batch. Each test sets controls by name, calls SaveSettings and loads
 * a fresh StudioSettings to see that the values reached the settings file; the last test instead
 * presses Start on an output panel that lacks files or a folder. Ui.Run gives each test an empty
 * settings folder, so only what the test saves is read back.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Watermark_Studio.Tests
{
    public class PanelTests
    {
        [Fact]
        public void TextPanelStoresWhatIsSetAndPreviewsIt()
        {
            Ui.Run(() =>
            {
                TextControl panel = Ui.Show(new TextControl());
                TextBox text = Ui.Find<TextBox>(panel, "customTextTextBox");
                // The text box stays disabled until the enable check box is ticked, which the next
                // two asserts prove.
                Assert.False(text.Enabled);
                Ui.Find<CheckBox>(panel, "enableTextCheckBox").Checked = true;
                Assert.True(text.Enabled);
                text.Text = "Hello";
                Ui.Find<ComponentFactory.Krypton.Toolkit.KryptonColorButton>(panel, "customColorButton").SelectedColor = Color.Red;
                Ui.Find<ComboBox>(panel, "positionComboBox").SelectedIndex = 3;
                panel.SaveSettings();

                // A new StudioSettings loads from the file, so these asserts see what SaveSettings
                // wrote rather than the panel's own state.
                StudioSettings settings = new StudioSettings();
                settings.Load();
                Assert.True(settings.studioAppSettings.EnableTextWatermark);
                Assert.Equal("Hello", settings.studioAppSettings.CustomTextWatermark);
                Assert.Equal(Color.Red, settings.studioAppSettings.CustomTextColor);
                Assert.Equal(3, settings.studioAppSettings.CustomTextLocation);
                // The test sets no font and expects the stored one to equal kryptonLabel1's font.
                Assert.Equal(Ui.Find<Label>(panel, "kryptonLabel1").Font, settings.studioAppSettings.CustomTextFont);
                Label preview = Ui.Find<Label>(panel, "previewLabel");
                // The preview shows the typed text in the chosen colour without any further call.
                Assert.Equal("Hello", preview.Text);
                Assert.Equal(Color.Red, preview.ForeColor);
            });
        }

        [Fact]
        public void OutputPanelStoresItsFieldsAndShowsTheStoredFolder()
        {
            Ui.Run(() =>
            {
                OutputControl panel = Ui.Show(new OutputControl());
                Ui.Find<TextBox>(panel, "outputTextBox").Text = "/tmp/out";
                Ui.Find<CheckBox>(panel, "renameCheckBox").Checked = true;
                Ui.Find<TextBox>(panel, "renameTextBox").Text = "x{n}";
                Ui.Find<CheckBox>(panel, "resizeCheckBox").Checked = true;
                Ui.Find<NumericUpDown>(panel, "widthNumeric").Value = 640;
                Ui.Find<NumericUpDown>(panel, "heightNumeric").Value = 480;
                panel.SaveSettings();

                StudioSettings settings = new StudioSettings();
                settings.Load();
                Assert.Equal("/tmp/out", settings.studioAppSettings.OutputFolder);
                Assert.Equal("x{n}", settings.studioAppSettings.OutputTemplate);
                Assert.True(settings.studioAppSettings.EnableRename);
                Assert.True(settings.studioAppSettings.EnableResize);
                Assert.Equal(640, settings.studioAppSettings.MaxWidth);
                Assert.Equal(480, settings.studioAppSettings.MaxHeight);
                // A second, new panel must load the stored folder into its text box, which checks
                // reading as well as saving.
                Assert.Equal("/tmp/out", Ui.Find<TextBox>(Ui.Show(new OutputControl()), "outputTextBox").Text);
            });
        }

        [Fact]
        public void StartAsksForFilesThenForAFolderWithoutStartingTheWorker()
        {
            Ui.Run(() =>
            {
                OutputControl panel = Ui.Show(new OutputControl { FilesList = new List<string>() });
                // The empty files list is checked before the missing folder: with no files the
                // folder message never appears, and adding one picture brings the second message.
                Assert.Equal("Please Select Image Files", Ui.PressStart(panel));
                panel.FilesList.Add(Ui.Picture("a.png", 10, 10, Color.Navy));
                Assert.Equal("Please Choose Output Folder", Ui.PressStart(panel));
                // Start stays enabled after both refusals, which the test takes to mean the worker
                // never started.
                Assert.True(Ui.Find<Button>(panel, "StartButton").Enabled);
            });
        }
    }
}
