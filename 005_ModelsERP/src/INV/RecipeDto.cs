/*
 * Holds the code and English and Arabic names of a recipe.
 */
namespace Models.ERP.INV
{
    public class RecipeDto
    {
        public int? RecipeCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }

    }
}
