namespace MamClient2.UserStation
{
    partial class RoleListView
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
            this.components = new System.ComponentModel.Container();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.roleMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addRoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.delRoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.roleRowBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIsSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRoleId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRoleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCanUpload = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCanAuditMedia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCanCatalog = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCanAuditCatalog = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCanDownload = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCanManageFolder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCanManageMaterial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCanManageUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCanManageSystem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCanManageVSNetCatalog = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.roleMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.roleRowBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.ContextMenuStrip = this.roleMenu;
            this.gridControl1.DataSource = this.roleRowBindingSource;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(789, 438);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // roleMenu
            // 
            this.roleMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addRoleToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.toolStripSeparator1,
            this.delRoleToolStripMenuItem});
            this.roleMenu.Name = "roleMenu";
            this.roleMenu.Size = new System.Drawing.Size(149, 98);
            // 
            // addRoleToolStripMenuItem
            // 
            this.addRoleToolStripMenuItem.Name = "addRoleToolStripMenuItem";
            this.addRoleToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.addRoleToolStripMenuItem.Text = global::MamClient2.UserStation.Properties.Resources.CreateRole;
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.renameToolStripMenuItem.Text = global::MamClient2.UserStation.Properties.Resources.Rename;
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.saveToolStripMenuItem.Text = global::MamClient2.UserStation.Properties.Resources.SaveRoleSetting;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // delRoleToolStripMenuItem
            // 
            this.delRoleToolStripMenuItem.Name = "delRoleToolStripMenuItem";
            this.delRoleToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.delRoleToolStripMenuItem.Text = global::MamClient2.UserStation.Properties.Resources.DeleteRole;
            // 
            // roleRowBindingSource
            // 
            this.roleRowBindingSource.DataSource = typeof(RoleRow);
            // 
            // gridView1
            // 
            this.gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIsSelected,
            this.colRoleId,
            this.colRoleName,
            this.colCanUpload,
            this.colCanAuditMedia,
            this.colCanCatalog,
            this.colCanAuditCatalog,
            this.colCanDownload,
            this.colCanManageFolder,
            this.colCanManageMaterial,
            this.colCanManageUser,
            this.colCanManageSystem,
            this.colCanManageVSNetCatalog});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.HiddenEditor += new System.EventHandler(this.gridView1_HiddenEditor);
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.gridView1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridView1_ValidatingEditor);
            // 
            // colIsSelected
            // 
            this.colIsSelected.Caption = global::MamClient2.UserStation.Properties.Resources.IsActived;
            this.colIsSelected.FieldName = "IsActived";
            this.colIsSelected.Name = "colIsSelected";
            this.colIsSelected.Visible = true;
            this.colIsSelected.VisibleIndex = 0;
            this.colIsSelected.Width = 35;
            // 
            // colRoleId
            // 
            this.colRoleId.Caption = global::MamClient2.UserStation.Properties.Resources.RoleId;
            this.colRoleId.FieldName = "Id";
            this.colRoleId.Name = "colRoleId";
            this.colRoleId.OptionsColumn.AllowEdit = false;
            this.colRoleId.OptionsColumn.AllowFocus = false;
            this.colRoleId.OptionsColumn.ReadOnly = true;
            this.colRoleId.Visible = true;
            this.colRoleId.VisibleIndex = 1;
            this.colRoleId.Width = 40;
            // 
            // colRoleName
            // 
            this.colRoleName.Caption = global::MamClient2.UserStation.Properties.Resources.RoleName;
            this.colRoleName.FieldName = "RoleName";
            this.colRoleName.Name = "colRoleName";
            this.colRoleName.OptionsColumn.AllowFocus = false;
            this.colRoleName.Visible = true;
            this.colRoleName.VisibleIndex = 2;
            this.colRoleName.Width = 104;
            // 
            // colCanUpload
            // 
            this.colCanUpload.Caption = global::MamClient2.UserStation.Properties.Resources.Upload;
            this.colCanUpload.FieldName = "CanUpload";
            this.colCanUpload.Name = "colCanUpload";
            this.colCanUpload.Visible = true;
            this.colCanUpload.VisibleIndex = 3;
            this.colCanUpload.Width = 65;
            // 
            // colCanAuditMedia
            // 
            this.colCanAuditMedia.Caption = global::MamClient2.UserStation.Properties.Resources.AuditMedia;
            this.colCanAuditMedia.FieldName = "CanAuditMedia";
            this.colCanAuditMedia.Name = "colCanAuditMedia";
            this.colCanAuditMedia.Visible = true;
            this.colCanAuditMedia.VisibleIndex = 4;
            this.colCanAuditMedia.Width = 65;
            // 
            // colCanCatalog
            // 
            this.colCanCatalog.Caption = global::MamClient2.UserStation.Properties.Resources.Catalog;
            this.colCanCatalog.FieldName = "CanCatalog";
            this.colCanCatalog.Name = "colCanCatalog";
            this.colCanCatalog.Visible = true;
            this.colCanCatalog.VisibleIndex = 5;
            this.colCanCatalog.Width = 65;
            // 
            // colCanAuditCatalog
            // 
            this.colCanAuditCatalog.Caption = global::MamClient2.UserStation.Properties.Resources.AuditCatalog;
            this.colCanAuditCatalog.FieldName = "CanAuditCatalog";
            this.colCanAuditCatalog.Name = "colCanAuditCatalog";
            this.colCanAuditCatalog.Visible = true;
            this.colCanAuditCatalog.VisibleIndex = 6;
            this.colCanAuditCatalog.Width = 65;
            // 
            // colCanDownload
            // 
            this.colCanDownload.Caption = global::MamClient2.UserStation.Properties.Resources.Download;
            this.colCanDownload.FieldName = "CanDownload";
            this.colCanDownload.Name = "colCanDownload";
            this.colCanDownload.Visible = true;
            this.colCanDownload.VisibleIndex = 7;
            this.colCanDownload.Width = 65;
            // 
            // colCanManageFolder
            // 
            this.colCanManageFolder.Caption = global::MamClient2.UserStation.Properties.Resources.FolderManage;
            this.colCanManageFolder.FieldName = "CanManageFolder";
            this.colCanManageFolder.Name = "colCanManageFolder";
            this.colCanManageFolder.Visible = true;
            this.colCanManageFolder.VisibleIndex = 8;
            this.colCanManageFolder.Width = 65;
            // 
            // colCanManageMaterial
            // 
            this.colCanManageMaterial.Caption = global::MamClient2.UserStation.Properties.Resources.MatManage;
            this.colCanManageMaterial.FieldName = "CanManageMaterial";
            this.colCanManageMaterial.Name = "colCanManageMaterial";
            this.colCanManageMaterial.Visible = true;
            this.colCanManageMaterial.VisibleIndex = 9;
            this.colCanManageMaterial.Width = 65;
            // 
            // colCanManageUser
            // 
            this.colCanManageUser.Caption = global::MamClient2.UserStation.Properties.Resources.UserManage;
            this.colCanManageUser.FieldName = "CanManageUser";
            this.colCanManageUser.Name = "colCanManageUser";
            this.colCanManageUser.Visible = true;
            this.colCanManageUser.VisibleIndex = 10;
            this.colCanManageUser.Width = 65;
            // 
            // colCanManageSystem
            // 
            this.colCanManageSystem.Caption = global::MamClient2.UserStation.Properties.Resources.SystemManage;
            this.colCanManageSystem.FieldName = "CanManageSystem";
            this.colCanManageSystem.Name = "colCanManageSystem";
            this.colCanManageSystem.Visible = true;
            this.colCanManageSystem.VisibleIndex = 11;
            this.colCanManageSystem.Width = 73;
            // 
            // colCanManageVSNetCatalog
            // 
            this.colCanManageVSNetCatalog.Caption = "VSNet编目管理";
            this.colCanManageVSNetCatalog.FieldName = "CanManageVSNetCatalog";
            this.colCanManageVSNetCatalog.Name = "colCanManageVSNetCatalog";
            this.colCanManageVSNetCatalog.Visible = true;
            this.colCanManageVSNetCatalog.VisibleIndex = 12;
            // 
            // RoleListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "RoleListView";
            this.Size = new System.Drawing.Size(789, 438);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.roleMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.roleRowBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.BindingSource roleRowBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colIsSelected;
        private DevExpress.XtraGrid.Columns.GridColumn colRoleId;
        private DevExpress.XtraGrid.Columns.GridColumn colRoleName;
        private DevExpress.XtraGrid.Columns.GridColumn colCanUpload;
        private DevExpress.XtraGrid.Columns.GridColumn colCanAuditMedia;
        private DevExpress.XtraGrid.Columns.GridColumn colCanCatalog;
        private DevExpress.XtraGrid.Columns.GridColumn colCanAuditCatalog;
        private DevExpress.XtraGrid.Columns.GridColumn colCanDownload;
        private DevExpress.XtraGrid.Columns.GridColumn colCanManageFolder;
        private DevExpress.XtraGrid.Columns.GridColumn colCanManageMaterial;
        private DevExpress.XtraGrid.Columns.GridColumn colCanManageUser;
        private DevExpress.XtraGrid.Columns.GridColumn colCanManageSystem;
        private System.Windows.Forms.ContextMenuStrip roleMenu;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addRoleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem delRoleToolStripMenuItem;
        private DevExpress.XtraGrid.Columns.GridColumn colCanManageVSNetCatalog;
    }
}
