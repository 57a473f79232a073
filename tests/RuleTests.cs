/*
 * Checks three station rules with xUnit: who gets no layout view, that saving active roles writes
 * only a different set of role ids, and how a role row splits, rebuilds and compares a role's
 * rights.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Mam;
using Mam.Entity;
using MamClient2.Infrastructure.Interface;
using Xunit;

namespace MamClient2.UserStation.Tests
{
    /// <summary>The rules the station's features rest on.</summary>
    public class RuleTests
    {
        [Theory]
        [InlineData("operator", "")]
        [InlineData("admin", "SimpleOperatorMode")]
        public void TheStationNeedsCanManageUserAndNoSimpleOperatorMode(string userName, string runningParams)
        {
            using (Station station = new Station(userName, runningParams))
                Assert.Null(station.Find<LayoutView>());
        }

        [Fact]
        public void SavingActiveRolesSendsOnlyADifferentSet()
        {
            using (Station station = new Station())
            {
                UserListView view = station.Find<UserListView>();
                UserListViewPresenter presenter = (UserListViewPresenter)typeof(UserListView)
                    .GetField("_presenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
                MamUser admin = view.Users[0];
                station.Server.SetUserRoleList(admin.Id, new[] { 1, 2 });
                admin.RoleIdList.Add(2);

                // The server stores a list as given, so still reading {1, 2} after {2, 1} proves
                // nothing was sent.
                presenter.OnRequireSaveActiveRoles(null, new MamEventArgs<IList<int>>(new List<int> { 2, 1 }));
                Assert.Equal(new[] { 1, 2 }, station.Server.Users.First().RoleIdList);

                presenter.OnRequireSaveActiveRoles(null, new MamEventArgs<IList<int>>(new List<int> { 2 }));
                Assert.Equal(new[] { 2 }, station.Server.Users.First().RoleIdList);
                Assert.Equal(new[] { 2 }, admin.RoleIdList);
            }
        }

        [Fact]
        public void RoleRowSplitsAndRebuildsTheRightsAndComparesOnlyItsOwnRole()
        {
            MamRole role = new MamRole(7) { Name = "Editors", Rights = UserRights.CanCatalog | UserRights.CanDownload, ManageRights = UserManageRights.CanManageVSNetCatalog };
            RoleRow row = new RoleRow(role);
            Assert.True(row.CanCatalog && row.CanDownload && !row.CanUpload && row.CanManageVSNetCatalog);
            Assert.Equal(role.Rights, row.Rights);
            Assert.Equal(role.ManageRights, row.ManageRights);
            Assert.False(row.IsModified(role));

            row.CanUpload = true;
            Assert.True(row.IsModified(role));
            // Role 8 is not the row's role, so the changed upload flag does not count.
            Assert.False(row.IsModified(new MamRole(8)));
            row.CanUpload = false;
            row.RoleName = "Writers";
            Assert.True(row.IsModified(role));
        }
    }
}
