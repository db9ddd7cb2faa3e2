// Stand-in for the maker's library SharedKernel (SharedKernel.BLL): files kept on the local disk.
namespace SharedKernel.BLL
{
    public class LocalStorageManagement
    {
        public void CreateFolder(string folderPath)
        {
            Directory.CreateDirectory(folderPath);
        }

        /// <summary>
        /// Writes the stream to the file, replacing one of that name.
        /// </summary>
        public void CreateFile(string folderPath, string fileName, Stream content)
        {
            Directory.CreateDirectory(folderPath);
            using var file = File.Create(Path.Combine(folderPath, fileName));
            content.CopyTo(file);
        }

        /// <summary>
        /// Deletes the file when it is there.
        /// </summary>
        public void DeleteFile(string folderPath, string fileName)
        {
            var path = Path.Combine(folderPath, fileName);
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// The file's content, or null when it is not there.
        /// </summary>
        public byte[] ReadFile(string folderPath, string fileName)
        {
            var path = Path.Combine(folderPath, fileName);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }
    }
}
