using System.Windows.Forms;

namespace MamClient2.UserStation
{
    /// <summary>
    /// Asks for the name of a new role.
    /// </summary>
    public partial class RoleForm : Form
    {
        public RoleForm()
        {
            InitializeComponent();
        }

        public string RoleName
        {
            get { return this.roleNameTextBox.Text; }
        }
    }
}
