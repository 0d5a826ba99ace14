// Stand-in for the DevComponents.DotNetBar control library, which no registry here serves: plain
// Windows Forms controls with only the members that AkorDefterim calls. What the designers set and
// nothing reads is kept and does nothing.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    // Each shortcut is the key combination it stands for, so a pressed key compares with it directly.
    public enum eShortcut
    {
        F1 = Keys.F1,
        F2 = Keys.F2,
        F3 = Keys.F3,
        CtrlA = Keys.Control | Keys.A,
        CtrlC = Keys.Control | Keys.C,
        CtrlR = Keys.Control | Keys.R,
        CtrlV = Keys.Control | Keys.V,
        CtrlX = Keys.Control | Keys.X,
        CtrlY = Keys.Control | Keys.Y,
        CtrlZ = Keys.Control | Keys.Z,
        Del = Keys.Delete,
        Ins = Keys.Insert
    }

    public enum eButtonColor { BlueWithBackground, OrangeWithBackground }

    public enum eDotNetBarStyle { Office2007 }

    public enum eColorSchemePart { BarBackground, BarBackground2, BarDockedBorder, ItemText }

    public enum eGrabHandleStyle { ResizeHandle }

    public enum eLayoutType { DockContainer }

    public enum eOrientation { Horizontal }

    static class Markup
    {
        // Texts may carry <b>, <i> and <font ...> tags; they are shown without them.
        public static string Strip(string text)
        {
            return text == null ? null : Regex.Replace(text, @"</?(b|i|font)\b[^>]*>", "");
        }
    }

    public class Office2007Form : Form
    {
        public Rendering.eOffice2007ColorScheme Office2007ColorTable { get; set; }

        public string TitleText { get; set; }

        // A key pressed anywhere in the window clicks the visible ButtonX that has it as a shortcut.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            ButtonX button = FindShortcut(this, (eShortcut)keyData);
            if (button == null)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            button.PerformClick();
            return true;
        }

        static ButtonX FindShortcut(Control parent, eShortcut shortcut)
        {
            foreach (Control control in parent.Controls)
            {
                ButtonX button = control as ButtonX;
                if (button == null || !button.Visible || !button.Enabled || !button.Shortcuts.Contains(shortcut))
                {
                    button = FindShortcut(control, shortcut);
                }
                if (button != null)
                {
                    return button;
                }
            }
            return null;
        }
    }

    public class ButtonX : Button
    {
        ToolTip toolTip;

        // Mono leaves out the text of a button as low as the designers make it (20 pixels) unless
        // the text may use the button's edges, and breaks a text too wide for it onto a hidden line.
        public ButtonX()
        {
            Padding = new Padding(-4);
            AutoEllipsis = true;
        }

        public eButtonColor ColorTable { get; set; }

        public List<eShortcut> Shortcuts { get; } = new List<eShortcut>();

        public string Tooltip
        {
            get { return toolTip == null ? null : toolTip.GetToolTip(this); }
            set
            {
                if (toolTip == null)
                {
                    // Shown whether or not the window is the active one, as the library's tooltips are.
                    toolTip = new ToolTip { ShowAlways = true };
                }
                toolTip.SetToolTip(this, value);
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = Markup.Strip(value); }
        }
    }

    public class LabelX : Label
    {
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = Markup.Strip(value); }
        }
    }

    public static class MessageBoxEx
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public class DotNetBarManager : Component
    {
        public DotNetBarManager(IContainer container)
        {
            container.Add(this);
        }

        public List<eShortcut> AutoDispatchShortcuts { get; } = new List<eShortcut>();

        public DockSite BottomDockSite { get; set; }

        public DockSite LeftDockSite { get; set; }

        public DockSite RightDockSite { get; set; }

        public DockSite TopDockSite { get; set; }

        public DockSite ToolbarBottomDockSite { get; set; }

        public DockSite ToolbarLeftDockSite { get; set; }

        public DockSite ToolbarRightDockSite { get; set; }

        public DockSite ToolbarTopDockSite { get; set; }

        public string DefinitionName { get; set; }

        public bool EnableFullSizeDock { get; set; }

        public Form ParentForm { get; set; }

        public eDotNetBarStyle Style { get; set; }
    }

    // A docking edge of the form: its bars stand side by side where the designer put them, each
    // as high as the site.
    public class DockSite : Control
    {
        public DocumentDockContainer DocumentDockContainer { get; set; }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            foreach (Control bar in Controls)
            {
                bar.SetBounds(bar.Left, 0, bar.Width, ClientSize.Height);
            }
        }
    }

    public class DocumentBaseContainer
    {
    }

    public class DocumentBarContainer : DocumentBaseContainer
    {
        public DocumentBarContainer(Bar bar, int width, int height)
        {
        }
    }

    public class DocumentDockContainer
    {
        public DocumentDockContainer()
        {
        }

        public DocumentDockContainer(DocumentBaseContainer[] documents, eOrientation orientation)
        {
        }
    }

    // A docked bar: its caption above the panel that fills the rest of it.
    public class Bar : Panel, ISupportInitialize
    {
        public Bar()
        {
            Padding = new Padding(3, 23, 3, 3);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public List<BaseItem> Items { get; } = new List<BaseItem>();

        public bool AutoSyncBarCaption { get; set; }

        public bool CanDockBottom { get; set; }

        public bool CanDockRight { get; set; }

        public bool CanDockTop { get; set; }

        public bool CanUndock { get; set; }

        public bool CloseSingleTab { get; set; }

        public bool Stretch { get; set; }

        public eGrabHandleStyle GrabHandleStyle { get; set; }

        public eLayoutType LayoutType { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(3, 0, Width - 6, Padding.Top), ForeColor, TextFormatFlags.VerticalCenter);
        }
    }

    public class BaseItem
    {
    }

    public class DockContainerItem : BaseItem
    {
        public Control Control { get; set; }

        public string Name { get; set; }

        public string Text { get; set; }
    }

    public class PanelDockContainer : Panel
    {
        public PanelDockContainer()
        {
            Dock = DockStyle.Fill;
        }

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public StyleSettings Style { get; } = new StyleSettings();
    }

    // The look that the designers give a border or a panel.
    public class StyleSettings
    {
        public string Class { get; set; }

        public StringAlignment Alignment { get; set; }

        public SchemeColor BackColor1 { get; } = new SchemeColor();

        public SchemeColor BackColor2 { get; } = new SchemeColor();

        public SchemeColor BorderColor { get; } = new SchemeColor();

        public SchemeColor ForeColor { get; } = new SchemeColor();

        public int GradientAngle { get; set; }
    }

    public class SchemeColor
    {
        public eColorSchemePart ColorSchemePart { get; set; }
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    public enum eOffice2007ColorScheme { Black }
}

namespace DevComponents.DotNetBar.Controls
{
    public class ComboBoxEx : ComboBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, e.ForeColor, TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class TextBoxX : TextBox
    {
        public StyleSettings Border { get; } = new StyleSettings();
    }
}
