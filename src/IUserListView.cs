/*
 * Defines the view contracts the two presenters drive. The user list view shows users, reports the
 * selected user and supports add, remove and in-place rename. The role list view shows one row per
 * role, holds the role ids active for the selected user, and reports whether edits are unsaved
 * until told otherwise.
 */
using System.Collections.Generic;

using Mam;
using Mam.Entity;
using MamClient2.Infrastructure.Interface;

namespace MamClient2.UserStation
{
    public interface IUserListView
    {
        void Display(IEnumerable<MamUser> userList);
        MamUser SelectedUser { get;}
        void AddAndSelect(MamUser user);
        void Remove(int userId);
        IList<MamUser> Users { get; }
        void BeginRename();
    }

    public interface IRoleListView
    {
        void Display(IEnumerable<MamRole> roleList);
        void Add(MamRole role);
        void Remove(int roleId);
        IList<int> ActiveRoles { get; set; }
        IList<RoleRow> Rows { get; }
        RoleRow SelectedRole { get; }
        void BeginRename();
        bool IsModified { get; }
        void SetUnmodified();
    }
}
