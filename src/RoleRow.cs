/*
 * Editable row model for one role. The constructor splits a role's Rights and ManageRights flag
 * values into one boolean per listed flag; the view edits those booleans, and the Rights and
 * ManageRights getters rebuild flag values from them. IsModified compares a row with a role from
 * the server, so the save path can tell which roles to send. IsActived is not taken from the role
 * and stays false until something sets it.
 */
using Mam;
using Mam.Entity;

namespace MamClient2.UserStation
{
    public class RoleRow
    {
        /// <summary>
        /// Id is fixed at construction and has no setter, so a row always refers to the role it was
        /// built from.
        /// </summary>
        private int _id;
        private string _roleName;
        private bool _isActived;

        private bool _canUpload;
        private bool _canAuditMedia;
        private bool _canCatalog;
        private bool _canAuditCatalog;
        private bool _canDownload;

        private bool _canManageFolder;
        private bool _canManageMaterial;
        private bool _canManageUser;
        private bool _canManageSystem;
        private bool _canManageVSNetCatalog;

        public RoleRow(MamRole role)
        {
            _id = role.Id;
            _roleName = role.Name;
            // Each flag is tested by masking. Bits outside the listed flags are not captured, so a
            // round trip through the getters drops them. Example: Rights = CanUpload|CanDownload
            // sets only _canUpload and _canDownload.
            _canUpload = 0 != (role.Rights & UserRights.CanUpload);
            _canAuditMedia = 0 != (role.Rights & UserRights.CanAuditMedia);
            _canCatalog = 0 != (role.Rights & UserRights.CanCatalog);
            _canAuditCatalog = 0 != (role.Rights & UserRights.CanAuditCatalog);
            _canDownload = 0 != (role.Rights & UserRights.CanDownload);
            _canManageFolder = 0 != (role.ManageRights & UserManageRights.CanManageFolder);
            _canManageMaterial = 0 != (role.ManageRights & UserManageRights.CanManageMaterial);
            _canManageUser = 0 != (role.ManageRights & UserManageRights.CanManageUser);
            _canManageSystem = 0 != (role.ManageRights & UserManageRights.CanManageSystem);
            _canManageVSNetCatalog = 0 != (role.ManageRights & UserManageRights.CanManageVSNetCatalog);
        }

        public bool IsModified(MamRole oriRole)
        {
            // A different id means the row is not a version of this role, so it reports
            // unmodified; the save loop relies on this to match rows by id.
            if (_id != oriRole.Id)
                return false;
            // Compares rebuilt flag values, so a role whose stored flags hold bits not mapped to
            // any boolean reports modified even when nothing was edited.
            return _roleName != oriRole.Name || this.Rights != oriRole.Rights || this.ManageRights != oriRole.ManageRights;
        }

        public UserRights Rights
        {
            get
            {
                // Starts from no rights and ORs in each set flag. Example: _canUpload and
                // _canCatalog true gives CanUpload|CanCatalog.
                UserRights retVal = (UserRights)0;
                if (_canUpload)
                    retVal |= UserRights.CanUpload;

                if (_canAuditMedia)
                    retVal |= UserRights.CanAuditMedia;

                if (_canCatalog)
                    retVal |= UserRights.CanCatalog;

                if (_canAuditCatalog)
                    retVal |= UserRights.CanAuditCatalog;

                if (_canDownload)
                    retVal |= UserRights.CanDownload;

                return retVal;
            }
        }
        public UserManageRights ManageRights
        {
            get
            {
                // Same rebuilding as Rights, for the management flags; all booleans false gives
                // the zero value.
                UserManageRights retVal = (UserManageRights)0;
                if (_canManageFolder)
                    retVal |= UserManageRights.CanManageFolder;

                if (_canManageMaterial)
                    retVal |= UserManageRights.CanManageMaterial;

                if (_canManageUser)
                    retVal |= UserManageRights.CanManageUser;

                if (_canManageSystem)
                    retVal |= UserManageRights.CanManageSystem;

                if (_canManageVSNetCatalog)
                    retVal |= UserManageRights.CanManageVSNetCatalog;

                return retVal;
            }
        }

        public int Id
        {
            get { return _id; }
        }

        /// <summary>
        /// The setter changes only this row; the server sees the new name when the save command
        /// sends the modified rows.
        /// </summary>
        public string RoleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }

        /// <summary>
        /// Not read by the constructor or by IsModified, so changing it never makes the row count
        /// as modified.
        /// </summary>
        public bool IsActived
        {
            get { return _isActived; }
            set { _isActived = value; }
        }

        public bool CanUpload
        {
            get { return _canUpload; }
            set { _canUpload = value; }
        }
        public bool CanAuditMedia
        {
            get { return _canAuditMedia; }
            set { _canAuditMedia = value; }
        }

        public bool CanCatalog
        {
            get { return _canCatalog; }
            set { _canCatalog = value; }
        }
        public bool CanAuditCatalog
        {
            get { return _canAuditCatalog; }
            set { _canAuditCatalog = value; }
        }
        public bool CanDownload
        {
            get { return _canDownload; }
            set { _canDownload = value; }
        }
        public bool CanManageFolder
        {
            get { return _canManageFolder; }
            set { _canManageFolder = value; }
        }
        public bool CanManageMaterial
        {
            get { return _canManageMaterial; }
            set { _canManageMaterial = value; }
        }
        public bool CanManageUser
        {
            get { return _canManageUser; }
            set { _canManageUser = value; }
        }
        public bool CanManageSystem
        {
            get { return _canManageSystem; }
            set { _canManageSystem = value; }
        }
        public bool CanManageVSNetCatalog
        {
            get { return _canManageVSNetCatalog; }
            set { _canManageVSNetCatalog = value; }
        }
    }
}
