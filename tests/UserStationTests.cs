/*
 * Runs each user station feature end to end through a fresh Station: a test clicks toolbar
 * buttons, edits grid cells or fills dialogs, then checks the grids, the server's users and roles,
 * and the recorded prompts. The assertions rely on the server's starting data: users admin and
 * operator, roles Administrators and Operators, admin logged on with only Administrators and
 * operator with only Operators. Role ids 1 and 2 are the two starting roles in that order.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Mam;
using Mam.Entity;
using MamClient2.UserStation.Properties;
using Xunit;

namespace MamClient2.UserStation.Tests
{
    /// <summary>One test per feature, run through the shell as a user runs it.</summary>
    public class UserStationTests
    {
        [Fact]
        public void StartShowsTheStationWithItsMenusAndLists()
        {
            using (Station station = new Station())
            {
                Assert.NotNull(station.Find<LayoutView>());
                // The user menu must hold exactly these five items in this order; the role menu is
                // checked the same way.
                Assert.Equal(new[] { Resources.CreateUser, Resources.DeleteUser, Resources.RenameUser, Resources.ChangeUserPwd, Resources.SaveRoleSetting },
                    ((ToolStripMenuItem)station.Button(Resources.UserManage)).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.Equal(new[] { Resources.CreateRole, Resources.DeleteRole, Resources.RenameRole },
                    ((ToolStripMenuItem)station.Button(Resources.RoleManage)).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.NotNull(station.Button(Resources.SaveRoleSetting).Image);
            }
        }

        [Fact]
        public void ListUsersShowsTheServersUsers()
        {
            // Compares in order, so the grid must list users in the order the server returns them.
            using (Station station = new Station())
                Assert.Equal(station.Server.Users.Select(u => u.UserName), Station.Column(station.UserGrid, "colUserName"));
        }

        [Fact]
        public void CreateUserSendsTheHashAndSelectsTheUser()
        {
            using (Station station = new Station())
            {
                // The password is typed into the dialog's password box; the server must receive
                // EncryptProvider's hash of it rather than the plain text, and the new user
                // becomes the grid's current row.
                station.Click<UserForm>(Resources.CreateUser, f => { f.UserName = "carol"; f.Controls["passwordTextBox"].Text = "pw"; });
                Assert.Equal(EncryptProvider.ComputeHash("pw"), station.Server.Users.Single(u => u.UserName == "carol").Password);
                Assert.Equal("carol", station.UserGrid.CurrentRow.Cells[0].Value);

                // A second create with the same name fails on the server, and its error text is
                // the only prompt recorded so far.
                station.Click<UserForm>(Resources.CreateUser, f => f.UserName = "carol");
                Assert.Equal("A user named 'carol' already exists.", station.Messages.Single());
            }
        }

        [Fact]
        public void DeleteUserAsksThenDeletesButNeverTheLoggedOnUser()
        {
            using (Station station = new Station())
            {
                // At start the current row is admin, the logged-on user, so the delete is refused
                // with a message and no question is asked.
                station.Button(Resources.DeleteUser).PerformClick();
                Assert.Equal(new[] { Resources.SorryCannotDeleteLogOnUser }, station.Messages);

                // Row 1 is operator; AskYesNo returns the default true, so after the warning the
                // user is removed from both the server and the grid.
                Station.Select(station.UserGrid, 1);
                station.Button(Resources.DeleteUser).PerformClick();
                Assert.Equal(Resources.CannotRestoreThisOp_AreYouSureDeleteSelectedUser, station.Messages.Last());
                Assert.Equal(new[] { "admin" }, station.Server.Users.Select(u => u.UserName));
                Assert.Equal(new[] { "admin" }, Station.Column(station.UserGrid, "colUserName"));
            }
        }

        [Fact]
        public void RenameUserKeepsTheEditorOpenOnAServerError()
        {
            using (Station station = new Station())
            {
                GridControl grid = station.UserGrid;
                Station.Select(grid, 1);
                station.Button(Resources.RenameUser).PerformClick();
                // Committing a name the server rejects makes EndEdit return false and puts the
                // server's error on the cell, so the editor stays open and the next text can be
                // committed.
                grid.EditingControl.Text = "admin";
                Assert.False(grid.EndEdit());
                Assert.Equal("A user named 'admin' already exists.", grid.CurrentCell.ErrorText);

                grid.EditingControl.Text = "olga";
                Assert.True(grid.EndEdit());
                Assert.Equal(new[] { "admin", "olga" }, station.Server.Users.Select(u => u.UserName));
            }
        }

        [Fact]
        public void ChangePasswordLocksTheNameAndSendsTheHash()
        {
            using (Station station = new Station())
            {
                Station.Select(station.UserGrid, 1);
                station.Click<UserForm>(Resources.ChangeUserPwd, f =>
                {
                    // The dialog opens filled with the selected user's name, and the name box is
                    // read-only, so only the password can change.
                    Assert.Equal("operator", f.UserName);
                    Assert.True(((TextBox)f.Controls["userNameTextBox"]).ReadOnly);
                    f.Controls["passwordTextBox"].Text = "secret";
                });
                Assert.Equal(EncryptProvider.ComputeHash("secret"), station.Server.Users.Single(u => u.UserName == "operator").Password);
            }
        }

        [Fact]
        public void SelectUserChecksItsRolesAndNoSelectionDisablesTheUserCommands()
        {
            using (Station station = new Station())
            {
                // The role grid's check column follows the current user: admin ticks only the
                // first role, operator only the second.
                Assert.Equal(new[] { "True", "False" }, Station.Column(station.RoleGrid, "colIsSelected"));
                Station.Select(station.UserGrid, 1);
                Assert.Equal(new[] { "False", "True" }, Station.Column(station.RoleGrid, "colIsSelected"));

                // With no current cell in a grid, that grid's commands are disabled.
                station.UserGrid.CurrentCell = null;
                Assert.False(station.Button(Resources.DeleteUser).Enabled);
                Assert.False(station.Button(Resources.RenameUser).Enabled);
                Assert.False(station.Button(Resources.ChangeUserPwd).Enabled);
                station.RoleGrid.CurrentCell = null;
                Assert.False(station.Button(Resources.DeleteRole).Enabled);
                Assert.False(station.Button(Resources.RenameRole).Enabled);
            }
        }

        [Theory]
        [InlineData(null, false)]
        [InlineData("TRUE", true)]
        public void ListRolesShowsRightsAsCheckBoxesAndTheCatalogColumnBySetting(string setting, bool shown)
        {
            // A null setting leaves EnableVSNetCatalog absent and the catalog column hidden;
            // "TRUE" shows it. Rights appear as check-box cells either way.
            using (Station station = new Station(enableVSNetCatalog: setting))
            {
                Assert.Equal(new[] { "True", "True" }, Station.Column(station.RoleGrid, "colCanUpload"));
                // Both roles can upload, while only Administrators can catalog.
                Assert.Equal(new[] { "True", "False" }, Station.Column(station.RoleGrid, "colCanCatalog"));
                Assert.IsType<DataGridViewCheckBoxCell>(station.RoleGrid.Rows[0].Cells["colCanUpload"]);
                Assert.Equal(shown, station.RoleGrid.Columns["colCanManageVSNetCatalog"].Visible);
            }
        }

        [Fact]
        public void CreateRoleAddsItToTheGrid()
        {
            using (Station station = new Station())
            {
                // The new role is appended after the existing rows and is also stored on the
                // server.
                station.Click<RoleForm>(Resources.CreateRole, f => f.Controls["roleNameTextBox"].Text = "Editors");
                Assert.Equal(new[] { "Administrators", "Operators", "Editors" }, Station.Column(station.RoleGrid, "colRoleName"));
                Assert.Contains(station.Server.Roles, r => r.Name == "Editors");
            }
        }

        [Fact]
        public void DeleteRoleRemovesItFromTheServerTheGridAndTheCachedUsers()
        {
            using (Station station = new Station())
            {
                // Deleting Operators must also drop it from the user list's cached users, leaving
                // operator, at index 1, with no roles.
                Station.Select(station.RoleGrid, 1);
                station.Button(Resources.DeleteRole).PerformClick();
                Assert.Equal(new[] { "Administrators" }, station.Server.Roles.Select(r => r.Name));
                Assert.Equal(new[] { "Administrators" }, Station.Column(station.RoleGrid, "colRoleName"));
                Assert.Empty(station.Find<UserListView>().Users[1].RoleIdList);
            }
        }

        [Fact]
        public void RenameRoleRefusesABlankNameAndShowsServerErrors()
        {
            using (Station station = new Station())
            {
                GridControl grid = station.RoleGrid;
                Station.Select(grid, 1);
                station.Button(Resources.RenameRole).PerformClick();
                grid.EditingControl.Text = " ";
                Assert.False(grid.EndEdit());
                Assert.Equal(Resources.RoleNameCannotBeEmpty, grid.CurrentCell.ErrorText);

                grid.EditingControl.Text = "Administrators";
                Assert.False(grid.EndEdit());
                Assert.Equal("A role named 'Administrators' already exists.", grid.CurrentCell.ErrorText);

                grid.EditingControl.Text = "Editors";
                Assert.True(grid.EndEdit());
                Assert.Equal(new[] { "Administrators", "Editors" }, station.Server.Roles.Select(r => r.Name));
            }
        }

        [Fact]
        public void SaveRoleSettingSendsModifiedRightsAndTheUsersRoles()
        {
            using (Station station = new Station())
            {
                // One save sends both the changed rights of Operators and admin's new role set.
                // Download was already granted to that role, so its rights become upload, catalog
                // and download, and admin's roles become ids 1 and 2.
                station.RoleGrid.Rows[1].Cells["colCanCatalog"].Value = true;
                station.RoleGrid.Rows[1].Cells["colIsSelected"].Value = true;
                station.Button(Resources.SaveRoleSetting).PerformClick();
                Assert.Equal(UserRights.CanUpload | UserRights.CanCatalog | UserRights.CanDownload, station.Server.Roles.Last().Rights);
                Assert.Equal(new[] { 1, 2 }, station.Server.Users.First().RoleIdList);

                // A save that the server refuses shows why, and Yes on leaving the user then stays on it.
                station.Server.UpdateRole(new MamRole(2) { Name = "Ops" });
                // Renaming role 2 on the server and adding a new Operators role means the grid's
                // next save of role 2 under its old name collides with that new role.
                station.Server.AddRole(new MamRole { Name = "Operators" });
                // Unticking makes admin's roles modified again, so moving to row 1 asks to save;
                // the default Yes tries the save, the server refuses, its error is shown, and the
                // selection stays on admin.
                station.RoleGrid.Rows[1].Cells["colIsSelected"].Value = false;
                Station.Select(station.UserGrid, 1);
                Assert.Equal(new[] { Resources.RoleSettingOfUserIsModified_SaveIt, "A role named 'Operators' already exists." }, station.Messages);
                Assert.Equal(0, station.UserGrid.CurrentCell.RowIndex);
                Assert.Equal(new[] { 1, 2 }, station.Server.Users.First().RoleIdList);
                // The wait cursor must be restored even though the save failed.
                Assert.Equal(Cursors.Default, Cursor.Current);
            }
        }

        [Theory]
        [InlineData(DialogResult.Yes, 1, new[] { 1, 2 })]
        [InlineData(DialogResult.No, 1, new[] { 1 })]
        [InlineData(DialogResult.Cancel, 0, new[] { 1 })]
        public void LeavingAModifiedUserAsksToSave(DialogResult answer, int rowAfter, int[] savedRoles)
        {
            using (Station station = new Station())
            {
                // Yes saves admin's new role and moves to row 1; No drops the change and moves;
                // Cancel stays on admin without saving.
                station.YesNoCancelAnswer = answer;
                station.RoleGrid.Rows[1].Cells["colIsSelected"].Value = true;
                Station.Select(station.UserGrid, 1);
                Assert.Equal(new[] { Resources.RoleSettingOfUserIsModified_SaveIt }, station.Messages);
                Assert.Equal(rowAfter, station.UserGrid.CurrentCell.RowIndex);
                Assert.Equal(savedRoles, station.Server.Users.First().RoleIdList);
            }
        }

        [Fact]
        public void ReloadReadsBothListsAgain()
        {
            using (Station station = new Station())
            {
                // These changes go straight to the server, so the grids show them only after
                // Reload; the new role is unticked because admin does not hold it.
                station.Server.AddUser(new MamUser { UserName = "dave" });
                station.Server.AddRole(new MamRole { Name = "Guests" });
                // This button is found by its literal text rather than by a resource string.
                station.Button("Reload").PerformClick();
                Assert.Equal(new[] { "admin", "operator", "dave" }, Station.Column(station.UserGrid, "colUserName"));
                Assert.Equal(new[] { "True", "False", "False" }, Station.Column(station.RoleGrid, "colIsSelected"));
            }
        }
    }
}
