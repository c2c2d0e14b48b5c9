/*
 * Translates between server-relative paths under "/UserData/" and the display text shown to a
 * user, which starts with "/". GenerateDisplayFolder first rewrites the user segment of a path to
 * the given username with GetRelFilePathAtAnotherUser, then strips the "/UserData" part;
 * DisplayTextToRelativeDir puts it back. The extension helpers return the file extensions for a
 * conversion or PDF type.
 */
using System;

namespace eXPorter2Utils
{
    public class FolderUtils
    {
        public static readonly string pathDisplayTextStarter = "/";

        public static string GenerateDisplayFolder(string virtualDir, string username)
        {
            return GenerateDisplayFolder(virtualDir, false, username);
        }
        /// <summary>
        /// Example with username "alice": "/UserData/bob/reports/" becomes
        /// "/UserData/alice/reports/", then "/alice/reports/", then "/alice/reports" once the
        /// trailing slash is cut. Input not under "/userdata/" (checked case-insensitively) gives
        /// null when allowEmpty is set, otherwise "/alice".
        /// </summary>
        public static string GenerateDisplayFolder(string virtualDir, bool allowEmpty, string username)
        {
            if (virtualDir != null && virtualDir.Length > 0 && virtualDir.ToLower().StartsWith("/userdata/"))
            {
                virtualDir = GetRelFilePathAtAnotherUser(virtualDir, username);
                string str = FolderUtils.pathDisplayTextStarter + virtualDir.Substring("/userdata/".Length);
                if (str.EndsWith("/")) str = str.Substring(0, str.Length - 1);
                return str;
            }
            else if (allowEmpty)
                return null;
            else
                return GenerateDefaultDisplayFolder(username);
        }
        public static string GenerateDefaultDisplayFolder(string username)
        {
            return FolderUtils.pathDisplayTextStarter + username;
        }
        /// <summary>
        /// Paths under "/UserData/shared" are returned unchanged apart from backslashes turned into
        /// slashes. Any other path under "/UserData/" has its first segment replaced by userName,
        /// and paths outside "/UserData/" throw.
        /// </summary>
        public static string GetRelFilePathAtAnotherUser(string relFilePath, string userName)
        {
            if (relFilePath == null) return null;
            relFilePath = relFilePath.Replace("\\", "/");
            if (relFilePath.StartsWith("/UserData/", StringComparison.InvariantCultureIgnoreCase))
            {
                string valAfterUserData = relFilePath.Substring("/UserData/".Length);
                if (valAfterUserData.StartsWith("shared/", StringComparison.InvariantCultureIgnoreCase)
                    || valAfterUserData.Equals("shared", StringComparison.InvariantCultureIgnoreCase))
                {
                    return relFilePath;
                }
                else
                {
                    // This is a file path in another user (even the user is the default)
                    // We shall NOT rely on the folder path of userDataFolders. We only handle subfolders
                    // directly within the user folders listed.
                    int actualUserPartFirstIndex = relFilePath.IndexOf("/", "/UserData/".Length + 1);
                    // The search starts one character past the prefix, so it finds the slash that
                    // ends the user segment: for "/UserData/bob/reports/" that is index 13,
                    // keeping "/reports/". With no further slash, as in "/UserData/bob", the rest
                    // is empty and the result is "/UserData/alice".
                    string restOfPath = (actualUserPartFirstIndex >= 0) ? relFilePath.Substring(actualUserPartFirstIndex) : string.Empty;
                    return "/UserData/" + userName + restOfPath;
                }
            }
            else
                throw new System.Exception("Wrong file path.");
        }
        public static string DisplayTextToRelativeDir(string displayText, string username)
        {
            return DisplayTextToRelativeDir(displayText, false, username);
        }
        /// <summary>
        /// Reverse of GenerateDisplayFolder: "/alice/reports" becomes "/UserData/alice/reports".
        /// Text that does not start with "/" gives null when allowEmpty is set, otherwise the
        /// user's root "/UserData/alice".
        /// </summary>
        public static string DisplayTextToRelativeDir(string displayText, bool allowEmpty, string username)
        {
            if (displayText.ToLower().StartsWith(pathDisplayTextStarter.ToLower()))
            {
                return "/UserData/" + displayText.Substring(pathDisplayTextStarter.Length);
            }
            else if (allowEmpty) return null;
            else
            {
                return string.Format("/UserData/{0}", username);
            }
        }

        public static string[] GetExtensionArray(eXPorter2Common.EConvertType convertType)
        {
            switch (convertType)
            {
                case eXPorter2Common.EConvertType.CT_Thumb:
                case eXPorter2Common.EConvertType.CT_Full:
                    return new string[] { ".png" };
                default:
                    return eXPorter2Common.Constants.htmlExtensions;
            }
        }

        /// <summary>
        /// The argument is not used; every PDF type maps to ".pdf".
        /// </summary>
        public static string[] GetExtensionArray(eXPorter2Common.EPdfType convertType)
        {
            return new string[] { ".pdf" };
        }
    }
}
