// Stands in for the media asset server's API (namespaces Mam, Mam.Entity, Mam.Server): the rights
// flags, the password hash and the user and role entities, with only the members the module calls.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace Mam
{
    [Flags]
    public enum UserRights
    {
        CanUpload = 1,
        CanAuditMedia = 2,
        CanCatalog = 4,
        CanAuditCatalog = 8,
        CanDownload = 16
    }

    [Flags]
    public enum UserManageRights
    {
        CanManageFolder = 1,
        CanManageMaterial = 2,
        CanManageUser = 4,
        CanManageSystem = 8,
        CanManageVSNetCatalog = 16
    }

    [Flags]
    public enum MamServerRunningParams
    {
        SimpleOperatorMode = 1
    }

    public static class EncryptProvider
    {
        public static string ComputeHash(string text)
        {
            using (SHA256 sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")));
        }
    }
}

namespace Mam.Entity
{
    public class MamUser
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public List<int> RoleIdList { get; set; } = new List<int>();

        internal MamUser Copy()
        {
            return new MamUser { Id = Id, UserName = UserName, Password = Password, RoleIdList = new List<int>(RoleIdList) };
        }
    }

    public class MamRole
    {
        public MamRole() { }

        public MamRole(int id)
        {
            Id = id;
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public UserRights Rights { get; set; }
        public UserManageRights ManageRights { get; set; }

        internal MamRole Copy()
        {
            return (MamRole)MemberwiseClone();
        }
    }
}
