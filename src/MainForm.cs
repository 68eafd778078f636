namespace Watermark_Studio
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The main window: the text panel and the output panel on two tabs.
    /// </summary>
    public class MainForm : Form
    {
        public MainForm(IEnumerable<string> files)
        {
            TextControl textControl = new TextControl { Dock = DockStyle.Fill };
            OutputControl outputControl = new OutputControl { Dock = DockStyle.Fill, FilesList = new List<string>(files) };
            TabPage textPage = new TabPage("Text");
            TabPage outputPage = new TabPage("Output");
            textPage.Controls.Add(textControl);
            outputPage.Controls.Add(outputControl);

            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.AddRange(new[] { textPage, outputPage });
            // The worker reads the text watermark from the stored settings, so they are saved
            // whenever the user leaves the text panel.
            tabs.Deselecting += (sender, e) =>
            {
                if (e.TabPage == textPage)
                {
                    textControl.SaveSettings();
                }
            };

            this.Text = "Watermark Studio";
            this.ClientSize = new Size(720, 540);
            this.Controls.Add(tabs);
        }
    }
}
