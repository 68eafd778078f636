// Stand-in for the ComponentFactory.Krypton.Toolkit controls, which no registry here serves.
// Written from the panels that use it: each control is the plain Windows Forms control it
// derives from, and the toolkit's style members only hold the values the designer sets.
namespace ComponentFactory.Krypton.Toolkit
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public enum LabelStyle { NormalControl }

    public enum PaletteMode { Global }

    public enum InputControlStyle { Standalone }

    public enum ButtonStyle { Standalone, InputControl, ListItem }

    public enum PaletteBackStyle { ControlClient }

    [Flags]
    public enum PaletteDrawBorders { Top = 1, Bottom = 2, Left = 4, Right = 8, All = Top | Bottom | Left | Right }

    public class PaletteBorder
    {
        public Color Color1 { get; set; }
        public PaletteDrawBorders DrawBorders { get; set; }
        public int Rounding { get; set; }
    }

    public class PaletteState
    {
        public PaletteBorder Border { get; } = new PaletteBorder();
    }

    public class ComboPaletteState
    {
        public PaletteState ComboBox { get; } = new PaletteState();
    }

    public class StateImages
    {
        public Image ImageCheckedNormal { get; set; }
        public Image ImageCheckedPressed { get; set; }
        public Image ImageCheckedTracking { get; set; }
    }

    /// <summary>
    /// The text and image a control shows: Text is the control's own Text, and Image is handed
    /// to the control to draw.
    /// </summary>
    public class ContentValues
    {
        private readonly Control owner;
        private readonly Action<Image> showImage;
        private Image image;

        public ContentValues(Control owner, Action<Image> showImage)
        {
            this.owner = owner;
            this.showImage = showImage;
        }

        public string Text
        {
            get { return this.owner.Text; }
            set { this.owner.Text = value; }
        }

        public string ExtraText { get; set; }

        public Image Image
        {
            get { return this.image; }
            set { this.image = value; this.showImage(value); }
        }

        public StateImages ImageStates { get; } = new StateImages();
    }

    public class ColorEventArgs : EventArgs
    {
        public ColorEventArgs(Color color)
        {
            this.Color = color;
        }

        public Color Color { get; }
    }

    /// <summary>
    /// Deriving from Label lets a lookup by the plain Label type find this control. The real
    /// KryptonLabel is not a Label.
    /// </summary>
    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            this.Values = new ContentValues(this, image => this.Image = image);
        }

        public ContentValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            this.Values = new ContentValues(this, image => this.Image = image);
        }

        public ContentValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            this.Values = new ContentValues(this, image => this.Image = image);
            this.TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public ContentValues Values { get; }
        public ButtonStyle ButtonStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
        public PaletteState StateCommon { get; } = new PaletteState();
    }

    /// <summary>
    /// A button that lets the user pick a colour. The choice is made before the Click event is
    /// raised, so a Click handler reads the new SelectedColor.
    /// </summary>
    public class KryptonColorButton : KryptonButton
    {
        private Color selectedColor;

        public event EventHandler<ColorEventArgs> SelectedColorChanged;

        public Color SelectedColor
        {
            get { return this.selectedColor; }
            set
            {
                if (value != this.selectedColor)
                {
                    this.selectedColor = value;
                    this.SelectedColorChanged?.Invoke(this, new ColorEventArgs(value));
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog { Color = this.SelectedColor })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.SelectedColor = dialog.Color;
                }
            }
            base.OnClick(e);
        }
    }

    /// <summary>
    /// The real KryptonTextBox hosts a TextBox rather than being one, so only this stub matches a
    /// TextBox lookup.
    /// </summary>
    public class KryptonTextBox : TextBox
    {
        public bool AlwaysActive { get; set; }
        public InputControlStyle InputControlStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
        public PaletteState StateActive { get; } = new PaletteState();
        public PaletteState StateCommon { get; } = new PaletteState();
    }

    public class KryptonNumericUpDown : NumericUpDown
    {
        public bool AlwaysActive { get; set; }
        public InputControlStyle InputControlStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
        public PaletteState StateActive { get; } = new PaletteState();
        public PaletteState StateCommon { get; } = new PaletteState();
        public ButtonStyle UpDownButtonStyle { get; set; }
    }

    public class KryptonComboBox : ComboBox
    {
        public bool AlwaysActive { get; set; }
        public PaletteBackStyle DropBackStyle { get; set; }
        public ButtonStyle DropButtonStyle { get; set; }
        public InputControlStyle InputControlStyle { get; set; }
        public ButtonStyle ItemStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
        public ComboPaletteState StateActive { get; } = new ComboPaletteState();
        public ComboPaletteState StateCommon { get; } = new ComboPaletteState();
    }
}
