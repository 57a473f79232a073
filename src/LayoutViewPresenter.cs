/*
 * Drives the user station. When the layout view is ready, it shows the role list and user list
 * views in the two named workspaces and then loads the dock layout. It also builds the station's
 * user and role menus and toolbar buttons, each bound to a WorkItem command by its string key. It
 * reports the shared user-station title as its station id.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.CompositeUI.WinForms;

using MamClient2.Infrastructure.Interface;
using Constants = MamClient2.Infrastructure.Interface.Constants;
using MamClient2.UserStation.Properties;


namespace MamClient2.UserStation
{
    public class LayoutViewPresenter : StationPresenter<ILayoutView>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
            // These names must match the Name values that the LayoutView constructor gives its
            // workspaces.
            this.ShowViewInWorkspace<RoleListView>( "RoleListWorkspace" );
            this.ShowViewInWorkspace<UserListView>( "UserListWorkspace" );
            LayoutManager.LoadLayout();
        }

        public void OnCloseView()
        {
            CloseView();
        }

        /// <summary>
        /// Each top menu is added before the submenu items that name it as their parent. Commands
        /// are looked up by string key, so these keys must match commands registered on the
        /// WorkItem and the keys RoleListView uses for its context menu.
        /// </summary>
        override protected void AddToolBarButtons()
        {
            IShellUIExtensionService uiService = WorkItem.Services.Get<IShellUIExtensionService>();

            uiService.AddTopMenu(Resources.UserManage);
            
            uiService.AddToolBarSeparator();

            uiService.AddSubmenuItemAndButton( Resources.UserManage , WorkItem.Commands["CreateUser"], Resources.CreateUser,Resources.user_add );
            uiService.AddSubmenuItemAndButton( Resources.UserManage , WorkItem.Commands["DeleteUser"], Resources.DeleteUser, Resources.user_delete);


            uiService.AddSubmenuItemAndButton( Resources.UserManage , WorkItem.Commands["BeginRenameUser"], Resources.RenameUser ,Resources.group_rename );
            uiService.AddSubmenuItemAndButton( Resources.UserManage , WorkItem.Commands["ChangePassword"], Resources.ChangeUserPwd, Resources.key );

            uiService.AddTopMenu( Resources.RoleManage );

            uiService.AddToolBarSeparator();
            
            uiService.AddSubmenuItemAndButton( Resources.RoleManage , WorkItem.Commands["CreateRole"], Resources.CreateRole , Resources.group_add );
            uiService.AddSubmenuItemAndButton( Resources.RoleManage , WorkItem.Commands["DeleteRole"], Resources.DeleteRole, Resources.group_del);


            uiService.AddSubmenuItemAndButton( Resources.RoleManage , WorkItem.Commands["BeginRenameRole"], Resources.RenameRole, Resources.group_rename);
            uiService.AddSubmenuItemAndButton( Resources.UserManage , WorkItem.Commands["UpdateUser"], Resources.SaveRoleSetting, Resources.disk);

        }

        protected override string StationId
        {
            get
            {
                // Identifies this station by the shared user-station title constant.
                return Constants.StationTitles.UserStation;
            }
        }
    }
}
