// Stands in for the media asset server (namespace Mam.Server): an in-memory server that keeps the
// users and roles, hands out copies as a remote server would, and refuses what it cannot do with an
// exception whose message says why.
using System;
using System.Collections.Generic;
using System.Linq;
using Mam.Entity;

namespace Mam.Server
{
    public interface IUserManager
    {
        IEnumerable<MamUser> Users { get; }
        IEnumerable<MamRole> Roles { get; }
        MamUser AddUser(MamUser user);
        void DelUser(int userId);
        void RenameUser(int userId, string name);
        void ChangeUserPassword(int userId, string passwordHash);
        void SetUserRoleList(int userId, IList<int> roleIds);
        bool IsUserLogOn(int userId);
        MamRole AddRole(MamRole role);
        void DelRole(int roleId);
        void UpdateRole(MamRole role);
    }

    public class MamServer : IUserManager
    {
        private readonly List<MamUser> _users = new List<MamUser>();
        private readonly List<MamRole> _roles = new List<MamRole>();
        private int _nextId = 1;
        private int _logOnUserId;

        public MamServer()
        {
            MamRole admins = AddRole(new MamRole { Name = "Administrators", Rights = (UserRights)31, ManageRights = (UserManageRights)31 });
            MamRole operators = AddRole(new MamRole { Name = "Operators", Rights = UserRights.CanUpload | UserRights.CanDownload });
            SetUserRoleList(AddUser(new MamUser { UserName = "admin", Password = EncryptProvider.ComputeHash("") }).Id, new[] { admins.Id });
            SetUserRoleList(AddUser(new MamUser { UserName = "operator", Password = EncryptProvider.ComputeHash("") }).Id, new[] { operators.Id });
        }

        public MamServerRunningParams RunningParams { get; set; }

        public IUserManager UserManager
        {
            get { return this; }
        }

        /// <summary>Signs the named user on; the stand-in checks no password.</summary>
        public MamUser LogOn(string userName)
        {
            MamUser user = _users.FirstOrDefault(u => u.UserName == userName);
            if (user == null)
                throw new ArgumentException("No user named '" + userName + "'.");
            _logOnUserId = user.Id;
            return user.Copy();
        }

        public IEnumerable<MamUser> Users
        {
            get { return _users.Select(u => u.Copy()).ToList(); }
        }

        public IEnumerable<MamRole> Roles
        {
            get { return _roles.Select(r => r.Copy()).ToList(); }
        }

        public MamUser AddUser(MamUser user)
        {
            CheckName(user.UserName, _users.Select(u => u.UserName), "user");
            MamUser added = user.Copy();
            added.Id = _nextId++;
            _users.Add(added);
            return added.Copy();
        }

        public void DelUser(int userId)
        {
            _users.Remove(FindUser(userId));
        }

        public void RenameUser(int userId, string name)
        {
            MamUser user = FindUser(userId);
            CheckName(name, _users.Where(u => u != user).Select(u => u.UserName), "user");
            user.UserName = name;
        }

        public void ChangeUserPassword(int userId, string passwordHash)
        {
            FindUser(userId).Password = passwordHash;
        }

        public void SetUserRoleList(int userId, IList<int> roleIds)
        {
            MamUser user = FindUser(userId);
            foreach (int roleId in roleIds)
                FindRole(roleId);
            user.RoleIdList = new List<int>(roleIds);
        }

        public bool IsUserLogOn(int userId)
        {
            return userId == _logOnUserId;
        }

        public MamRole AddRole(MamRole role)
        {
            CheckName(role.Name, _roles.Select(r => r.Name), "role");
            MamRole added = role.Copy();
            added.Id = _nextId++;
            _roles.Add(added);
            return added.Copy();
        }

        public void DelRole(int roleId)
        {
            _roles.Remove(FindRole(roleId));
            foreach (MamUser user in _users)
                user.RoleIdList.Remove(roleId);
        }

        public void UpdateRole(MamRole role)
        {
            MamRole stored = FindRole(role.Id);
            CheckName(role.Name, _roles.Where(r => r != stored).Select(r => r.Name), "role");
            _roles[_roles.IndexOf(stored)] = role.Copy();
        }

        private MamUser FindUser(int userId)
        {
            MamUser user = _users.FirstOrDefault(u => u.Id == userId);
            if (user == null)
                throw new ArgumentException("No user has the id " + userId + ".");
            return user;
        }

        private MamRole FindRole(int roleId)
        {
            MamRole role = _roles.FirstOrDefault(r => r.Id == roleId);
            if (role == null)
                throw new ArgumentException("No role has the id " + roleId + ".");
            return role;
        }

        private static void CheckName(string name, IEnumerable<string> otherNames, string kind)
        {
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentException("The " + kind + " name cannot be empty.");
            if (otherNames.Contains(name, StringComparer.OrdinalIgnoreCase))
                throw new ArgumentException("A " + kind + " named '" + name + "' already exists.");
        }
    }
}
