/*
 * Static front for temporary-file helpers on a shared TempUtilsConfigurable rooted at the
 * application directory. Some calls run inside an Impersonator: clearing the main temp folder,
 * getting a temporary folder, and the directory-plus-name overload when create is true. The other
 * overloads call straight through.
 */
using eXPorter2Utils;

namespace eXPorter2Configuration
{
    public class TempUtils
    {
        private static TempUtilsConfigurable instance = new TempUtilsConfigurable(FolderManager.GetAppDirectory());

        public static string GetTemporaryFilePath(bool create)
        {
            return instance.GetTemporaryFilePath(create);
        }

        public static string GetTemporaryFilePath(string dirPath, bool create)
        {
            return instance.GetTemporaryFilePath(dirPath, create);
        }

        public static string GetMainTempFolder()
        {
            return instance.GetMainTempFolder();
        }

        public static void ClearMainTempFolder()
        {
            using (new Impersonator())
            {
                instance.ClearMainTempFolder();
            }
        }

        public static string GetTemporaryFolder(bool create)
        {
            // The return value is computed inside the using block, so any folder creation happens
            // before Dispose restores the identity.
            using (new Impersonator())
            {
                return instance.GetTemporaryFolder(create);
            }
        }

        public static string GetTemporaryFilePath(bool create, string filenameWithoutExt, string extension)
        {
            return instance.GetTemporaryFilePath(create, filenameWithoutExt, extension);
        }

        public static string GetTemporaryFilePath(string dirPath, bool create, string filenameWithoutExt, string extension)
        {
            // Impersonates only when create is true; with false, the call runs under the current
            // identity.
            if (create)
            {
                using (new Impersonator())
                {
                    return instance.GetTemporaryFilePath(dirPath, create, filenameWithoutExt, extension);
                }
            }
            else
            {
                return instance.GetTemporaryFilePath(dirPath, create, filenameWithoutExt, extension);
            }
        }
    }
}
