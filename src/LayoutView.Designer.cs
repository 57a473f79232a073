namespace MamClient2.UserStation
{
    partial class LayoutView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                {
                    _presenter.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.roleListWorkspace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this.userListWorkspace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.sandDockManager1 = new TD.SandDock.SandDockManager();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // roleListWorkspace
            // 
            this.roleListWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.roleListWorkspace.Location = new System.Drawing.Point(0, 0);
            this.roleListWorkspace.Name = "roleListWorkspace";
            this.roleListWorkspace.Size = new System.Drawing.Size(614, 536);
            this.roleListWorkspace.TabIndex = 0;
            this.roleListWorkspace.Text = "deckWorkspace1";
            // 
            // userListWorkspace
            // 
            this.userListWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userListWorkspace.Location = new System.Drawing.Point(0, 0);
            this.userListWorkspace.Name = "userListWorkspace";
            this.userListWorkspace.Size = new System.Drawing.Size(231, 536);
            this.userListWorkspace.TabIndex = 17;
            this.userListWorkspace.Text = "deckWorkspace1";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerControl1.Panel1.Controls.Add(this.userListWorkspace);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerControl1.Panel2.Controls.Add(this.roleListWorkspace);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(851, 536);
            this.splitContainerControl1.SplitterPosition = 231;
            this.splitContainerControl1.TabIndex = 22;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // sandDockManager1
            // 
            this.sandDockManager1.AutoSaveLayout = true;
            this.sandDockManager1.DockSystemContainer = this;
            this.sandDockManager1.EnableTabbedDocuments = false;
            this.sandDockManager1.OwnerForm = null;
            this.sandDockManager1.Renderer = new TD.SandDock.Rendering.Office2007Renderer();
            // 
            // LayoutView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "LayoutView";
            this.Size = new System.Drawing.Size(851, 536);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace roleListWorkspace;
        private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace userListWorkspace;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private TD.SandDock.SandDockManager sandDockManager1;
    }
}
