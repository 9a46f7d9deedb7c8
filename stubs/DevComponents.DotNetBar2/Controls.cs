// Stand-in for the commercial DevComponents DotNetBar suite: plain Windows Forms controls with the
// members the program sets (LabelX, ButtonX, TextBoxX, CheckBoxX, ComboBoxEx, IntegerInput, PanelEx,
// DataGridViewX, Office2007Form).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Looks only: stored, not drawn.</summary>
    public class ElementStyle
    {
        public string Class { get; set; } = "";
        public eCornerType CornerType { get; set; }
    }

    public class ColorEx
    {
        public eColorSchemePart ColorSchemePart { get; set; }

        /// <summary>
        /// This stub returns fixed RGB values for each scheme part, and any other part gets padrao.
        /// DotNetBar instead takes these colours from its active colour table.
        /// </summary>
        internal Color Cor(Color padrao)
        {
            switch (ColorSchemePart)
            {
                case eColorSchemePart.PanelBackground: return Color.FromArgb(221, 231, 238);
                case eColorSchemePart.PanelBackground2: return Color.FromArgb(196, 211, 222);
                case eColorSchemePart.PanelBorder: return Color.FromArgb(101, 147, 207);
                case eColorSchemePart.PanelText: return Color.FromArgb(21, 66, 139);
                default: return padrao;
            }
        }
    }

    public class ItemStyle
    {
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
        public StringAlignment Alignment { get; set; }
    }

    /// <summary>
    /// An empty body here gives a plain Form, unlike DotNetBar, whose Office2007Form paints its own
    /// Office 2007 styled window frame.
    /// </summary>
    public class Office2007Form : Form
    {
    }

    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public LabelX()
        {
            TextAlign = ContentAlignment.MiddleLeft;
        }

        public StringAlignment TextAlignment
        {
            get
            {
                switch (TextAlign)
                {
                    case ContentAlignment.MiddleCenter: return StringAlignment.Center;
                    case ContentAlignment.MiddleRight: return StringAlignment.Far;
                    default: return StringAlignment.Near;
                }
            }
            set
            {
                TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter
                    : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }
    }

    public class ButtonX : Button
    {
        /// <summary>
        /// ColorTable and Style are only stored and change nothing on screen, unlike DotNetBar's
        /// ButtonX, which draws itself from them.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public ButtonX()
        {
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }
    }

    /// <summary>RadioButton style: checking one unchecks its RadioButton-style siblings, and a click never unchecks.</summary>
    public class CheckBoxX : CheckBox
    {
        private eCheckBoxStyle checkBoxStyle;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public object CheckValue { get; set; }

        public eCheckBoxStyle CheckBoxStyle
        {
            get { return checkBoxStyle; }
            set
            {
                checkBoxStyle = value;
                AutoCheck = value != eCheckBoxStyle.RadioButton;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (checkBoxStyle == eCheckBoxStyle.RadioButton)
            {
                Checked = true;
            }
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && checkBoxStyle == eCheckBoxStyle.RadioButton && Parent != null)
            {
                foreach (Control c in Parent.Controls)
                {
                    CheckBoxX outro = c as CheckBoxX;
                    if (outro != null && outro != this && outro.checkBoxStyle == eCheckBoxStyle.RadioButton)
                    {
                        outro.Checked = false;
                    }
                }
            }
            base.OnCheckedChanged(e);
        }
    }

    /// <summary>Panel painted with the scheme's gradient and border.</summary>
    public class PanelEx : Panel
    {
        public ItemStyle Style { get; } = new ItemStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public PanelEx()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            using (LinearGradientBrush b = new LinearGradientBrush(r, Style.BackColor1.Cor(BackColor), Style.BackColor2.Cor(BackColor), Style.GradientAngle))
            {
                e.Graphics.FillRectangle(b, r);
            }
            if (Style.Border == eBorderType.SingleLine)
            {
                using (Pen p = new Pen(Style.BorderColor.Cor(Color.Gray)))
                {
                    e.Graphics.DrawRectangle(p, 0, 0, r.Width - 1, r.Height - 1);
                }
            }
        }

        protected override void OnCreateControl()
        {
            if (Style.ForeColor.ColorSchemePart != eColorSchemePart.None)
            {
                ForeColor = Style.ForeColor.Cor(ForeColor);
            }
            base.OnCreateControl();
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }

    public class DataGridViewX : DataGridView
    {
        /// <summary>
        /// Both are only stored, and the grid paints as a plain DataGridView whatever they hold,
        /// unlike DotNetBar's enhanced grid painting.
        /// </summary>
        public bool PaintEnhancedSelection { get; set; }
        public bool SelectAllSignVisible { get; set; }

        public void BeginInit()
        {
            ((ISupportInitialize)this).BeginInit();
        }

        public void EndInit()
        {
            ((ISupportInitialize)this).EndInit();
        }

        private Rectangle? recorte;

        /// <summary>
        /// Mono paints every cell of a row whatever the clip, so CellFormatting is raised for cells
        /// .NET would not paint; a handler that sets another cell's value invalidates it again and
        /// the grid repaints without end. Here formatting is raised only for cells in the clip.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            recorte = e.ClipRectangle;
            try
            {
                base.OnPaint(e);
            }
            finally
            {
                recorte = null;
            }
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (recorte.HasValue && e.RowIndex >= 0 && e.ColumnIndex >= 0
                && !recorte.Value.IntersectsWith(GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false)))
            {
                return;
            }
            base.OnCellFormatting(e);
        }

        /// <summary>
        /// Mono binds the data source anew when the handle is created, which makes new columns and
        /// loses the widths set before (.NET keeps them); they are put back on the new columns.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            List<DataGridViewColumn> antes = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn c in Columns)
            {
                antes.Add(c);
            }
            base.OnHandleCreated(e);
            foreach (DataGridViewColumn velha in antes)
            {
                foreach (DataGridViewColumn nova in Columns)
                {
                    if (nova != velha && nova.DataPropertyName.Length > 0 && nova.DataPropertyName == velha.DataPropertyName)
                    {
                        nova.MinimumWidth = velha.MinimumWidth;
                        nova.Width = velha.Width;
                        nova.AutoSizeMode = velha.AutoSizeMode;
                        nova.HeaderText = velha.HeaderText;
                    }
                }
            }
        }
    }

    /// <summary>The designers set DrawMode.OwnerDrawFixed, so the items are drawn here.</summary>
    public class ComboBoxEx : ComboBox
    {
        /// <summary>
        /// Style is only stored, and items are drawn as plain text without DotNetBar's styling.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}

namespace DevComponents.Editors
{
    public class ComboItem
    {
        public string Text { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }

    public class InputButtonSettings
    {
        public DevComponents.DotNetBar.eShortcut Shortcut { get; set; }
    }

    /// <summary>Whole-number box over a NumericUpDown; Value binds (ValueChanged) and stays within MinValue..MaxValue.</summary>
    public class IntegerInput : Control, ISupportInitialize
    {
        private readonly NumericUpDown caixa = new NumericUpDown();

        public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        /// <summary>
        /// ShowUpDown is only stored, so the NumericUpDown always shows its spin buttons, whereas
        /// DotNetBar's IntegerInput hides them when it is false.
        /// </summary>
        public bool ShowUpDown { get; set; }
        public event EventHandler ValueChanged;

        public IntegerInput()
        {
            caixa.Dock = DockStyle.Fill;
            caixa.Minimum = int.MinValue;
            caixa.Maximum = int.MaxValue;
            caixa.ValueChanged += delegate { OnValueChanged(EventArgs.Empty); };
            Controls.Add(caixa);
        }

        public int MinValue
        {
            get { return (int)caixa.Minimum; }
            set { caixa.Minimum = value; }
        }

        public int MaxValue
        {
            get { return (int)caixa.Maximum; }
            set { caixa.Maximum = value; }
        }

        public int Value
        {
            get { return (int)caixa.Value; }
            set { caixa.Value = Math.Max(caixa.Minimum, Math.Min(caixa.Maximum, value)); }
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
        }

        public void BeginInit()
        {
            caixa.BeginInit();
        }

        public void EndInit()
        {
            caixa.EndInit();
        }
    }
}
