// Stands in for the host program that loads the module: a window with a menu, a toolbar and the
// station workspace, the root WorkItem with the shell's services, and a plain sign-in that logs on
// as the user App.config names, with no password check.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mam;
using Mam.Entity;
using Mam.Server;
using MamClient2.Infrastructure.Interface;
using MamClient2.Infrastructure.Interface.Constants;
using MamClient2.UserStation;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.WinForms;

namespace Shell
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            WorkItem rootWorkItem = new WorkItem();
            rootWorkItem.Services.Add<IMessageBoxService>(new MessageBoxService());
            try
            {
                Application.Run(Start(rootWorkItem, ConfigurationManager.AppSettings));
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(ex.Message, "Shell", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Logs on, adds the shell's services and window to the root WorkItem and loads the module.</summary>
        public static ShellForm Start(WorkItem rootWorkItem, NameValueCollection appSettings)
        {
            ClientEntrance entrance = new ClientEntrance(appSettings);
            rootWorkItem.Services.Add<IClientEntrance>(entrance);
            rootWorkItem.Services.Add<IUserCanDoWhatService>(entrance);
            ShellForm form = rootWorkItem.Items.AddNew<ShellForm>();
            rootWorkItem.Services.Add<IShellUIExtensionService>(form);
            rootWorkItem.Items.AddNew<Module>().Load();
            return form;
        }
    }

    public class ClientEntrance : IClientEntrance, IUserCanDoWhatService
    {
        private readonly NameValueCollection _appSettings;
        private readonly MamServer _server = new MamServer();
        private readonly MamUser _user;

        public ClientEntrance(NameValueCollection appSettings)
        {
            _appSettings = appSettings;
            _user = _server.LogOn(appSettings["UserName"]);
            string runningParams = appSettings["RunningParams"];
            if (!string.IsNullOrEmpty(runningParams))
                _server.RunningParams = (MamServerRunningParams)Enum.Parse(typeof(MamServerRunningParams), runningParams);
        }

        public MamServer ServerHandle
        {
            get { return _server; }
        }

        public string GetAppSetting(string key, string defaultValue)
        {
            return _appSettings[key] ?? defaultValue;
        }

        public bool Can(UserManageRights right)
        {
            return _server.Roles.Any(r => _user.RoleIdList.Contains(r.Id) && (r.ManageRights & right) != 0);
        }
    }

    public class MessageBoxService : IMessageBoxService
    {
        public void ShowError(string text)
        {
            MessageBox.Show(text, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public bool AskYesNo(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public DialogResult AskYesNoCancel(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }
    }

    public class ShellForm : Form, IShellUIExtensionService
    {
        private readonly MenuStrip _menu = new MenuStrip();
        private readonly ToolStrip _toolBar = new ToolStrip();

        /// <summary>Published to every WorkItem by the Reload menu item.</summary>
        [EventPublication(EventTopicNames.ReloadAllUserAndRoles, PublicationScope.Global)]
        public event EventHandler ReloadAllUserAndRoles;

        public ShellForm()
        {
            Text = "Shell";
            Size = new Size(1000, 650);
            Controls.Add(new DeckWorkspace { Name = WorkspaceNames.StationWorkspace, Dock = DockStyle.Fill });
            Controls.Add(_toolBar);
            Controls.Add(_menu);
            MainMenuStrip = _menu;
            _menu.Items.Add("Reload", null, delegate { ReloadAllUserAndRoles(this, EventArgs.Empty); });
        }

        public void AddTopMenu(string caption)
        {
            _menu.Items.Add(new ToolStripMenuItem(caption));
        }

        public void AddToolBarSeparator()
        {
            _toolBar.Items.Add(new ToolStripSeparator());
        }

        public void AddSubmenuItemAndButton(string menuCaption, Command command, string text, Image image)
        {
            ToolStripMenuItem menu = _menu.Items.OfType<ToolStripMenuItem>().First(m => m.Text == menuCaption);
            ToolStripMenuItem item = new ToolStripMenuItem(text, image);
            menu.DropDownItems.Add(item);
            ToolStripButton button = new ToolStripButton(text, image) { DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            _toolBar.Items.Add(button);
            command.AddInvoker(item, "Click");
            command.AddInvoker(button, "Click");
        }
    }
}
