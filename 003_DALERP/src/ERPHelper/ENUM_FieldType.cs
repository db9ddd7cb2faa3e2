namespace DAL.ERP.ERPHelper
{
    /// <summary>
    /// Field values compared with plain int columns, such as Person.RowType.
    /// </summary>
    public static class ENUM_FieldType
    {
        public const int Customer = (int)DAL.ERP.Entities.Person.RowTypes.Customer;
    }
}
