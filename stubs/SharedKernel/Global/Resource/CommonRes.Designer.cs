// Stand-in for the maker's library SharedKernel (SharedKernel.Global.Resource): accessor of CommonRes.resx.
using System.Globalization;
using System.Resources;

namespace SharedKernel.Global.Resource
{
    public class CommonRes
    {
        private static ResourceManager resourceMan;

        public static ResourceManager ResourceManager =>
            resourceMan ??= new ResourceManager("SharedKernel.Global.Resource.CommonRes", typeof(CommonRes).Assembly);

        public static CultureInfo Culture { get; set; }

        public static string Date => ResourceManager.GetString("Date", Culture);

        public static string InvalidFileExtension => ResourceManager.GetString("InvalidFileExtension", Culture);

        public static string RelatedDataExists => ResourceManager.GetString("RelatedDataExists", Culture);
    }
}
