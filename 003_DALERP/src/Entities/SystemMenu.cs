/*
 * Menu entry naming a controller, an action and an HTTP method, with an image, a nullable parent
 * reference, a nullable sequence, and flags for showing it in the menu and on the privilege page.
 */
using System.ComponentModel.DataAnnotations;

namespace DAL.ERP.Entities
{
    public class SystemMenu
    {
        [Key]
        public int SystemMenuCode { get; set; }

        public string Name { get; set; }
        public string? Arabic_Name { get; set; }

        public int? ParentID { get; set; }
        public string? ControllerName { get; set; }
        public string? ActionName { get; set; }
        public string? ImageURL { get; set; }
        public string? HTTPMethod { get; set; }

        public int? Sequence { get; set; }

        public bool IsVisible { get; set; }

        public bool ShowInPrivilegePage { get; set; }
    }

}
