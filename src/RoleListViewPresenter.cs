/*
 * Presenter for the role list: it loads roles from the server user manager into the view, handles
 * create, delete, rename and save commands, and keeps command states in step with the selected
 * role. It talks to the user list presenter only through work-item-scoped events. It receives
 * UserSelected to show that user's active roles and answers AskSaveModifiedUser to decide whether
 * the selection may move. It publishes RequireSaveActiveRoles and RoleDeleted so the user side can
 * update its users. Saving runs on the UpdateUser command, which the ask-to-save prompt also
 * executes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Mam;
using Mam.Entity;
using Mam.Server;
using MamClient2.Infrastructure.Interface;

namespace MamClient2.UserStation
{
    public class RoleListViewPresenter : Presenter<IRoleListView>
    {
        #region Events
        [EventPublication(Constants.EventTopicNames.RequireSaveActiveRoles, PublicationScope.WorkItem)]
        public event EventHandler<MamEventArgs<IList<int>>> RequireSaveActiveRoles;

        [EventPublication(Constants.EventTopicNames.RoleDeleted, PublicationScope.WorkItem)]
        public event EventHandler<MamEventArgs<int>> RoleDeleted;
        #endregion

        private IUserManager _userMgr;
        private IClientEntrance _clientEntranceService;
        private IMessageBoxService _msgBoxSvc;

        #region ServiceDependency
        /// <summary>
        /// Only the server's user manager is kept from this injection; the same service is also
        /// stored whole through ClientEntranceService.
        /// </summary>
        [ServiceDependency]
        public IClientEntrance ClientEntrance
        {
            set
            {
                _userMgr = value.ServerHandle.UserManager;
            }
        }

        [ServiceDependency]
        public IClientEntrance ClientEntranceService
        {
            get { return _clientEntranceService; }
            set { _clientEntranceService = value; }
        }

        [ServiceDependency]
        public IMessageBoxService MsgBoxSvc
        {
            set
            {
                _msgBoxSvc = value;
            }
        }
        #endregion
        #region View events
        public override void OnViewReady()
        {
            base.OnViewReady();
            // Shows every role known to the user manager; which roles are active for a user is set
            // separately through ActiveRoles when a user is selected.
            View.Display(_userMgr.Roles);
        }

        public void OnCloseView()
        {
            CloseView();
        }

        private void FireRoleDeleted(int roleId)
        {
            if (RoleDeleted != null)
                RoleDeleted(this, new MamEventArgs<int>(roleId));
        }

        /// <summary>
        /// Delete and rename are enabled only while a role row is selected.
        /// </summary>
        public void SelectedRoleChanged()
        {
            RoleRow role = View.SelectedRole;
            WorkItem.Commands[Constants.CommandNames.DeleteRole].Status = role == null ? CommandStatus.Disabled : CommandStatus.Enabled;
            WorkItem.Commands[Constants.CommandNames.BeginRenameRole].Status = role == null ? CommandStatus.Disabled : CommandStatus.Enabled;
        }

        /// <summary>
        /// Builds a fresh role object with the given id rather than editing a cached one. It
        /// returns null on success or the exception message on failure, so the caller decides how
        /// to report it; nothing is thrown.
        /// </summary>
        public string UpdateRole(int roleId, string name, UserRights rights, UserManageRights manageRights)
        {
            MamRole role = new MamRole(roleId);
            role.Name = name;
            role.Rights = rights;
            role.ManageRights = manageRights;
            try
            {
                _userMgr.UpdateRole(role);
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        #endregion

        #region Commands
        [CommandHandler(Constants.CommandNames.BeginRenameRole)]
        public void BeginRenameRoleCmd(object sender, EventArgs args)
        {
            View.BeginRename();
        }

        [CommandHandler(Constants.CommandNames.CreateRole)]
        public void CreateRoleCmd(object sender, EventArgs args)
        {
            try
            {
                // Cancelling the dialog ends the command with no server call.
                RoleForm dlg = new RoleForm();
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

                MamRole role = new MamRole();
                role.Name = dlg.RoleName;
                // The object returned by AddRole replaces the local one before it reaches the
                // view, so the view holds the server's copy rather than the unsent one.
                role = _userMgr.AddRole(role);
                View.Add(role);
            }
            catch (Exception ex)
            {
                _msgBoxSvc.ShowError(ex.Message);
            }
        }

        [CommandHandler(Constants.CommandNames.DeleteRole)]
        public void DeleteRoleCmd(object sender, EventArgs args)
        {
            try
            {
                RoleRow role = View.SelectedRole;
                if (role == null)
                    return;
                if (_msgBoxSvc.AskYesNo(Properties.Resources.CannotRestoreThisOp_AreYouSureDeleteSeletedRole, Properties.Resources.DeleteRole))
                {
                    // Server delete comes first; if it throws, the row stays and no RoleDeleted
                    // event goes out. After it succeeds, the row is removed and subscribers drop
                    // the id from the role lists of cached users.
                    _userMgr.DelRole(role.Id);
                    View.Remove(role.Id);
                    FireRoleDeleted(role.Id);
                }
            }
            catch (Exception ex)
            {
                _msgBoxSvc.ShowError(ex.Message);
            }
        }

        [CommandHandler(Constants.CommandNames.UpdateUser)]
        public void SaveModifiedUserAndRoleCmd(object sender, EventArgs args)
        {
            // Wait cursor covers the server round trips; the finally block restores it even when a
            // save fails.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Each view row is matched to the original role with the same id. IsModified
                // returns false for other ids, so only a changed matching role is sent, and the
                // inner loop stops there. Example: rows for ids 1 and 2 where only row 2 was
                // renamed give one UpdateRole call, for role 2.
                IEnumerable<MamRole> oriRoles = _userMgr.Roles;
                foreach (RoleRow row in View.Rows)
                {
                    foreach (MamRole oriRole in oriRoles)
                    {
                        if(row.IsModified(oriRole))
                        {
                            // The fetched role object is overwritten with the row's values and
                            // then sent to the server.
                            oriRole.Name = row.RoleName;
                            oriRole.Rights = row.Rights;
                            oriRole.ManageRights = row.ManageRights;
                            _userMgr.UpdateRole(oriRole);
                            break;
                        }
                    }
                }
                // Role definitions are saved before the user's active role ids are published, then the
                // view is marked unmodified so the next user switch does not prompt again; a failed save
                // leaves it modified.
                FireRequireSaveActiveRoles(View.ActiveRoles);
                View.SetUnmodified();
            }
            catch (Exception ex)
            {
                _msgBoxSvc.ShowError(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// A null user, meaning the selection was cleared, shows no active roles; otherwise the
        /// view gets the user's RoleIdList object.
        /// </summary>
        [EventSubscription(Constants.EventTopicNames.UserSelected, ThreadOption.UserInterface)]
        public void OnUserSelected(object sender, MamEventArgs<MamUser> eventArgs)
        {
            if (eventArgs.Data == null)
                View.ActiveRoles = new List<int>();
            else
                View.ActiveRoles = eventArgs.Data.RoleIdList;
        }

        /// <summary>
        /// Published to the user list presenter, which compares the ids with the selected user's
        /// list and saves only when they differ.
        /// </summary>
        protected virtual void FireRequireSaveActiveRoles(IList<int> activedRoleIds)
        {
            if (RequireSaveActiveRoles != null)
                RequireSaveActiveRoles(this, new MamEventArgs<IList<int>>(activedRoleIds));
        }

        [EventSubscription(Constants.EventTopicNames.ReloadAllUserAndRoles, ThreadOption.UserInterface)]
        public void OnReloadAllUserAndRoles(object sender, EventArgs eventArgs)
        {
            // Re-reads roles from the user manager and redisplays them.
            View.Display(_userMgr.Roles);
        }

        /// <summary>
        /// Writes its answer into eventArgs.Data, which UserListViewPresenter reads back after
        /// raising the event; the answer decides whether the user selection may change.
        /// </summary>
        [EventSubscription(Constants.EventTopicNames.AskSaveModifiedUser, ThreadOption.UserInterface)]
        public void OnAskSaveModifiedUser(object sender, MamEventArgs<bool> eventArgs)
        {
            // 用户选择No: 用户选择不保存,因此控件未提交,为了父控件信号同值统一确认，放弃保存返回success-->Data = true
            // 默认情况， View.IsModified == false: archieved->Data = true

            eventArgs.Data = true;
            // Unmodified view: Data stays true and the selection may move without a prompt.
            if (View.IsModified)
            {
                // Cancel matches neither Yes nor No, so Data becomes false and the current user
                // stays selected.
                DialogResult retVal = _msgBoxSvc.AskYesNoCancel(Properties.Resources.RoleSettingOfUserIsModified_SaveIt, Properties.Resources.SaveRoleSetting);
                if (retVal == DialogResult.Yes)
                    WorkItem.Commands[Constants.CommandNames.UpdateUser].Execute();
                // Yes leaves the user only when the save succeeded, which leaves the view unmodified.
                eventArgs.Data = (retVal == DialogResult.Yes && !View.IsModified || retVal == DialogResult.No);
            }
        }
    }
}
