// Stands in for the shell's contract library MamClient2.Infrastructure.Interface: the presenters'
// base classes, the services the shell hands to its modules and the shared names, with only the
// members the module and the shell call.
using System;
using System.Drawing;
using System.Windows.Forms;
using Mam;
using Mam.Server;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;

namespace MamClient2.Infrastructure.Interface
{
    public abstract class Presenter<TView> : IDisposable
    {
        public TView View { get; set; }

        [ServiceDependency]
        public WorkItem WorkItem { get; set; }

        public virtual void OnViewReady() { }

        /// <summary>Takes the view out of its WorkItem and disposes it.</summary>
        protected void CloseView()
        {
            WorkItem.Items.Remove(View);
            ((IDisposable)View).Dispose();
        }

        public virtual void Dispose()
        {
            WorkItem.Items.Remove(this);
        }
    }

    public abstract class StationPresenter<TView> : Presenter<TView>
    {
        private readonly StationLayoutManager _layoutManager = new StationLayoutManager();

        public override void OnViewReady()
        {
            AddToolBarButtons();
        }

        protected abstract void AddToolBarButtons();

        protected abstract string StationId { get; }

        protected StationLayoutManager LayoutManager
        {
            get { return _layoutManager; }
        }

        protected void ShowViewInWorkspace<TSmartPart>(string workspaceName)
        {
            WorkItem.Workspaces[workspaceName].Show(WorkItem.Items.AddNew<TSmartPart>());
        }
    }

    /// <summary>The shell's store of docked-window layouts; the stations here dock no windows, so
    /// there is no layout to load.</summary>
    public class StationLayoutManager
    {
        public void LoadLayout() { }
    }

    public interface ILayoutView
    {
        TD.SandDock.SandDockManager SandDockMgr { get; }
    }

    public interface IStationView { }

    public interface IShellUIExtensionService
    {
        void AddTopMenu(string caption);
        void AddToolBarSeparator();
        void AddSubmenuItemAndButton(string menuCaption, Command command, string text, Image image);
    }

    public interface IClientEntrance
    {
        MamServer ServerHandle { get; }
        string GetAppSetting(string key, string defaultValue);
    }

    public interface IUserCanDoWhatService
    {
        bool Can(UserManageRights right);
    }

    public interface IMessageBoxService
    {
        void ShowError(string text);
        bool AskYesNo(string text, string caption);
        DialogResult AskYesNoCancel(string text, string caption);
    }

    public class MamEventArgs<T> : EventArgs
    {
        public MamEventArgs(T data)
        {
            Data = data;
        }

        public T Data { get; set; }
    }

    public class ControlledWorkItem<TController> : WorkItem
    {
        public TController Controller { get; private set; }

        protected internal override void OnBuiltUp()
        {
            Controller = Items.AddNew<TController>();
        }
    }
}

namespace MamClient2.Infrastructure.Interface.Constants
{
    public class CommandNames
    {
        public const string CreateUser = "CreateUser";
        public const string DeleteUser = "DeleteUser";
        public const string BeginRenameUser = "BeginRenameUser";
        public const string ChangePassword = "ChangePassword";
        public const string UpdateUser = "UpdateUser";
        public const string CreateRole = "CreateRole";
        public const string DeleteRole = "DeleteRole";
        public const string BeginRenameRole = "BeginRenameRole";
    }

    public class EventTopicNames
    {
        public const string UserSelected = "topic://UserSelected";
        public const string UserDeleted = "topic://UserDeleted";
        public const string AskSaveModifiedUser = "topic://AskSaveModifiedUser";
        public const string RoleDeleted = "topic://RoleDeleted";
        public const string RequireSaveActiveRoles = "topic://RequireSaveActiveRoles";
        public const string ReloadAllUserAndRoles = "topic://ReloadAllUserAndRoles";
    }

    public class UIExtensionSiteNames { }

    public class StationTitles
    {
        public const string UserStation = "User station";
    }

    public class WorkspaceNames
    {
        public const string StationWorkspace = "StationWorkspace";
    }
}
