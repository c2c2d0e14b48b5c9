using System.Windows.Forms;
using eXPorter2Utils;

namespace eXPorter2OfficeServer
{
    class TempUtils
    {
        static TempUtilsConfigurable instance = new TempUtilsConfigurable(OfficeServerConfiguration.AppDirectory);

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
            instance.ClearMainTempFolder();
        }

        public static string GetTemporaryFolder(bool createIfNotFound)
        {
            return instance.GetTemporaryFolder(createIfNotFound);
        }

        public static string GetTemporaryFilePath(bool create, string filenameWithoutExt, string extension)
        {
            return instance.GetTemporaryFilePath(create, filenameWithoutExt, extension);
        }

        public static string GetTemporaryFilePath(string dirPath, bool create, string filenameWithoutExt, string extension)
        {
            return instance.GetTemporaryFilePath(dirPath, create, filenameWithoutExt, extension);
        }
    }
}
