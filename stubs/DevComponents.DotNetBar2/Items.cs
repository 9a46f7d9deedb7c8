// Stand-in for the commercial DevComponents DotNetBar suite: Bar and SuperTabControl built on the
// Windows Forms ToolStrip; each item (ButtonItem, LabelItem, ProgressBarItem, SuperTabItem) shows
// itself through a ToolStripItem made when its container is laid out (EndInit or a change of Items).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly Action mudou;

        internal SubItemsCollection(Action mudou)
        {
            this.mudou = mudou;
        }

        public void AddRange(BaseItem[] itens)
        {
            foreach (BaseItem i in itens)
            {
                Items.Add(i);
            }
            mudou?.Invoke();
        }

        protected override void InsertItem(int index, BaseItem item) { base.InsertItem(index, item); mudou?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); mudou?.Invoke(); }
        protected override void SetItem(int index, BaseItem item) { base.SetItem(index, item); mudou?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); mudou?.Invoke(); }
    }

    public class BaseItem : Component
    {
        private string text = "";
        private string tooltip = "";
        private Image image;
        private bool visible = true;
        private bool enabled = true;
        internal ToolStripItem ts;

        public string Name { get; set; }
        public bool GlobalItem { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        /// <summary>
        /// This collection has no callback. SubItems changed after the item's container is laid out
        /// stay off screen until the container rebuilds its items. DotNetBar shows such changes at
        /// once.
        /// </summary>
        public SubItemsCollection SubItems { get; } = new SubItemsCollection(null);
        public event EventHandler Click;

        public string Text { get { return text; } set { text = value; Atualiza(); } }
        public string Tooltip { get { return tooltip; } set { tooltip = value; Atualiza(); } }
        public Image Image { get { return image; } set { image = value; Atualiza(); } }
        public bool Visible { get { return visible; } set { visible = value; Atualiza(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Atualiza(); } }

        internal ToolStripItem Cria(bool emMenu)
        {
            ts = NovoItem(emMenu);
            ToolStripSplitButton split = ts as ToolStripSplitButton;
            if (split != null)
            {
                split.ButtonClick += delegate { OnClick(EventArgs.Empty); };
            }
            else
            {
                ts.Click += delegate { OnClick(EventArgs.Empty); };
            }
            Aplica(ts);
            return ts;
        }

        protected virtual ToolStripItem NovoItem(bool emMenu)
        {
            return new ToolStripLabel();
        }

        protected virtual void Aplica(ToolStripItem t)
        {
            t.Text = text;
            t.Image = image;
            t.AutoToolTip = false;
            t.ToolTipText = tooltip;
            t.Enabled = enabled;
            t.Available = visible;
            t.Alignment = ItemAlignment == eItemAlignment.Far ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
        }

        /// <summary>Shows the stored values; from another thread it is posted to the owner's thread.</summary>
        protected void Atualiza()
        {
            ToolStripItem t = ts;
            if (t == null)
            {
                return;
            }
            Control dono = t.Owner;
            if (dono != null && dono.IsHandleCreated && dono.InvokeRequired)
            {
                dono.BeginInvoke((MethodInvoker)delegate { Aplica(t); });
            }
            else
            {
                Aplica(t);
            }
        }

        protected virtual void OnClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        internal void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }
    }

    public class ButtonItem : BaseItem
    {
        public List<eShortcut> Shortcuts { get; } = new List<eShortcut>();
        public eButtonStyle ButtonStyle { get; set; }

        /// <summary>true opens the drop down of SubItems.</summary>
        public bool Expanded
        {
            get
            {
                ToolStripDropDownItem d = ts as ToolStripDropDownItem;
                return d != null && d.DropDown.Visible;
            }
            set
            {
                ToolStripDropDownItem d = ts as ToolStripDropDownItem;
                if (d == null || !d.HasDropDownItems)
                {
                    return;
                }
                if (value)
                {
                    d.ShowDropDown();
                }
                else
                {
                    d.HideDropDown();
                }
            }
        }

        protected override ToolStripItem NovoItem(bool emMenu)
        {
            ToolStripDropDownItem d;
            if (emMenu)
            {
                d = new ToolStripMenuItem();
                if (Shortcuts.Count > 0)
                {
                    ((ToolStripMenuItem)d).ShortcutKeyDisplayString = new KeysConverter().ConvertToString((Keys)Shortcuts[0]);
                }
            }
            else if (SubItems.Count > 0)
            {
                d = new ToolStripSplitButton();
            }
            else
            {
                return new ToolStripButton();
            }
            foreach (BaseItem i in SubItems)
            {
                d.DropDownItems.Add(i.Cria(true));
            }
            return d;
        }

        protected override void Aplica(ToolStripItem t)
        {
            base.Aplica(t);
            t.DisplayStyle = ButtonStyle == eButtonStyle.ImageAndText || Image == null || t is ToolStripMenuItem
                ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
        }

        internal ButtonItem Procura(Keys tecla)
        {
            if (!Enabled || !Visible)
            {
                return null;
            }
            if (Shortcuts.Contains((eShortcut)tecla))
            {
                return this;
            }
            return Bar.Procura(SubItems, tecla);
        }
    }

    public class LabelItem : BaseItem
    {
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }

        protected override void Aplica(ToolStripItem t)
        {
            base.Aplica(t);
            t.Padding = new Padding(PaddingLeft, 0, PaddingRight, 0);
        }
    }

    public class ProgressBarItem : BaseItem
    {
        private int valor;
        private int maximo = 100;

        /// <summary>
        /// BackStyle, ChunkGradientAngle, MenuVisibility and RecentlyUsed are only stored. The bar
        /// is drawn as a plain ToolStripProgressBar, unlike DotNetBar's styled progress item.
        /// </summary>
        public ElementStyle BackStyle { get; } = new ElementStyle();
        public float ChunkGradientAngle { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
        public bool RecentlyUsed { get; set; }

        public int Value { get { return valor; } set { valor = value; Atualiza(); } }
        public int Maximum { get { return maximo; } set { maximo = value; Atualiza(); } }

        public bool InvokeRequired
        {
            get { return ts != null && ts.Owner != null && ts.Owner.InvokeRequired; }
        }

        public object Invoke(Delegate metodo, params object[] args)
        {
            return InvokeRequired ? ts.Owner.Invoke(metodo, args) : metodo.DynamicInvoke(args);
        }

        protected override ToolStripItem NovoItem(bool emMenu)
        {
            return new ToolStripProgressBar();
        }

        protected override void Aplica(ToolStripItem t)
        {
            base.Aplica(t);
            ToolStripProgressBar p = (ToolStripProgressBar)t;
            p.Maximum = Math.Max(0, maximo);
            p.Value = Math.Max(0, Math.Min(p.Maximum, valor));
        }
    }

    /// <summary>Tool or status bar; ButtonItem shortcuts fire while a control of the bar's form has the focus.</summary>
    public class Bar : ToolStrip, ISupportInitialize, IMessageFilter
    {
        private bool iniciando;

        public new SubItemsCollection Items { get; }
        /// <summary>
        /// AntiAlias, DockSide and Style are only stored and affect neither drawing nor docking,
        /// unlike DotNetBar's own Bar.
        /// </summary>
        public bool AntiAlias { get; set; }
        public eDockSide DockSide { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public Bar()
        {
            Items = new SubItemsCollection(Montar);
            GripStyle = ToolStripGripStyle.Hidden;
            ShowItemToolTips = true;
        }

        public int PaddingLeft { get { return Padding.Left; } set { Padding = new Padding(value, Padding.Top, Padding.Right, Padding.Bottom); } }
        public int PaddingTop { get { return Padding.Top; } set { Padding = new Padding(Padding.Left, value, Padding.Right, Padding.Bottom); } }
        public int PaddingRight { get { return Padding.Right; } set { Padding = new Padding(Padding.Left, Padding.Top, value, Padding.Bottom); } }
        public int PaddingBottom { get { return Padding.Bottom; } set { Padding = new Padding(Padding.Left, Padding.Top, Padding.Right, value); } }

        public void BeginInit()
        {
            iniciando = true;
        }

        public void EndInit()
        {
            iniciando = false;
            Montar();
        }

        private void Montar()
        {
            if (iniciando)
            {
                return;
            }
            base.Items.Clear();
            foreach (BaseItem i in Items)
            {
                base.Items.Add(i.Cria(false));
            }
        }

        internal static ButtonItem Procura(IEnumerable<BaseItem> itens, Keys tecla)
        {
            foreach (BaseItem i in itens)
            {
                ButtonItem b = i as ButtonItem;
                ButtonItem achado = b == null ? null : b.Procura(tecla);
                if (achado != null)
                {
                    return achado;
                }
            }
            return null;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Application.AddMessageFilter(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            Application.RemoveMessageFilter(this);
            base.OnHandleDestroyed(e);
        }

        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;
            if ((m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) || !Enabled || !Visible)
            {
                return false;
            }
            Control alvo = Control.FromChildHandle(m.HWnd);
            Form form = FindForm();
            if (alvo == null || form == null || alvo.FindForm() != form)
            {
                return false;
            }
            Keys tecla = ((Keys)(int)(long)m.WParam & Keys.KeyCode) | Control.ModifierKeys;
            ButtonItem b = Procura(Items, tecla);
            if (b == null)
            {
                return false;
            }
            b.PerformClick();
            return true;
        }
    }

    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
        public SuperTabStripSelectedTabChangedEventArgs(BaseItem oldValue, BaseItem newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public BaseItem OldValue { get; }
        public BaseItem NewValue { get; }
    }

    public class SuperTabItem : BaseItem
    {
        public Control AttachedControl { get; set; }

        protected override ToolStripItem NovoItem(bool emMenu)
        {
            return new ToolStripButton();
        }
    }

    public class SuperTabControlPanel : Panel
    {
        public SuperTabItem TabItem { get; set; }
    }

    /// <summary>
    /// MenuBox, CloseBox, SubItems and Visible are never shown. The tab strip has no menu or close
    /// box whatever Visible holds, unlike DotNetBar's SuperTabControl.
    /// </summary>
    public class SuperTabControlBox
    {
        public ButtonItem MenuBox { get; } = new ButtonItem();
        public ButtonItem CloseBox { get; } = new ButtonItem();
        public SubItemsCollection SubItems { get; } = new SubItemsCollection(null);
        public bool Visible { get; set; }
    }

    /// <summary>Panels (SuperTabControlPanel in Controls) switched by the tab strip; the strip also shows LabelItem and ProgressBarItem.</summary>
    public class SuperTabControl : Control, ISupportInitialize
    {
        private readonly ToolStrip faixa = new ToolStrip();
        private bool iniciando;
        private int selecionado = -1;

        public SubItemsCollection Tabs { get; }
        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
        public Font SelectedTabFont { get; set; }
        public Font TabFont { get; set; }
        /// <summary>
        /// TabStyle and ReorderTabsEnabled are only stored. Tabs look like plain toolbar buttons
        /// and cannot be dragged into a new order as in DotNetBar.
        /// </summary>
        public eSuperTabStyle TabStyle { get; set; }
        public int TabHorizontalSpacing { get; set; }
        public int TabVerticalSpacing { get; set; }
        public bool ReorderTabsEnabled { get; set; }
        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;

        public SuperTabControl()
        {
            Tabs = new SubItemsCollection(Montar);
            faixa.GripStyle = ToolStripGripStyle.Hidden;
            faixa.ShowItemToolTips = true;
            faixa.Dock = DockStyle.Top;
            Controls.Add(faixa);
        }

        public eTabStripAlignment TabAlignment
        {
            get { return faixa.Dock == DockStyle.Bottom ? eTabStripAlignment.Bottom : eTabStripAlignment.Top; }
            set { faixa.Dock = value == eTabStripAlignment.Bottom ? DockStyle.Bottom : DockStyle.Top; }
        }

        public int SelectedTabIndex
        {
            get { return selecionado; }
            set
            {
                if (iniciando)
                {
                    selecionado = value;
                }
                else
                {
                    Seleciona(value, true);
                }
            }
        }

        public void BeginInit()
        {
            iniciando = true;
        }

        public void EndInit()
        {
            iniciando = false;
            Montar();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Docked last in z-order = laid out first, so the strip keeps its edge and the panel fills the rest.
            faixa.SendToBack();
        }

        /// <summary>
        /// Gives the controls of the hidden tabs their handles too. Under mono a control without a
        /// handle answers InvokeRequired false and Invoke runs on the caller's thread (.NET
        /// marshals through the nearest parent that has one), so a worker setting a label on a
        /// hidden tab through Invoke would not reach the UI thread.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            CriaHandles(this);
        }

        private static void CriaHandles(Control pai)
        {
            foreach (Control c in pai.Controls)
            {
                if (!c.IsHandleCreated)
                {
                    c.Handle.ToString();
                }
                CriaHandles(c);
            }
        }

        private void Montar()
        {
            if (iniciando)
            {
                return;
            }
            faixa.Items.Clear();
            foreach (BaseItem i in Tabs)
            {
                ToolStripItem t = i.Cria(false);
                if (i is SuperTabItem)
                {
                    BaseItem aba = i;
                    t.Padding = new Padding(TabHorizontalSpacing, TabVerticalSpacing, TabHorizontalSpacing, TabVerticalSpacing);
                    t.Click += delegate { SelectedTabIndex = Tabs.IndexOf(aba); };
                }
                faixa.Items.Add(t);
            }
            Seleciona(Math.Max(0, selecionado), false);
        }

        private void Seleciona(int indice, bool avisa)
        {
            SuperTabItem novo = indice >= 0 && indice < Tabs.Count ? Tabs[indice] as SuperTabItem : null;
            if (novo == null)
            {
                return;
            }
            BaseItem antigo = selecionado >= 0 && selecionado < Tabs.Count ? Tabs[selecionado] : null;
            selecionado = indice;
            foreach (BaseItem i in Tabs)
            {
                SuperTabItem aba = i as SuperTabItem;
                if (aba == null)
                {
                    continue;
                }
                ToolStripButton b = aba.ts as ToolStripButton;
                if (b != null)
                {
                    b.Checked = aba == novo;
                    b.Font = aba == novo && SelectedTabFont != null ? SelectedTabFont : TabFont ?? faixa.Font;
                }
                if (aba.AttachedControl != null)
                {
                    aba.AttachedControl.Visible = aba == novo;
                }
            }
            if (avisa && antigo != novo)
            {
                SelectedTabChanged?.Invoke(this, new SuperTabStripSelectedTabChangedEventArgs(antigo, novo));
            }
        }
    }
}

namespace DevComponents.AdvTree
{
    /// <summary>Only a using of this namespace exists.</summary>
    internal class AdvTree
    {
    }
}
