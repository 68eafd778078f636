/*
 * A user control for setting up a text watermark. The checkbox unlocks a panel of fields for text,
 * color, font and position. Edits to the text, color and font all go through CreatePreview, which
 * copies the current text, font and color onto a preview label. Color and font are held in fields,
 * not read back from the controls. SaveSettings loads StudioSettings, overwrites its
 * text-watermark values and saves.
 */
namespace Watermark_Studio
{
    using ComponentFactory.Krypton.Toolkit;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;

    public class TextControl : UserControl
    {
        #region Variables

        private System.Drawing.Font customFont;
        private System.Drawing.Color customColor;
        private float customOpacity;
        private IContainer components;
        private FontDialog fontDialog1;
        private Panel panel1;
        private KryptonCheckBox enableTextCheckBox;
        private KryptonLabel kryptonLabel1;
        private KryptonTextBox customTextTextBox;
        private KryptonColorButton customColorButton;
        private KryptonButton fontButton;
        private KryptonLabel kryptonLabel5;
        private Label previewLabel;
        private KryptonLabel kryptonLabel3;
        private KryptonComboBox positionComboBox;

        #endregion Variables

        #region Constructor

        public TextControl()
        {
            this.InitializeComponent();

            // Index 0 is "Centered", so a new control starts centered; SaveSettings stores this
            // index as the location.
            this.positionComboBox.SelectedIndex = 0;
            // Color and font start from this label's appearance until the user picks others.
            // CreatePreview and SaveSettings read these fields, not the buttons.
            this.customColor = this.kryptonLabel1.ForeColor;
            this.customFont = this.kryptonLabel1.Font;
        }

        #endregion Constructor

        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextControl));
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.positionComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.previewLabel = new System.Windows.Forms.Label();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.fontButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.customColorButton = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.customTextTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.enableTextCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fontDialog1
            // 
            this.fontDialog1.FontMustExist = true;
            this.fontDialog1.ShowHelp = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonLabel3);
            this.panel1.Controls.Add(this.positionComboBox);
            this.panel1.Controls.Add(this.previewLabel);
            this.panel1.Controls.Add(this.kryptonLabel5);
            this.panel1.Controls.Add(this.fontButton);
            this.panel1.Controls.Add(this.customColorButton);
            this.panel1.Controls.Add(this.kryptonLabel1);
            this.panel1.Controls.Add(this.customTextTextBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Enabled = false;
            this.panel1.Location = new System.Drawing.Point(0, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 480);
            this.panel1.TabIndex = 12;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel3.Location = new System.Drawing.Point(32, 91);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel3.Size = new System.Drawing.Size(57, 20);
            this.kryptonLabel3.TabIndex = 20;
            this.kryptonLabel3.Text = "Position:";
            this.kryptonLabel3.Values.ExtraText = "";
            this.kryptonLabel3.Values.Image = null;
            this.kryptonLabel3.Values.Text = "Position:";
            // 
            // positionComboBox
            // 
            this.positionComboBox.AlwaysActive = false;
            this.positionComboBox.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.positionComboBox.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.positionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.positionComboBox.DropDownWidth = 258;
            this.positionComboBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.positionComboBox.Items.AddRange(new object[] {
            "Centered",
            "Top Left",
            "Top Center",
            "Top Right",
            "Bottom Left",
            "Bottom Center",
            "Bottom Right",
            "Four Corners",
            "Four Corners + Center"});
            this.positionComboBox.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.positionComboBox.Location = new System.Drawing.Point(95, 88);
            this.positionComboBox.Name = "positionComboBox";
            this.positionComboBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.positionComboBox.Size = new System.Drawing.Size(302, 27);
            this.positionComboBox.StateActive.ComboBox.Border.Color1 = System.Drawing.Color.DodgerBlue;
            this.positionComboBox.StateActive.ComboBox.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.positionComboBox.StateCommon.ComboBox.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.positionComboBox.StateCommon.ComboBox.Border.Rounding = 10;
            this.positionComboBox.TabIndex = 19;
            // 
            // previewLabel
            // 
            this.previewLabel.AutoSize = true;
            this.previewLabel.Location = new System.Drawing.Point(95, 137);
            this.previewLabel.Name = "previewLabel";
            this.previewLabel.Size = new System.Drawing.Size(69, 13);
            this.previewLabel.TabIndex = 18;
            this.previewLabel.Text = "Preview Text";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel5.Location = new System.Drawing.Point(34, 133);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel5.Size = new System.Drawing.Size(55, 20);
            this.kryptonLabel5.TabIndex = 17;
            this.kryptonLabel5.Text = "Preview:";
            this.kryptonLabel5.Values.ExtraText = "";
            this.kryptonLabel5.Values.Image = null;
            this.kryptonLabel5.Values.Text = "Preview:";
            // 
            // fontButton
            // 
            this.fontButton.AutoSize = true;
            this.fontButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.fontButton.Location = new System.Drawing.Point(208, 51);
            this.fontButton.Name = "fontButton";
            this.fontButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.fontButton.Size = new System.Drawing.Size(90, 28);
            this.fontButton.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.fontButton.StateCommon.Border.Rounding = 10;
            this.fontButton.TabIndex = 15;
            this.fontButton.Text = "Font";
            this.fontButton.Values.ExtraText = "";
            this.fontButton.Values.Image = null;
            this.fontButton.Values.ImageStates.ImageCheckedNormal = null;
            this.fontButton.Values.ImageStates.ImageCheckedPressed = null;
            this.fontButton.Values.ImageStates.ImageCheckedTracking = null;
            this.fontButton.Values.Text = "Font";
            this.fontButton.Click += new System.EventHandler(this.fontButton_Click);
            // 
            // customColorButton
            // 
            this.customColorButton.AutoSize = true;
            this.customColorButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.customColorButton.Location = new System.Drawing.Point(97, 51);
            this.customColorButton.Name = "customColorButton";
            this.customColorButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.customColorButton.SelectedColor = System.Drawing.Color.Black;
            this.customColorButton.Size = new System.Drawing.Size(90, 28);
            this.customColorButton.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.customColorButton.StateCommon.Border.Rounding = 10;
            this.customColorButton.TabIndex = 10;
            this.customColorButton.Text = "Color";
            this.customColorButton.Values.ExtraText = "";
            this.customColorButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("customColorButton.Values.Image")));
            this.customColorButton.Values.ImageStates.ImageCheckedNormal = null;
            this.customColorButton.Values.ImageStates.ImageCheckedPressed = null;
            this.customColorButton.Values.ImageStates.ImageCheckedTracking = null;
            this.customColorButton.Values.Text = "Color";
            this.customColorButton.SelectedColorChanged += new System.EventHandler<ComponentFactory.Krypton.Toolkit.ColorEventArgs>(this.customColorButton_SelectedColorChanged);
            this.customColorButton.Click += new System.EventHandler(this.customColorButton_Click);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel1.Location = new System.Drawing.Point(8, 20);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel1.Size = new System.Drawing.Size(81, 20);
            this.kryptonLabel1.TabIndex = 9;
            this.kryptonLabel1.Text = "Custom Text:";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Custom Text:";
            // 
            // customTextTextBox
            // 
            this.customTextTextBox.AlwaysActive = false;
            this.customTextTextBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.customTextTextBox.Location = new System.Drawing.Point(97, 17);
            this.customTextTextBox.Name = "customTextTextBox";
            this.customTextTextBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.customTextTextBox.Size = new System.Drawing.Size(298, 26);
            this.customTextTextBox.StateActive.Border.Color1 = System.Drawing.Color.DodgerBlue;
            this.customTextTextBox.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.customTextTextBox.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.customTextTextBox.StateCommon.Border.Rounding = 10;
            this.customTextTextBox.TabIndex = 8;
            this.customTextTextBox.TextChanged += new System.EventHandler(this.customTextTextBox_TextChanged);
            // 
            // enableTextCheckBox
            // 
            this.enableTextCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.enableTextCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.enableTextCheckBox.Location = new System.Drawing.Point(0, 0);
            this.enableTextCheckBox.Name = "enableTextCheckBox";
            this.enableTextCheckBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.enableTextCheckBox.Size = new System.Drawing.Size(700, 20);
            this.enableTextCheckBox.TabIndex = 11;
            this.enableTextCheckBox.Text = "Custom Text";
            this.enableTextCheckBox.Values.ExtraText = "";
            this.enableTextCheckBox.Values.Image = null;
            this.enableTextCheckBox.Values.Text = "Custom Text";
            this.enableTextCheckBox.CheckedChanged += new System.EventHandler(this.enableTextCheckBox_CheckedChanged);
            // 
            // TextControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.enableTextCheckBox);
            this.Name = "TextControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code

        #region Methods (Public)

        /// <summary>
        /// Position is saved as the combo index, so each stored number means whatever item sits at
        /// that index in InitializeComponent; reordering the items changes the meaning of saved
        /// values.
        /// </summary>
        public void SaveSettings()
        {
            StudioSettings ss = new StudioSettings();

            ss.Load();
            ss.studioAppSettings.CustomTextColor = this.customColor;
            ss.studioAppSettings.CustomTextFont = this.customFont;
            ss.studioAppSettings.CustomTextLocation = this.positionComboBox.SelectedIndex;
            ss.studioAppSettings.EnableTextWatermark = this.enableTextCheckBox.Checked;
            ss.studioAppSettings.CustomTextWatermark = this.customTextTextBox.Text;
            ss.Save();
        }

        #endregion Methods (Public)

        #region Event Handlers

        /// <summary>
        /// The panel starts disabled in InitializeComponent, so every field stays locked until this
        /// box is checked.
        /// </summary>
        private void enableTextCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.enableTextCheckBox.Checked)
            {
                this.panel1.Enabled = true;
            }
            else
            {
                this.panel1.Enabled = false;
            }
        }

        /// <summary>
        /// Any exception from the dialog is swallowed, and the preview still refreshes, keeping the
        /// previous font if none was chosen.
        /// </summary>
        private void fontButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (fontDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    this.customFont = this.fontDialog1.Font;
                }
            }
            catch { }

            this.CreatePreview();
        }

        private void customColorButton_SelectedColorChanged(object sender, ColorEventArgs e)
        {
            this.customColor = e.Color;
            this.CreatePreview();
        }

        /// <summary>
        /// Reading SelectedColor on click syncs the field and preview even when the color did not
        /// change.
        /// </summary>
        private void customColorButton_Click(object sender, EventArgs e)
        {
            this.customColor = this.customColorButton.SelectedColor;
            this.CreatePreview();
        }

        #endregion Event Handlers

        /// <summary>
        /// The label shows the text box contents as typed, so empty text leaves the preview blank.
        /// </summary>
        private void CreatePreview()
        {
            string text = this.customTextTextBox.Text;

            this.previewLabel.Font = this.customFont;
            this.previewLabel.ForeColor = this.customColor;
            this.previewLabel.Text = text;
        }

        private void customTextTextBox_TextChanged(object sender, EventArgs e)
        {
            this.CreatePreview();
        }

        #endregion Methods
    }
}
