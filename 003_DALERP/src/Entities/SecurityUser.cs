/*
 * A user account row: security group, user name and password, active and admin flags, and language
 * and skin preferences. It also holds name, email and image fields, optional links to an employee,
 * a user type and a default menu, and a required integer security level.
 */
using SharedKernel.Global.Dto;
using System.ComponentModel.DataAnnotations;

namespace DAL.ERP.Entities
{
    public class SecurityUser
    {
        [Key]
        public int SecurityUserCode { get; set; }

        public int SecurityGroupCode { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public bool IsActive { get; set; }

        public bool IsAdmin { get; set; }

        public string? Lang { get; set; }

        public string? Skin { get; set; }

        public string? Name { get; set; }

        public string? Arabic_Name { get; set; }

        public bool IsEditable { get; set; }

        public string? Email { get; set; }

        public bool RecieveEmailNotifications { get; set; }

        public string? UserImage { get; set; }

        public int? EmployeeCode { get; set; }

        public int? UserTypeCode { get; set; }

        public int? DefaultMenuCode { get; set; }

        /// <summary>
        /// Nullable, so a user may have no limit recorded; its unit is not stated in this class.
        /// </summary>
        public int? MaxStorageSize { get; set; }

        public int SecurityLevel { get; set; }
        public string? SignaturePhoto { get; set; }
    }
}
