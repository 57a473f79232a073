/*
 * Shows roles in an editable grid with one RoleRow per role, a check column for active roles and
 * one column per right. The presenter pushes data in through Display, Add, Remove and the
 * ActiveRoles setter, and reads it back through ActiveRoles, Rows and SelectedRole. Renaming
 * happens in place: BeginRename opens the name editor, and ValidatingEditor sends the new name to
 * the presenter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Mam.Entity;
using MamClient2.UserStation.Properties;

namespace MamClient2.UserStation
{
    [SmartPart]
    public partial class RoleListView : XtraUserControl, IRoleListView
    {
        private RoleListViewPresenter _presenter;
        /// <summary>
        /// This flag is set only by edits in the active column. Assigning ActiveRoles or calling
        /// SetUnmodified clears it.
        /// </summary>
        private bool _isModified;

        public RoleListView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public RoleListViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Captions and menu texts are reapplied from resources at load, overriding the designer
        /// values. The VSNet catalog column is shown only when the EnableVSNetCatalog app setting
        /// equals "true", compared case-insensitively; a missing setting defaults to "false".
        /// </summary>
        protected override void OnLoad( EventArgs e )
        {
            this.addRoleToolStripMenuItem.Text = Resources.CreateRole;
            this.renameToolStripMenuItem.Text = Resources.Rename;
            this.saveToolStripMenuItem.Text = Resources.SaveRoleSetting;
            this.delRoleToolStripMenuItem.Text = Resources.DeleteRole;

            this.colIsSelected.Caption = Resources.IsActived;
            this.colRoleId.Caption = Resources.RoleId;
            this.colRoleName.Caption = Resources.RoleName ;
            this.colCanUpload.Caption = Resources.Upload  ;   
            this.colCanAuditMedia.Caption = Resources.AuditMedia ;       
            this.colCanCatalog.Caption = Resources.Catalog;
            this.colCanAuditCatalog.Caption = Resources.AuditCatalog;
            this.colCanDownload.Caption = Resources.Download ;

            this.colCanManageFolder.Caption = Resources.FolderManage;
            this.colCanManageMaterial.Caption = Resources.MatManage;
            this.colCanManageUser.Caption = Resources.UserManage;
            this.colCanManageSystem.Caption = Resources.SystemManage;

            if (String.Compare(_presenter.ClientEntranceService.GetAppSetting("EnableVSNetCatalog", "false"), "true", true) == 0)
            {
                colCanManageVSNetCatalog.Visible = true;
            }
            else
            {
                colCanManageVSNetCatalog.Visible = false;
            }
            // The context menu items invoke the same named commands that the presenter puts on the
            // toolbar. The presenter's OnViewReady runs only after this wiring is done.
            _presenter.WorkItem.Commands["CreateRole"].AddInvoker(this.addRoleToolStripMenuItem, "Click");
            _presenter.WorkItem.Commands["DeleteRole"].AddInvoker(this.delRoleToolStripMenuItem, "Click");
            _presenter.WorkItem.Commands["UpdateUser"].AddInvoker(this.saveToolStripMenuItem, "Click");
            _presenter.WorkItem.Commands["BeginRenameRole"].AddInvoker(this.renameToolStripMenuItem, "Click");
            _presenter.OnViewReady();

            base.OnLoad(e);
        }

        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            _presenter.SelectedRoleChanged();
        }

        /// <summary>
        /// Only name edits on a focused row are checked. A blank name is rejected here. Any other
        /// name is sent to the presenter at once, together with the row's current rights, and a
        /// non-empty returned string marks the value invalid and becomes the error text.
        /// </summary>
        private void gridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (gridView1.FocusedColumn == colRoleName)
            {
                RoleRow selRole = SelectedRole;
                if (selRole != null)
                {
                    string newName = e.Value as string;
                    // A null or whitespace-only name counts as empty.
                    if (String.IsNullOrWhiteSpace(newName))
                    {
                        e.ErrorText = Resources.RoleNameCannotBeEmpty;
                        e.Valid = false;
                    }
                    else
                    {
                        string error = _presenter.UpdateRole(selRole.Id, newName, selRole.Rights, selRole.ManageRights);
                        if (!string.IsNullOrEmpty(error))
                        {
                            e.ErrorText = error;
                            e.Valid = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears column focus after the name editor closes. BeginRename sets it again when a
        /// rename is next started.
        /// </summary>
        private void gridView1_HiddenEditor(object sender, EventArgs e)
        {
            if (gridView1.FocusedColumn == colRoleName)
            {
                gridView1.FocusedColumn = null;
            }
        }

        /// <summary>
        /// Edits to the rights columns do not set the modified flag.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == colIsSelected)
            {
                _isModified = true;
            }
        }

        /// <summary>
        /// Replaces every row. An empty sequence leaves the grid empty.
        /// </summary>
        public void Display(IEnumerable<MamRole> roleList)
        {
            roleRowBindingSource.Clear();
            foreach (MamRole role in roleList)
            {
                roleRowBindingSource.Add(new RoleRow(role));
            }
        }

        public IList<int> ActiveRoles
        {
            // Returns the ids of checked rows in grid order. For example, rows with ids 3, 5 and
            // 7, where 5 and 7 are checked, give [5, 7].
            get
            {
                List<int> ret = new List<int>();
                for (int i = 0; i < roleRowBindingSource.Count; i++)
                {
                    RoleRow row = roleRowBindingSource.List[i] as RoleRow;
                    if (row.IsActived) ret.Add(row.Id);
                }
                return ret;
            }
            // Checks exactly the rows whose id is in value, and resets only the rows that changed
            // so the grid redraws them. A freshly assigned set counts as unmodified.
            set
            {
                for (int i = 0; i < roleRowBindingSource.Count; i++)
                {
                    RoleRow row = roleRowBindingSource.List[i] as RoleRow;
                    bool isActive = value.Contains(row.Id);
                    if (row.IsActived != isActive)
                    {
                        row.IsActived = isActive;
                        this.roleRowBindingSource.ResetItem(i);
                    }
                }
                _isModified = false;
            }
        }

        public void Add(MamRole role)
        {
            roleRowBindingSource.Add(new RoleRow(role));
        }

        public RoleRow SelectedRole
        {
            // Null when no row is focused or when the focused row is not a RoleRow.
            get
            {
                int rowHandle = gridView1.FocusedRowHandle;
                if (rowHandle == GridControl.InvalidRowHandle) return null;
                return gridView1.GetRow(rowHandle) as RoleRow;
            }
        }

        /// <summary>
        /// Removes only the first row with a matching id. An unknown id changes nothing.
        /// </summary>
        public void Remove(int roleId)
        {
            for (int i = 0; i < roleRowBindingSource.Count; i++)
            {
                RoleRow row = roleRowBindingSource.List[i] as RoleRow;
                if (row.Id == roleId)
                {
                    roleRowBindingSource.RemoveAt(i);
                    break;
                }
            }
        }

        public IList<RoleRow> Rows
        {
            // Clears the grid's row focus before copying, so SelectedRole returns null afterwards.
            get    
            {
                gridView1.FocusedRowHandle = GridControl.InvalidRowHandle;
                List<RoleRow> ret = new List<RoleRow>();
                for (int i = 0; i < roleRowBindingSource.Count; i++)
                {
                    ret.Add(roleRowBindingSource.List[i] as RoleRow);
                }
                return ret;
            }
        }

        /// <summary>
        /// Opens the editor on the focused row's name cell. The new value is committed through
        /// gridView1_ValidatingEditor.
        /// </summary>
        public void BeginRename()
        {
            this.gridView1.FocusedColumn = colRoleName;
            this.gridView1.ShowEditor();
        }

        public bool IsModified { get { return _isModified; } }

        public void SetUnmodified()
        {
            _isModified = false;
        }
    }
}
