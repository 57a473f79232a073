using Microsoft.Practices.CompositeUI;

using MamClient2.Infrastructure.Interface.Constants;

namespace MamClient2.UserStation
{
    /// <summary>
    /// Started by Module through its ControlledWorkItem: shows the station in the shell's workspace.
    /// </summary>
    public class ModuleController
    {
        private WorkItem _workItem;

        [ServiceDependency]
        public WorkItem WorkItem
        {
            set { _workItem = value; }
        }

        public void Run()
        {
            LayoutView view = _workItem.Items.AddNew<LayoutView>();
            _workItem.Workspaces[WorkspaceNames.StationWorkspace].Show(view);
        }
    }
}
