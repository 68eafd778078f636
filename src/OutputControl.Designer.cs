namespace Watermark_Studio
{
    partial class OutputControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.outputTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.OutputButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.folderImagesBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.heightNumeric = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.widthNumeric = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.resizeCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.renameTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.renameCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.StartButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.convertCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.formatComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel1.Location = new System.Drawing.Point(18, 23);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel1.Size = new System.Drawing.Size(90, 20);
            this.kryptonLabel1.TabIndex = 7;
            this.kryptonLabel1.Text = "Output Folder:";
            this.kryptonLabel1.Values.ExtraText = "";
            this.kryptonLabel1.Values.Image = null;
            this.kryptonLabel1.Values.Text = "Output Folder:";
            // 
            // outputTextBox
            // 
            this.outputTextBox.AlwaysActive = false;
            this.outputTextBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.outputTextBox.Location = new System.Drawing.Point(112, 21);
            this.outputTextBox.Name = "outputTextBox";
            this.outputTextBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.outputTextBox.Size = new System.Drawing.Size(298, 26);
            this.outputTextBox.StateActive.Border.Color1 = System.Drawing.Color.DodgerBlue;
            this.outputTextBox.StateActive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.outputTextBox.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.outputTextBox.StateCommon.Border.Rounding = 10;
            this.outputTextBox.TabIndex = 6;
            // 
            // OutputButton
            // 
            this.OutputButton.AutoSize = true;
            this.OutputButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.OutputButton.Location = new System.Drawing.Point(416, 20);
            this.OutputButton.Name = "OutputButton";
            this.OutputButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.OutputButton.Size = new System.Drawing.Size(54, 28);
            this.OutputButton.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.OutputButton.StateCommon.Border.Rounding = 10;
            this.OutputButton.TabIndex = 8;
            this.OutputButton.Text = "Browse";
            this.OutputButton.Values.ExtraText = "";
            this.OutputButton.Values.Image = null;
            this.OutputButton.Values.ImageStates.ImageCheckedNormal = null;
            this.OutputButton.Values.ImageStates.ImageCheckedPressed = null;
            this.OutputButton.Values.ImageStates.ImageCheckedTracking = null;
            this.OutputButton.Values.Text = "Browse";
            this.OutputButton.Click += new System.EventHandler(this.OutputButton_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.heightNumeric);
            this.panel1.Controls.Add(this.widthNumeric);
            this.panel1.Controls.Add(this.kryptonLabel3);
            this.panel1.Controls.Add(this.kryptonLabel2);
            this.panel1.Enabled = false;
            this.panel1.Location = new System.Drawing.Point(-6, 89);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(411, 99);
            this.panel1.TabIndex = 10;
            // 
            // heightNumeric
            // 
            this.heightNumeric.AlwaysActive = false;
            this.heightNumeric.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.heightNumeric.Location = new System.Drawing.Point(117, 54);
            this.heightNumeric.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.heightNumeric.Name = "heightNumeric";
            this.heightNumeric.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.heightNumeric.Size = new System.Drawing.Size(120, 28);
            this.heightNumeric.StateActive.Border.Color1 = System.Drawing.Color.DodgerBlue;
            this.heightNumeric.StateActive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.heightNumeric.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.heightNumeric.StateCommon.Border.Rounding = 10;
            this.heightNumeric.TabIndex = 11;
            this.heightNumeric.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.heightNumeric.Value = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            // 
            // widthNumeric
            // 
            this.widthNumeric.AlwaysActive = false;
            this.widthNumeric.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.widthNumeric.Location = new System.Drawing.Point(117, 16);
            this.widthNumeric.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.widthNumeric.Name = "widthNumeric";
            this.widthNumeric.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.widthNumeric.Size = new System.Drawing.Size(120, 28);
            this.widthNumeric.StateActive.Border.Color1 = System.Drawing.Color.DodgerBlue;
            this.widthNumeric.StateActive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.widthNumeric.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.widthNumeric.StateCommon.Border.Rounding = 10;
            this.widthNumeric.TabIndex = 10;
            this.widthNumeric.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.widthNumeric.Value = new decimal(new int[] {
            1600,
            0,
            0,
            0});
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel3.Location = new System.Drawing.Point(34, 57);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel3.Size = new System.Drawing.Size(76, 20);
            this.kryptonLabel3.TabIndex = 9;
            this.kryptonLabel3.Text = "Max Height:";
            this.kryptonLabel3.Values.ExtraText = "";
            this.kryptonLabel3.Values.Image = null;
            this.kryptonLabel3.Values.Text = "Max Height:";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel2.Location = new System.Drawing.Point(39, 16);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel2.Size = new System.Drawing.Size(73, 20);
            this.kryptonLabel2.TabIndex = 8;
            this.kryptonLabel2.Text = "Max Width:";
            this.kryptonLabel2.Values.ExtraText = "";
            this.kryptonLabel2.Values.Image = null;
            this.kryptonLabel2.Values.Text = "Max Width:";
            // 
            // resizeCheckBox
            // 
            this.resizeCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.resizeCheckBox.Location = new System.Drawing.Point(18, 68);
            this.resizeCheckBox.Name = "resizeCheckBox";
            this.resizeCheckBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.resizeCheckBox.Size = new System.Drawing.Size(100, 20);
            this.resizeCheckBox.TabIndex = 9;
            this.resizeCheckBox.Text = "Resize Images";
            this.resizeCheckBox.Values.ExtraText = "";
            this.resizeCheckBox.Values.Image = null;
            this.resizeCheckBox.Values.Text = "Resize Images";
            this.resizeCheckBox.CheckedChanged += new System.EventHandler(this.resizeCheckBox_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.kryptonLabel5);
            this.panel2.Controls.Add(this.kryptonLabel4);
            this.panel2.Controls.Add(this.renameTextBox);
            this.panel2.Enabled = false;
            this.panel2.Location = new System.Drawing.Point(-6, 215);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(476, 106);
            this.panel2.TabIndex = 12;
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel5.Location = new System.Drawing.Point(46, 45);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel5.Size = new System.Drawing.Size(138, 52);
            this.kryptonLabel5.TabIndex = 10;
            this.kryptonLabel5.Text = "{o} - Original File Name\r\n{n} - Counter Number\r\n{e} - Original Extention";
            this.kryptonLabel5.Values.ExtraText = "";
            this.kryptonLabel5.Values.Image = null;
            this.kryptonLabel5.Values.Text = "{o} - Original File Name\r\n{n} - Counter Number\r\n{e} - Original Extention";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel4.Location = new System.Drawing.Point(46, 13);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel4.Size = new System.Drawing.Size(64, 20);
            this.kryptonLabel4.TabIndex = 9;
            this.kryptonLabel4.Text = "Template:";
            this.kryptonLabel4.Values.ExtraText = "";
            this.kryptonLabel4.Values.Image = null;
            this.kryptonLabel4.Values.Text = "Template:";
            // 
            // renameTextBox
            // 
            this.renameTextBox.AlwaysActive = false;
            this.renameTextBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.renameTextBox.Location = new System.Drawing.Point(116, 11);
            this.renameTextBox.Name = "renameTextBox";
            this.renameTextBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.renameTextBox.Size = new System.Drawing.Size(300, 26);
            this.renameTextBox.StateActive.Border.Color1 = System.Drawing.Color.DodgerBlue;
            this.renameTextBox.StateActive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.renameTextBox.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.renameTextBox.StateCommon.Border.Rounding = 10;
            this.renameTextBox.TabIndex = 8;
            this.renameTextBox.Text = "{o}_{n}{e}";
            // 
            // renameCheckBox
            // 
            this.renameCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.renameCheckBox.Location = new System.Drawing.Point(18, 194);
            this.renameCheckBox.Name = "renameCheckBox";
            this.renameCheckBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.renameCheckBox.Size = new System.Drawing.Size(165, 20);
            this.renameCheckBox.TabIndex = 11;
            this.renameCheckBox.Text = "New File Names Template";
            this.renameCheckBox.Values.ExtraText = "";
            this.renameCheckBox.Values.Image = null;
            this.renameCheckBox.Values.Text = "New File Names Template";
            this.renameCheckBox.CheckedChanged += new System.EventHandler(this.renameCheckBox_CheckedChanged);
            // 
            // StartButton
            // 
            this.StartButton.AutoSize = true;
            this.StartButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.StartButton.Location = new System.Drawing.Point(416, 415);
            this.StartButton.Name = "StartButton";
            this.StartButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.StartButton.Size = new System.Drawing.Size(121, 58);
            this.StartButton.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.StartButton.StateCommon.Border.Rounding = 10;
            this.StartButton.TabIndex = 13;
            this.StartButton.Text = "Start";
            this.StartButton.Values.ExtraText = "";
            this.StartButton.Values.Image = global::Watermark_Studio.Properties.Resources.Next_icon;
            this.StartButton.Values.ImageStates.ImageCheckedNormal = null;
            this.StartButton.Values.ImageStates.ImageCheckedPressed = null;
            this.StartButton.Values.ImageStates.ImageCheckedTracking = null;
            this.StartButton.Values.Text = "Start";
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(3, 415);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(407, 58);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 11;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.formatComboBox);
            this.panel3.Controls.Add(this.kryptonLabel7);
            this.panel3.Enabled = false;
            this.panel3.Location = new System.Drawing.Point(-6, 348);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(476, 61);
            this.panel3.TabIndex = 15;
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonLabel7.Location = new System.Drawing.Point(46, 21);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.kryptonLabel7.Size = new System.Drawing.Size(52, 20);
            this.kryptonLabel7.TabIndex = 9;
            this.kryptonLabel7.Text = "Format:";
            this.kryptonLabel7.Values.ExtraText = "";
            this.kryptonLabel7.Values.Image = null;
            this.kryptonLabel7.Values.Text = "Format:";
            // 
            // convertCheckBox
            // 
            this.convertCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.convertCheckBox.Location = new System.Drawing.Point(18, 327);
            this.convertCheckBox.Name = "convertCheckBox";
            this.convertCheckBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.convertCheckBox.Size = new System.Drawing.Size(151, 20);
            this.convertCheckBox.TabIndex = 14;
            this.convertCheckBox.Text = "Convert Images Format";
            this.convertCheckBox.Values.ExtraText = "";
            this.convertCheckBox.Values.Image = null;
            this.convertCheckBox.Values.Text = "Convert Images Format";
            this.convertCheckBox.CheckedChanged += new System.EventHandler(this.convertCheckBox_CheckedChanged);
            // 
            // formatComboBox
            // 
            this.formatComboBox.AlwaysActive = false;
            this.formatComboBox.DropBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.formatComboBox.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.formatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.formatComboBox.DropDownWidth = 258;
            this.formatComboBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
            this.formatComboBox.Items.AddRange(new object[] {
            "JPEG",
            "JPEG 2000",
            "PNG",
            "TIF",
            "BITMAP"});
            this.formatComboBox.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.formatComboBox.Location = new System.Drawing.Point(104, 18);
            this.formatComboBox.Name = "formatComboBox";
            this.formatComboBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.formatComboBox.Size = new System.Drawing.Size(315, 27);
            this.formatComboBox.StateActive.ComboBox.Border.Color1 = System.Drawing.Color.DodgerBlue;
            this.formatComboBox.StateActive.ComboBox.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.formatComboBox.StateCommon.ComboBox.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.formatComboBox.StateCommon.ComboBox.Border.Rounding = 10;
            this.formatComboBox.TabIndex = 10;
            // 
            // OutputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.convertCheckBox);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.StartButton);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.renameCheckBox);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.resizeCheckBox);
            this.Controls.Add(this.OutputButton);
            this.Controls.Add(this.kryptonLabel1);
            this.Controls.Add(this.outputTextBox);
            this.Name = "OutputControl";
            this.Size = new System.Drawing.Size(700, 500);
            this.Load += new System.EventHandler(this.OutputControl_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox outputTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton OutputButton;
        private System.Windows.Forms.FolderBrowserDialog folderImagesBrowserDialog;
        private System.Windows.Forms.Panel panel1;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown heightNumeric;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown widthNumeric;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox resizeCheckBox;
        private System.Windows.Forms.Panel panel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox renameTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox renameCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton StartButton;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel panel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox convertCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox formatComboBox;
    }
}
