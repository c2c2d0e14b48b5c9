using System;
using System.IO;
using System.Web;
using System.Web.SessionState;
using eXPorter2Configuration;
using eXPorter2Utils;
using Xunit;

namespace eXPorter2.Tests
{
    public class FoundationTests
    {
        [Fact]
        public void StoredPasswordsDecryptToWhatWasEncrypted()
        {
            string cipher = CryptUtil.Encrypt("s3cret pass");
            Assert.NotEqual("s3cret pass", cipher);
            Assert.Equal("s3cret pass", CryptUtil.Decrypt(cipher));
        }

        [Fact]
        public void DataStoreKeepsReservedKeysApartPerSession()
        {
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer(
                "s1", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true,
                HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            try
            {
                int reserved = DataStore<string>.ReserveStore();
                Assert.Null(DataStore<string>.GetFromStore(reserved));
                int other = DataStore<string>.SetToStore("value");
                Assert.NotEqual(reserved, other);
                Assert.Equal("value", DataStore<string>.GetFromStore(other));
                DataStore<string>.ClearStore(other);
                Assert.Null(DataStore<string>.GetFromStore(other));
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        [Fact]
        public void AppConfigurationReadsWebConfigOutsideARequestAndFallsBackToDefaults()
        {
            File.WriteAllText(FolderManager.GetAppDirectory() + "web.config",
                "<configuration><appSettings><add key=\"MaxLogSizeKB\" value=\"2048\"/><add key=\"MaxLogFileCount\" value=\"abc\"/></appSettings></configuration>");
            AppConfiguration.ClearBuffer();
            Assert.Equal(2048, AppConfiguration.MaxLogSizeKB);
            Assert.Equal(AppConfiguration.DefMaxLogFileCount, AppConfiguration.MaxLogFileCount);
        }
    }
}
