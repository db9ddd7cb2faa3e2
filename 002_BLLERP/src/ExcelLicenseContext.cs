using OfficeOpenXml;

namespace BLL.ERP;

/// <summary>
/// The licence declaration the services make before they read Excel files
/// (ExcelPackage.LicenseContext = LicenseContext.X). The EPPlus release the project uses
/// (4.5.3.3, LGPL) asks for none, so the declaration is only kept for whoever reads it.
/// </summary>
public enum LicenseContext
{
    Commercial,
    NonCommercial
}

public static class ExcelPackageLicense
{
    private static LicenseContext? _licenseContext;

    extension(ExcelPackage)
    {
        public static LicenseContext? LicenseContext
        {
            get => _licenseContext;
            set => _licenseContext = value;
        }
    }
}
