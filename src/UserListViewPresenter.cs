/*
 * Presenter for the user list: it loads users from the server user manager, handles create,
 * delete, rename and password commands, and publishes the selected user so the role list presenter
 * can show that user's active roles. CanLeaveSelectedUser raises AskSaveModifiedUser and returns
 * whatever answer subscribers wrote into the event argument. It listens for RequireSaveActiveRoles
 * to save the selected user's role ids. It also listens for RoleDeleted to drop a deleted role id
 * from the users it holds.
 */
using System;
using System.Collections.Generic;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Mam;
using Mam.Entity;
using Mam.Server;
using MamClient2.Infrastructure.Interface;

namespace MamClient2.UserStation
{
    public class UserListViewPresenter : Presenter<IUserListView>
    {
        #region Events
        [EventPublication(Constants.EventTopicNames.AskSaveModifiedUser, PublicationScope.WorkItem)]
        public event EventHandler<MamEventArgs<bool>> AskSaveModifiedUser;

        [EventPublication(Constants.EventTopicNames.UserSelected, PublicationScope.WorkItem)]
        public event EventHandler<MamEventArgs<MamUser>> UserSelected;

        [EventPublication(Constants.EventTopicNames.UserDeleted, PublicationScope.WorkItem)]
        public event EventHandler<MamEventArgs<int>> UserDeleted;
        #endregion

        private IUserManager _userMgr;
        private IMessageBoxService _msgBoxSvc;

        #region ServiceDependency
        /// <summary>
        /// Only the user manager is kept from the entry service.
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
            View.Display(_userMgr.Users);
        }

        public void OnCloseView()
        {
            CloseView();
        }

        /// <summary>
        /// Returns true when nothing subscribes, because the argument starts as true; otherwise the
        /// subscribers' answer decides.
        /// </summary>
        public bool CanLeaveSelectedUser()
        {
            return FireAskSaveModifiedUser();
        }

        protected virtual bool FireAskSaveModifiedUser()
        {
            // The same argument object goes to every subscriber, which may overwrite Data; it is
            // read back after the event returns.
            MamEventArgs<bool> args = new MamEventArgs<bool>(true);
            if (AskSaveModifiedUser != null)
                AskSaveModifiedUser(this, args);
            return args.Data;
        }

        private void FireUserSelected(MamUser user)
        {
            if (UserSelected != null)
                UserSelected(this, new MamEventArgs<MamUser>(user));
        }

        private void FireUserDeleted(int userId)
        {
            if (UserDeleted != null)
                UserDeleted(this, new MamEventArgs<int>(userId));
        }

        /// <summary>
        /// Publishes the new selection, including null when none, then enables delete, password
        /// change and rename only while a user is selected.
        /// </summary>
        public void SelectedUserChanged()
        {
            MamUser user = View.SelectedUser;
            FireUserSelected(user);
            WorkItem.Commands[Constants.CommandNames.DeleteUser].Status = user == null ? CommandStatus.Disabled : CommandStatus.Enabled;
            WorkItem.Commands[Constants.CommandNames.ChangePassword].Status = user == null ? CommandStatus.Disabled : CommandStatus.Enabled;
            WorkItem.Commands[Constants.CommandNames.BeginRenameUser].Status = user == null ? CommandStatus.Disabled : CommandStatus.Enabled;
        }

        /// <summary>
        /// Returns null on success and the exception message on failure, instead of throwing.
        /// </summary>
        public string RenameUser(int userId, string name)
        {
            try
            {
                _userMgr.RenameUser(userId, name);
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        #endregion

        #region Commands
        [CommandHandler(Constants.CommandNames.BeginRenameUser)]
        public void BeginRenameUserCmd(object sender, EventArgs args)
        {
            View.BeginRename();
        }

        [CommandHandler(Constants.CommandNames.CreateUser)]
        public void CreateUserCmd(object sender, EventArgs args)
        {
            try
            {
                UserForm dlg = new UserForm();
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

                MamUser user = new MamUser();
                user.UserName = dlg.UserName;
                // Only the hash from EncryptProvider.ComputeHash is assigned to the user and sent;
                // the plain password from the dialog is not.
                user.Password = EncryptProvider.ComputeHash(dlg.Password);

                // The view is given the object AddUser returns, not the local one.
                user = _userMgr.AddUser(user);
                View.AddAndSelect(user);
            }
            catch (Exception ex)
            {
                _msgBoxSvc.ShowError(ex.Message);
            }
        }

        [CommandHandler(Constants.CommandNames.DeleteUser)]
        public void DeleteUserCmd(object sender, EventArgs args)
        {
            try
            {
                MamUser user = View.SelectedUser;
                if (user == null)
                    return;
                // A logged-on user cannot be deleted; this check runs before the confirmation
                // prompt, so no question is asked in that case.
                if (_userMgr.IsUserLogOn(user.Id))
                {
                    _msgBoxSvc.ShowError(Properties.Resources.SorryCannotDeleteLogOnUser);
                    return;
                }
                if (_msgBoxSvc.AskYesNo(Properties.Resources.CannotRestoreThisOp_AreYouSureDeleteSelectedUser, Properties.Resources.DeleteUser))
                {
                    // Server delete comes first. A failure skips both the row removal and
                    // UserDeleted, and it is shown through XtraMessageBox rather than the message
                    // box service.
                    _userMgr.DelUser(user.Id);
                    View.Remove(user.Id);
                    FireUserDeleted(user.Id);
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Resources.OpException, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        [CommandHandler(Constants.CommandNames.ChangePassword)]
        public void ChangePassword(object sender, EventArgs args)
        {
            try
            {
                MamUser user = View.SelectedUser;
                if (user == null)
                    return;
                UserForm dlg = new UserForm();
                dlg.UserName = user.UserName;
                // The user dialog is reused for password change, with the name shown read-only;
                // only the new password hash is sent.
                dlg.IsUserNameReadOnly = true;
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

                _userMgr.ChangeUserPassword(user.Id, EncryptProvider.ComputeHash(dlg.Password));
            }
            catch (Exception ex)
            {
                _msgBoxSvc.ShowError(ex.Message);
            }
        }
        #endregion

        #region Event subscription
        [EventSubscription(Constants.EventTopicNames.RoleDeleted, ThreadOption.UserInterface)]
        public void OnRoleDeleted(object sender, MamEventArgs<int> eventArgs)
        {
            // Removes the deleted role id from each cached user's list so later comparisons in
            // OnRequireSaveActiveRoles see no stale id; users without that id are unaffected.
            foreach (MamUser user in View.Users)
                user.RoleIdList.Remove(eventArgs.Data);
        }

        [EventSubscription(Constants.EventTopicNames.RequireSaveActiveRoles, ThreadOption.UserInterface)]
        public void OnRequireSaveActiveRoles(object sender, MamEventArgs<IList<int>> eventArgs)
        {
            MamUser user = View.SelectedUser;
            if (user == null)
                return;
            // 如果设置发生变化，改变之，不能直接调用user.RoleList = eventargs.data，此函数未知，有可能替换对象
            if (!IsSameList(user.RoleIdList, eventArgs.Data))
            {
                // The cached list changes only after the server call returns, so a failed call
                // leaves the user's local role ids as they were.
                _userMgr.SetUserRoleList(user.Id, eventArgs.Data);
                user.RoleIdList.Clear();
                user.RoleIdList.AddRange(eventArgs.Data);
            }
        }

        /// <summary>
        /// Set comparison: ids of listA go into a dictionary, each id of listB must remove one, and
        /// nothing may remain. Example: A=[1,2], B=[2,1] gives true; A=[1,2], B=[1] gives false;
        /// A=[1], B=[1,1] gives false because the second remove fails; A=[1,1], B=[1] gives true
        /// because duplicates in A collapse.
        /// </summary>
        private bool IsSameList(IList<int> listA, IList<int> listB)
        {
            Dictionary<int, bool> oriData = new Dictionary<int, bool>();
            foreach (int i in listA)
                oriData[i] = true;
            foreach (int i in listB)
                if (!oriData.Remove(i)) // 如果记录中不存在
                    return false;

            return oriData.Count == 0;  // 如果oriData还存在数据，说明不是同一个集合
        }

        [EventSubscription(Constants.EventTopicNames.ReloadAllUserAndRoles, ThreadOption.UserInterface)]
        public void OnReloadAllUserAndRoles(object sender, EventArgs eventArgs)
        {
            // Re-reads users from the user manager and redisplays them.
            View.Display(_userMgr.Users);
        }
        #endregion
    }
}
