// Stand-in for the Sunny.UI control library (not served by any registry): only the types and members
// that src/ calls, as thin subclasses of the Windows Forms controls. Written from the callers here.
using System;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIStyle { Blue, Orange, Red }

    public class BaseConfig<T> where T : new()
    {
        private static T current;
        public static T Current => current == null ? current = new T() : current;
    }

    public class UIForm : Form
    {
        /// <summary>
        /// This stub ignores the style and showMask arguments and asks in a standard Windows Yes/No
        /// message box, unlike Sunny.UI, which shows its own styled dialog.
        /// </summary>
        public bool ShowAskDialog(string title, string msg, UIStyle style, bool showMask)
        {
            return MessageBox.Show(this, msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public void ShowWarningDialog(string msg)
        {
            MessageBox.Show(this, msg, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void Render()
        {
            Invalidate(true);
        }
    }

    public class UIEditForm : UIForm
    {
        protected UIButton btnOK = new UIButton { Text = "OK" };
        protected UIButton btnCancel = new UIButton { Text = "Cancel" };

        public bool IsOK => DialogResult == DialogResult.OK;

        public UIEditForm()
        {
            StartPosition = FormStartPosition.CenterParent;
            btnOK.Click += (s, e) => DialogResult = DialogResult.OK;
            btnCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            bar.Controls.Add(btnCancel);
            bar.Controls.Add(btnOK);
            Controls.Add(bar);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }

    public class UIButton : Button { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UILabel : Label { }
    public class UITextBox : TextBox { }
    public class UIComboBox : ComboBox { }
    public class UISplitContainer : SplitContainer { }
    public class UITabControl : TabControl { }
    public class UIContextMenuStrip : ContextMenuStrip { }
    /// <summary>
    /// In this stub it is only a plain Label that draws nothing, unlike Sunny.UI's animated
    /// progress indicator.
    /// </summary>
    public class UIProgressIndicator : Label { }

    public class UIProcessBar : ProgressBar
    {
        public new int Value
        {
            get => base.Value;
            set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value));
        }
    }

    public class UITreeNode : TreeNode
    {
        public string TipsText { get => ToolTipText; set => ToolTipText = value; }
    }

    /// <summary>A text box over a drop-down tree with check boxes.</summary>
    public class UIComboTreeView : UserControl
    {
        private readonly TextBox Box = new TextBox { Dock = DockStyle.Top };
        private readonly TreeView Tree = new TreeView { Dock = DockStyle.Fill, CheckBoxes = true, ShowNodeToolTips = true };

        public UIComboTreeView()
        {
            Controls.Add(Tree);
            Controls.Add(Box);
            Height = Box.Height;
            Box.Click += (s, e) => Height = Height > Box.Height ? Box.Height : Box.Height + 150;
        }

        public override string Text { get => Box.Text; set => Box.Text = value; }
        public TreeNodeCollection Nodes => Tree.Nodes;
    }

    public static class UIExtension
    {
        public static bool IsNullOrEmpty(this string text) => string.IsNullOrEmpty(text);

        public static void ShowContextMenuStrip(this Control control, ContextMenuStrip menu, int x, int y)
        {
            menu.Show(control, x, y);
        }
    }
}
