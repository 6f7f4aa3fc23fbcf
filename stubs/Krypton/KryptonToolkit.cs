// Replacement for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), which no registry here
// serves. Each control derives from the matching Windows Forms control and holds only the members
// that this project's forms and designer files use. Values.Text is the text shown and
// StateCommon.ShortText.Font the font shown; palettes, styles, images and other appearance
// settings are accepted and ignored.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteModeManager { ProfessionalOffice2003, Office2007Silver, SparkleBlue }
    public enum PaletteRelativeAlign { Near }
    public enum PaletteBackStyle { GridBackgroundList }
    public enum SeparatorStyle { HighProfile }

    public class KryptonManager : Component
    {
        public KryptonManager(IContainer container) { container.Add(this); }
        public PaletteModeManager GlobalPaletteMode { get; set; }
    }

    /// <summary>
    /// A plain Form: it paints no custom caption or border, as Krypton's KryptonForm does.
    /// </summary>
    public class KryptonForm : Form
    {
    }

    public class ImageStates
    {
        public Image ImageCheckedNormal { get; set; }
        public Image ImageCheckedPressed { get; set; }
        public Image ImageCheckedTracking { get; set; }
    }

    /// <summary>Content values of a control; Text is shown as the owner's text.</summary>
    public class ContentValues
    {
        private readonly Control _owner;
        private readonly ImageStates _imageStates = new ImageStates();

        public ContentValues(Control owner) { _owner = owner; }
        public string Text { get { return _owner.Text; } set { _owner.Text = value; } }
        /// <summary>
        /// ExtraText, Image and ImageStates are only stored here and never shown, whereas Krypton
        /// controls draw them beside the text.
        /// </summary>
        public string ExtraText { get; set; }
        public Image Image { get; set; }
        public ImageStates ImageStates { get { return _imageStates; } }
    }

    public class ShortTextState
    {
        private readonly Control _owner;

        public ShortTextState(Control owner) { _owner = owner; }
        public Font Font { get { return _owner.Font; } set { _owner.Font = value; } }
        public PaletteRelativeAlign TextV { get; set; }
    }

    public class CommonState
    {
        private readonly ShortTextState _shortText;

        public CommonState(Control owner) { _shortText = new ShortTextState(owner); }
        public ShortTextState ShortText { get { return _shortText; } }
        public PaletteBackStyle BackStyle { get; set; }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonButton : Button
    {
        private readonly ContentValues _values;
        public KryptonButton() { _values = new ContentValues(this); }
        public ContentValues Values { get { return _values; } }
    }

    public class KryptonLabel : Label
    {
        private readonly ContentValues _values;
        private readonly CommonState _stateCommon;
        public KryptonLabel() { _values = new ContentValues(this); _stateCommon = new CommonState(this); AutoSize = true; }
        public ContentValues Values { get { return _values; } }
        public CommonState StateCommon { get { return _stateCommon; } }
    }

    public class KryptonLinkLabel : LinkLabel
    {
        private readonly ContentValues _values;
        public KryptonLinkLabel()
        {
            _values = new ContentValues(this);
            AutoSize = true;
            base.LinkClicked += delegate { EventHandler handler = LinkClicked; if (handler != null) handler(this, EventArgs.Empty); };
        }
        public ContentValues Values { get { return _values; } }
        public new event EventHandler LinkClicked;
    }

    public class KryptonTextBox : TextBox
    {
    }

    public class KryptonCheckBox : CheckBox
    {
        private readonly ContentValues _values;
        public KryptonCheckBox() { _values = new ContentValues(this); AutoSize = true; }
        public ContentValues Values { get { return _values; } }
    }

    public class KryptonRadioButton : RadioButton
    {
        private readonly ContentValues _values;
        public KryptonRadioButton() { _values = new ContentValues(this); AutoSize = true; }
        public ContentValues Values { get { return _values; } }
    }

    public class KryptonComboBox : ComboBox
    {
    }

    /// <summary>An entry of a KryptonCheckedListBox: ShortText is what the list shows, Tag its value.</summary>
    public class KryptonListItem
    {
        public string ShortText { get; set; }
        public object Tag { get; set; }
        public override string ToString() { return ShortText; }
    }

    public class KryptonCheckedListBox : CheckedListBox
    {
    }

    public class KryptonDataGridView : DataGridView
    {
        private readonly CommonState _stateCommon;
        public KryptonDataGridView() { _stateCommon = new CommonState(this); }
        public CommonState StateCommon { get { return _stateCommon; } }
    }

    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
    }

    public class HeaderValues
    {
        private readonly Label _label;
        public HeaderValues(Label label) { _label = label; }
        public string Heading { get { return _label.Text; } set { _label.Text = value; } }
        /// <summary>
        /// Description and Image are stored but never shown; only Heading reaches a label, whereas
        /// Krypton draws all three in the header.
        /// </summary>
        public string Description { get; set; }
        public Image Image { get; set; }
    }

    /// <summary>A panel under a heading; ValuesPrimary.Heading is the heading shown.</summary>
    public class KryptonHeaderGroup : Control, ISupportInitialize
    {
        private readonly KryptonPanel _panel = new KryptonPanel();
        private readonly Label _primary = new Label();
        private readonly Label _secondary = new Label();
        private readonly HeaderValues _valuesPrimary;
        private readonly HeaderValues _valuesSecondary;
        private bool _headerVisibleSecondary = true;

        public KryptonHeaderGroup()
        {
            _primary.Dock = DockStyle.Top;
            _primary.Font = new Font(Font, FontStyle.Bold);
            _primary.Height = 24;
            _primary.TextAlign = ContentAlignment.MiddleLeft;
            _primary.BackColor = SystemColors.ControlDark;
            _secondary.Dock = DockStyle.Bottom;
            _panel.Dock = DockStyle.Fill;
            Controls.Add(_panel);
            Controls.Add(_secondary);
            Controls.Add(_primary);
            _valuesPrimary = new HeaderValues(_primary);
            _valuesSecondary = new HeaderValues(_secondary);
        }

        public KryptonPanel Panel { get { return _panel; } }
        public HeaderValues ValuesPrimary { get { return _valuesPrimary; } }
        public HeaderValues ValuesSecondary { get { return _valuesSecondary; } }
        public bool HeaderVisibleSecondary { get { return _headerVisibleSecondary; } set { _headerVisibleSecondary = value; _secondary.Visible = value; } }

        /// <summary>Sizes the panel at once, so that the anchors of its controls are taken against its real size.</summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // With the secondary label at the WinForms default height of 23, a group 300 high
            // gives a panel 300 - 24 - 23 = 253 high, or 276 when the secondary header is hidden.
            _panel.Size = new Size(Width, Math.Max(0, Height - _primary.Height - (_headerVisibleSecondary ? _secondary.Height : 0)));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A split container whose two sides are KryptonPanels filling the splitter panels.</summary>
    public class KryptonSplitContainer : SplitContainer
    {
        private readonly KryptonPanel _panel1 = new KryptonPanel();
        private readonly KryptonPanel _panel2 = new KryptonPanel();

        public KryptonSplitContainer()
        {
            _panel1.Dock = DockStyle.Fill;
            _panel2.Dock = DockStyle.Fill;
            base.Panel1.Controls.Add(_panel1);
            base.Panel2.Controls.Add(_panel2);
        }

        public new KryptonPanel Panel1 { get { return _panel1; } }
        public new KryptonPanel Panel2 { get { return _panel2; } }
        /// <summary>
        /// Stored only; the splitter is drawn as a plain SplitContainer's.
        /// </summary>
        public SeparatorStyle SeparatorStyle { get; set; }
    }
}
