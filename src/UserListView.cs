/*
 * Shows MamUser objects in a one-column grid and leaves the decisions to UserListViewPresenter.
 * The WorkItem injects the presenter, which gets this view back. OnLoad ties the context-menu
 * items to WorkItem commands before telling the presenter the view is ready. Grid events reach the
 * presenter: leaving a row needs its consent, a focus change is reported, and an edited name goes
 * to RenameUser during validation. The presenter changes the list through Display, AddAndSelect,
 * Remove and BeginRename.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Mam.Entity;
using MamClient2.UserStation.Properties;

namespace MamClient2.UserStation
{
    [SmartPart]
    public partial class UserListView : XtraUserControl, IUserListView
    {
        private UserListViewPresenter _presenter;

        public UserListView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public UserListViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // OnLoad and every grid handler use _presenter, so they depend on this injection
                // having happened first.
                _presenter.View = this;
            }
        }

        protected override void OnLoad( EventArgs e )
        {
            // Each menu item's Click invokes the WorkItem command of that name, so these names
            // must match the ones the handlers are registered under.
            _presenter.WorkItem.Commands["CreateUser"].AddInvoker(this.addUserToolStripMenuItem, "Click");
            _presenter.WorkItem.Commands["BeginRenameUser"].AddInvoker(this.renameToolStripMenuItem, "Click");
            _presenter.WorkItem.Commands["ChangePassword"].AddInvoker(this.changePasswordToolStripMenuItem, "Click");
            _presenter.WorkItem.Commands["DeleteUser"].AddInvoker(this.delUserToolStripMenuItem, "Click");
            _presenter.OnViewReady();

            base.OnLoad(e);
        }

        private void gridView1_BeforeLeaveRow(object sender, RowAllowEventArgs e)
        {
            e.Allow = _presenter.CanLeaveSelectedUser();
        }

        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            _presenter.SelectedUserChanged();
        }

        private void gridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            MamUser selUser = SelectedUser;
            if (selUser != null)
            {
                // A returned error keeps the editor open with that text.
                string error = _presenter.RenameUser(selUser.Id, e.Value as string);
                // Null or empty means the rename was accepted, and the edit stands.
                if (!string.IsNullOrEmpty(error))
                {
                    e.ErrorText = error;
                    e.Valid = false;
                }
            }
        }

        private void gridView1_HiddenEditor(object sender, EventArgs e)
        {
            gridView1.FocusedColumn = null;
        }

        public void Display(IEnumerable<MamUser> userList)
        {
            // Replaces the whole list; an empty sequence leaves the grid empty and SelectedUser
            // null.
            userBindingSource.Clear();
            foreach (MamUser user in userList)
            {
                userBindingSource.Add(user);
            }
        }

        public MamUser SelectedUser
        {
            get
            {
                int rowHandle = gridView1.FocusedRowHandle;
                if (rowHandle == GridControl.InvalidRowHandle) return null;
                return gridView1.GetRow(rowHandle) as MamUser;
            }
        }

        public void AddAndSelect(MamUser user)
        {
            // BindingSource.Add returns the new item's index, which serves as its row handle, so
            // the new user becomes focused; leaving the old row first asks CanLeaveSelectedUser.
            gridView1.FocusedRowHandle = userBindingSource.Add(user);
        }

        public void Remove(int userId)
        {
            for (int i = 0; i < userBindingSource.Count; i++)
            {
                // Only the first user with this id is removed; an unknown id leaves the list as it
                // is.
                if (((MamUser)userBindingSource.List[i]).Id == userId)
                {
                    userBindingSource.RemoveAt(i);
                    break;
                }
            }
        }

        public IList<MamUser> Users
        {
            get
            {
                List<MamUser> ret = new List<MamUser>();
                foreach (MamUser user in userBindingSource.List)
                    ret.Add(user);
                return ret;
            }
        }

        public void BeginRename()
        {
            // The column is focused first because ShowEditor opens the editor of the focused cell;
            // with no focused row nothing opens.
            this.gridView1.FocusedColumn = colUserName;
            this.gridView1.ShowEditor();
        }
    }
}
