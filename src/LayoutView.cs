/*
 * Lays out the user station: a split container with the user-list workspace on the left and the
 * role-list workspace on the right, plus a SandDock manager exposed through SandDockMgr. The
 * injected presenter is linked back to this view, and when the view loads the presenter fills both
 * workspaces.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using MamClient2.Infrastructure.Interface;

namespace MamClient2.UserStation
{
    [SmartPart]
    public partial class LayoutView : XtraUserControl, ILayoutView, IStationView
    {
        private LayoutViewPresenter _presenter;

        [CreateNew]
        public LayoutViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public LayoutView()
        {
            InitializeComponent();
            this.sandDockManager1.Renderer = new SandDockThemeLib.EdiusStyleRenderer();
            // The presenter shows its views in workspaces by these exact names, so renaming either
            // one leaves OnViewReady without a target.
            this.userListWorkspace.Name = "UserListWorkspace";
            this.roleListWorkspace.Name = "RoleListWorkspace";
        }

        protected override void OnLoad( EventArgs e )
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
        }

        public TD.SandDock.SandDockManager SandDockMgr
        {
            get { return this.sandDockManager1; }
        }
    }
}
