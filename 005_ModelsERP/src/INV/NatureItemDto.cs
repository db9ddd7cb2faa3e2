/*
 * Holds the code and English and Arabic names of an item nature.
 */
namespace Models.ERP.INV
{
    public class NatureItemDto
    {
        public int? NatureItemCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
    }
    
}
