/*
 * Writes metadata into an .xlsx file, or reads one sheet's metadata from it. Both work by
 * extracting the archive into a new temporary folder and working on the extracted files. Export
 * then repacks that folder over the original path.
 */
using System;
using System.IO;
using eXPorter2Utils;

namespace eXPorter2OfficeServer.helpers {
  class ExcelMetadataIO {
    public static void ExportToXlsx(string filepath, ExcelMetadata metadata) {
      using(new FakeImpersonator()) {
        String extractdir = TempUtils.GetTemporaryFolder(createIfNotFound: true);
        ZipManager.Extract(filepath, extractdir);

        // With null metadata the archive is repacked with its contents unchanged.
        if(metadata != null) {
          metadata.WriteToDir(extractdir);
        }

        // The original is removed first because PackFolder writes the new archive at the same
        // path.
        if(File.Exists(filepath))
          File.Delete(filepath);
        ZipManagerIonic.PackFolder(extractdir, filepath);

        try {
          Directory.Delete(extractdir, true);
        } catch {
        }
      }
    }

    public static ExcelMetadataItem ImportFromXlsx(String filepath, String sheetName) {
      using(new FakeImpersonator()) {
        if(File.Exists(filepath)) {
          String extractdir = TempUtils.GetTemporaryFolder(createIfNotFound: true);
          ZipManager.Extract(filepath, extractdir);

          ExcelMetadataItem metadata = ExcelMetadata.ReadFromDir(sheetName, extractdir);
          Directory.Delete(extractdir, true);
          return metadata;
        }
      }
      // A missing file yields null instead of an exception.
      return null;
    }

  }
}
