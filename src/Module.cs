/*
 * Module entry point that starts user management only when the server is not in simple operator
 * mode and the logged-on user may manage users; otherwise Load returns after the base call and
 * adds nothing. Both checks read services from the root work item before a child work item is
 * created and its controller is run.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;
using Mam;
using MamClient2.Infrastructure.Interface;

namespace MamClient2.UserStation
{
    public class Module : ModuleInit
    {
        private WorkItem _rootWorkItem;

        [InjectionConstructor]
        public Module([ServiceDependency] WorkItem rootWorkItem)
        {
            _rootWorkItem = rootWorkItem;
        }

        public override void Load()
        {
            base.Load();

            MamServerRunningParams runningParams = _rootWorkItem.Services.Get<IClientEntrance>().ServerHandle.RunningParams;
            // Bit test on the flags value: any set SimpleOperatorMode bit skips the module.
            if ((runningParams & MamServerRunningParams.SimpleOperatorMode) != 0)
                return;

            if (!_rootWorkItem.Services.Get<IUserCanDoWhatService>().Can(UserManageRights.CanManageUser))
                return;

            ControlledWorkItem<ModuleController> workItem = _rootWorkItem.WorkItems.AddNew<ControlledWorkItem<ModuleController>>();
            workItem.Controller.Run();
        }
    }
}
