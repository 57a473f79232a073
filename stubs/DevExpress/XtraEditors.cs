// Stands in for DevExpress XtraEditors on plain Windows Forms: the user control, the split
// container, the message box and the editor validation arguments, with only the members the views
// call.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl { }

    public class SplitContainerControl : SplitContainer
    {
        public SplitContainerControl()
        {
            base.Panel1.Controls.Add(Panel1 = new SplitGroupPanel());
            base.Panel2.Controls.Add(Panel2 = new SplitGroupPanel());
        }

        public new SplitGroupPanel Panel1 { get; private set; }
        public new SplitGroupPanel Panel2 { get; private set; }

        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { SplitterDistance = value; }
        }
    }

    public class SplitGroupPanel : Panel
    {
        public SplitGroupPanel()
        {
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Only stored; the panel draws no border from it, unlike DevExpress.
        /// </summary>
        public new Controls.BorderStyles BorderStyle { get; set; }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Shows the plain Windows message box rather than a DevExpress-styled one.
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        NoBorder
    }

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value)
        {
            Value = value;
            Valid = true;
        }

        public object Value { get; set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}
