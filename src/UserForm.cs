using System.Windows.Forms;

namespace MamClient2.UserStation
{
    /// <summary>
    /// Asks for a user name and password; with the name read-only it changes a user's password.
    /// </summary>
    public partial class UserForm : Form
    {
        public UserForm()
        {
            InitializeComponent();
        }

        public string UserName
        {
            get { return this.userNameTextBox.Text; }
            set { this.userNameTextBox.Text = value; }
        }

        public string Password
        {
            get { return this.passwordTextBox.Text; }
        }

        public bool IsUserNameReadOnly
        {
            set { this.userNameTextBox.ReadOnly = value; }
        }
    }
}
