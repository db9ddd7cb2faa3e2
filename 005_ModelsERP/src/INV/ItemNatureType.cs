namespace Models.ERP.INV
{
    /// <summary>
    /// NatureItemCode values the inventory rules test: semi-finished and finished products (4 and
    /// 5) are the ones built from a bill of materials, and a bill's content takes semi-finished
    /// products or raw materials.
    /// </summary>
    public static class ItemNatureType
    {
        public const int RawMaterials = 1;
        public const int SemiFinishedProduct = 4;
        public const int FinishedProduct = 5;
    }
}
