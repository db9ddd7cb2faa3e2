namespace Models.ERP.Project
{
    /// <summary>
    /// How a transaction type moves stock; the values are the ones stored in
    /// TransactionType.IndicatorType (1 adds, 2 issues, 3 transfers, 4 operates).
    /// </summary>
    public enum IndicatorType
    {
        Increase = 1,
        Decrease = 2,
        Transfer = 3,
        Operation = 4
    }

    /// <summary>
    /// Which price a transaction type shows, stored in TransactionType.ShownPrice.
    /// </summary>
    public enum ShownStockRequsetPriceType
    {
        Cost = 1,
        Sale = 2,
        Purchase = 3
    }
}
