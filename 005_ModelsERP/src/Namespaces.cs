// Namespaces of Models.ERP that the parts import (`using`) but take no type from.

namespace Models.ERP._GRID { internal static class NamespaceMarker { } }
namespace Models.ERP.CostCenter { internal static class NamespaceMarker { } }
namespace Models.ERP.INV.StoreTransaction { internal static class NamespaceMarker { } }
namespace Models.ERP.MapperProfile.DataAccess.GL { internal static class NamespaceMarker { } }
namespace Models.ERP.UserManagment { internal static class NamespaceMarker { } }
