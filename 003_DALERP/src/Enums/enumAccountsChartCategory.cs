namespace DAL.ERP.enumAccountsChartCategory
{
    /// <summary>
    /// Accounts chart categories as stored in OpeningBalance.AccountsChartCategoryCode; the codes
    /// are those of the category lookup (suppliers 1 ... fixed assets 7).
    /// </summary>
    public enum enumAccountsChartCategory : short
    {
        Suppliers = 1,
        Customers = 2,
        Safes = 3,
        Banks = 4,
        Employees = 5,
        Expenses = 6,
        FixedAssets = 7
    }
}
