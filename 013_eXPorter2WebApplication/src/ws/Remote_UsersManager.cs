/*
 * Supports remote login for a web service using short-lived pass phrases and in-memory sessions.
 * CreatePassPhrase issues a 15-digit phrase for a known user; ValidatePassword decrypts the
 * client's password with that phrase and compares it to the stored one, while ValidateUserAD only
 * requires a live phrase, and both return null on success or an error message.
 * RemoteSessionManager maps usernames to random session ids. PassPhraseStore and
 * RemoteSessionManager are static dictionaries shared by all requests, each under its own lock, so
 * their contents last only as long as the process.
 */
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2DataSources;
using eXPorter2Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace eXPorter2WebApplication.ws {

    #region Data contracts

    /// <summary>
    /// Serialized request contract holding only a username.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class RequestPassPhrase {
        [System.Runtime.Serialization.DataMember]
        public string username;
    }

    #endregion

    public class RemoteUsersManager {
        /// <summary>
        /// Returns a new phrase, replacing any earlier one for that user, or null when the user is
        /// unknown; the phrase is stored under the repository's user.UserName.
        /// </summary>
        public static string CreatePassPhrase( string username ) {
            RepoBasic repo_basic = new RepoBasic();
            User user = repo_basic.GetUser( username );
            if ( user != null ) {
                string passPhrase = PassPhraseStore.Create( user.UserName );
                return passPhrase;
            }
            return null;
        }

        // passPhrase parameter is an output parameter
        public static string ValidatePassword( string username, string encPassword, out string passPhrase ) {
            // An unknown user and a missing or expired phrase give the same message; on a password
            // mismatch passPhrase is still returned alongside the error.
            passPhrase = null;
            RepoBasic repo_basic = new RepoBasic();
            User user = repo_basic.GetUser( username );
            if ( user != null ) {
                passPhrase = PassPhraseStore.Get( username );
                if ( passPhrase != null ) {
                    string password = CryptUtil.DecryptWS( encPassword, passPhrase );
                    string realPassword = CryptUtil.Decrypt( user.Password );
                    if ( password != realPassword )
                        return "Invalid password.";
                    else
                        return null;
                }
            }
            return "PassPhrase does not exist.";
        }

        // passPhrase parameter is an output parameter
        public static string ValidateUserAD( string usernameAD, out string passPhrase ) {
            // Only checks that the user exists and holds an unexpired phrase; no password is
            // involved.
            passPhrase = null;
            RepoBasic repo_basic = new RepoBasic();
            User user = repo_basic.GetUser( usernameAD );
            if ( user != null ) {

                passPhrase = PassPhraseStore.Get( usernameAD );
                if ( passPhrase != null ) {
                    return null;
                }

            }
            return "PassPhrase does not exist.";
        }
    }

    internal class PassPhraseStore {
        /// <summary>
        /// Keyed by username and guarded by locking the dictionary itself; expired entries are
        /// never removed, only ignored by Get until Create overwrites them.
        /// </summary>
        private static Dictionary<string, PassPhraseInfo> passPhraseDict = new Dictionary<string, PassPhraseInfo>();

        public static string Get( string username ) {
            lock ( passPhraseDict ) {
                if ( passPhraseDict.ContainsKey( username ) ) {
                    PassPhraseInfo info = passPhraseDict[username];
                    if ( !info.IsExpired() ) {
                        return info.value;
                    }

                }
                return null;
            }
        }

        public static string Create( string username ) {
            PassPhraseInfo info = new PassPhraseInfo();

            lock ( passPhraseDict ) {
                passPhraseDict[username] = info;
            }
            return info.value;
        }

    }

    internal class PassPhraseInfo {
        /// <summary>
        /// Phrases have 15 digits and live one minute, TimeSpan(0, 1, 0) being hours, minutes,
        /// seconds.
        /// </summary>
        private static readonly int passPhraseLength = 15;
        private static readonly TimeSpan passPhraseExpiryPeriod = new TimeSpan( 0, 1, 0 );

        public string value { get; private set; }
        public DateTime issueDate { get; private set; }

        public PassPhraseInfo() {
            this.value = GenPassPhrase();
            this.issueDate = DateTime.Now;
        }

        public bool IsExpired() {
            // Strictly greater, so a phrase is still valid at exactly one minute old; DateTime.Now
            // is local time.
            return ( DateTime.Now - issueDate > passPhraseExpiryPeriod );
        }

        private string GenPassPhrase() {
            // Next(0, 9) yields 0 to 8 because the upper bound is exclusive, so each digit is one
            // of nine values.
            string passPhrase = "";
            for ( int i = 0; i < passPhraseLength; i++ )
                passPhrase += SecureRandom.Next( 0, 9 );
            return passPhrase;
        }
    }

    internal static class SecureRandom {
        private static readonly System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create();

        /// <summary>
        /// Masking the sign bit maps four random bytes onto 0..int.MaxValue; int.MaxValue itself is
        /// redrawn, so results run from 0 to int.MaxValue - 1.
        /// </summary>
        public static int Next() {
            byte[] buffer = new byte[4];
            int value;
            do {
                rng.GetBytes( buffer );
                value = BitConverter.ToInt32( buffer, 0 ) & int.MaxValue;
            } while ( value == int.MaxValue );
            return value;
        }

        /// <summary>
        /// Rejection sampling keeps results uniform; maxValue must exceed minValue, since a zero
        /// range makes the modulo throw.
        /// </summary>
        public static int Next( int minValue, int maxValue ) {
            int range = maxValue - minValue;
            // Largest multiple of range not above int.MaxValue: for range 9, 2147483647 % 9 is 1,
            // so limit is 2147483646 and only draws 0..2147483645, an exact multiple of 9 values,
            // are kept.
            int limit = int.MaxValue - ( int.MaxValue % range );
            int value;
            do {
                value = Next();
            } while ( value >= limit );
            return minValue + value % range;
        }
    }

    internal class RemoteSessionManager {
        /// <summary>
        /// Unnamed mutex serializing every access to sesionDict, which is keyed by username while
        /// lookups search its values by sessionId.
        /// </summary>
        private static System.Threading.Mutex mutex = new System.Threading.Mutex();
        private static Dictionary<string, RemoteSessionInfo> sesionDict = new Dictionary<string, RemoteSessionInfo>();

        public static int CreateSession( string username, string passPhrase ) {
            try {

                mutex.WaitOne();
                int sessionId;
                bool keyExisted;
                // Draws until the id is unused by any current session, which keeps the
                // SingleOrDefault lookups below from seeing duplicates.
                do {
                    sessionId = SecureRandom.Next();
                    var sessionInfos = sesionDict.Values;
                    keyExisted = sessionInfos.Any( v => v.sessionId == sessionId );
                } while ( keyExisted );
                RemoteSessionInfo info = new RemoteSessionInfo( username, passPhrase, sessionId );
                // Overwrites any previous session for the same username, so its old id stops
                // resolving.
                sesionDict[username] = info;
                return sessionId;

            }
            finally {
                mutex.ReleaseMutex();
            }
        }

        public static void RemoveSession( int sessionId ) {
            try {

                mutex.WaitOne();
                var sessionInfos = sesionDict.Values;
                // Removes by the found session's username; an unknown id is ignored.
                var info = sessionInfos.Where( v => v.sessionId == sessionId ).SingleOrDefault();
                if ( info != null ) {
                    sesionDict.Remove( info.username );
                }

            }
            finally {
                mutex.ReleaseMutex();
            }
        }

        public static RemoteSessionInfo GetSessionInfo( int sessionId ) {
            try {

                mutex.WaitOne();
                var sessionInfos = sesionDict.Values;
                // Does not check expiry; a missing id throws Session not found.
                var info = sessionInfos.Where( v => v.sessionId == sessionId ).SingleOrDefault();
                if ( info != null ) {
                    return info;
                }
                else {
                    throw new Exception( "Session not found." );
                }

            }
            finally {
                mutex.ReleaseMutex();
            }
        }

        public static bool IsSessionAlive( int sessionId ) {
            try {

                mutex.WaitOne();
                var sessionInfos = sesionDict.Values;
                var info = sessionInfos.Where( v => v.sessionId == sessionId ).SingleOrDefault();
                // An expired session is reported dead but stays in the dictionary; a live one has
                // its lastAccessDate refreshed.
                if ( info != null && !info.IsExpired() ) {

                    info.KeepAlive();
                    return true;

                }
                else
                    return false;

            }
            finally {
                mutex.ReleaseMutex();
            }
        }
    }

    internal class RemoteSessionInfo {
        public string username { get; private set; }
        public string passPhrase { get; private set; }
        public int sessionId { get; private set; }
        public DateTime startDate { get; private set; }
        public DateTime lastAccessDate { get; private set; }

        public RemoteSessionInfo( string username, string passPhrase, int sessionId ) {
            this.username = username;
            this.passPhrase = passPhrase;
            this.sessionId = sessionId;
            this.startDate = DateTime.Now;
            this.lastAccessDate = this.startDate;
        }

        /// <summary>
        /// Age counts from startDate, so KeepAlive does not extend it; the login check uses
        /// eXPorter2Logic.Current.user rather than this session's username.
        /// </summary>
        public bool IsExpired() {
            if ( !eXPorter2Logic.Current.user.IsStillLoggedIn() )
                return true; // 用户登录状态过期了，则该session也过期

            // 否则，如果Session自身过期
            return ( DateTime.Now - startDate ).TotalMinutes > eXPorter2Configuration.AppConfiguration.SessionTimeoutMins;
        }

        public void KeepAlive() {
            lastAccessDate = DateTime.Now;
        }
    }

    /// <summary>
    /// Serialized response contract with an error message, a description, result types of created
    /// files and runtime variable info.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class ResponseEPDetails {
        [System.Runtime.Serialization.DataMember]
        public string errorMsg;

        [System.Runtime.Serialization.DataMember]
        public string description;

        [System.Runtime.Serialization.DataMember]
        public EEPResultType[] createdFiles;
        
        [System.Runtime.Serialization.DataMember]
        public EPRuntimeVarInfo[] runtimeVarList;
    }
}
