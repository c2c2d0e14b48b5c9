/*
 * Exposes a remote web service, over both a buffered and a streamed contract, through which
 * clients log in, list and inspect EP and LP definitions, run them and download the files they
 * produce. A client first asks for a pass phrase, then logs in (password or Active Directory) and
 * receives a session id that it sends with every later request. Each session-bound operation names
 * the current thread from that id, checks that the session is alive, and only then reads session
 * data or `Current`. Executions run on an `LPWorkerThreadInfo` that the request thread polls until
 * done. Failures are returned as message fields in the response instead of being thrown to the
 * client.
 */
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Logic.lpExport;
using eXPorter2Logic.reportExport;
using eXPorter2Logic.sql;
using eXPorter2Logic.variables;
using eXPorter2Utils;
using eXPorter2Utils.exportWriter;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;

namespace eXPorter2WebApplication.ws {
  /// <summary>
  /// Holds no fields of its own: all session and user state lives in `RemoteSessionManager`,
  /// `Containers` and `Current`, keyed by the session id each request carries.
  /// </summary>
  public class RemoteAccess : IRemoteAccessBuffered, IRemoteAccessStreamed {
    /// <summary>
    /// Every session-bound operation calls this first with the request's session id, so the thread
    /// carries a name derived from that id through `Containers` before any session data or
    /// `Current` is read.
    /// </summary>
    void MarkWSThread(int sessionId) {
      Thread.CurrentThread.Name = Containers.GetWSThreadName(sessionId);
    }

    /// <summary>
    /// Any failure, including an unknown user, comes back as a null pass phrase with no message, so
    /// callers can only test for null.
    /// </summary>
    public ResponsePassPhrase GetPassPhrase(RequestPassPhrase requestPassPhrase) {
      try {
        string passPhrase = RemoteUsersManager.CreatePassPhrase(requestPassPhrase.username);
        return new ResponsePassPhrase { passPhrase = passPhrase };
      }
      catch {
        return new ResponsePassPhrase { passPhrase = null };
      }
    }

    public ResponseLogin Login(RequestLogin requestLogin) {
      try {
        string passPhrase;
        // A null return means the password was accepted; any other value is the message sent back.
        // The pass phrase found for the user comes out through `passPhrase` and is later stored
        // with the session.
        string errorMsg = RemoteUsersManager.ValidatePassword(requestLogin.username, requestLogin.encPassword, out passPhrase);
        if (errorMsg != null) {
          return new ResponseLogin {
            errorBecauseOtherUserIsLoggedIn = false,
            errorMsg = errorMsg,
            sessionId = null
          };
        }

        // The shared private overload does the license check, the duplicate-login check and the
        // session setup for both login paths.
        return Login(requestLogin.username, requestLogin.forceLogin, passPhrase);
      }
      catch (Exception ex) {
        // Exceptions thrown by validation or by the private `Login`, which has no try block of its
        // own, become `errorMsg` here.
        return new ResponseLogin {
          errorBecauseOtherUserIsLoggedIn = false,
          errorMsg = ex.Message,
          sessionId = null
        };
      }
    }

    /// <summary>
    /// Returns the account part of the caller's Windows identity, or null when there is none or it
    /// cannot be read.
    /// </summary>
    string GetUsernameAD() {
      try {
        // Throws when the call carries no Windows security context; the empty catch below turns
        // that into a null result.
        string username = System.ServiceModel.ServiceSecurityContext.Current.WindowsIdentity.Name;
        string[] parts = username.Split(new string[] { "\\" }, StringSplitOptions.None);
        // Example: "DOMAIN\jdoe" splits into two parts and gives "jdoe"; a bare "jdoe" gives
        // itself; a name with two or more backslashes gives three or more parts and falls through
        // to null.
        if (parts.Length == 1) {
          return parts[0];
        }
        else if (parts.Length == 2) {
          return parts[1];
        }
      }
      catch {
      }
      return null;
    }

    /// <summary>
    /// Same contract as `GetPassPhrase`, except that the user name comes from the Windows identity,
    /// not from the request.
    /// </summary>
    public ResponsePassPhrase GetPassPhraseAD() {
      try {
        string username = GetUsernameAD();
        // A missing identity is turned into an exception so that the catch returns the same null
        // pass phrase as any other failure.
        if (string.IsNullOrEmpty(username)) {
          throw new Exception("ActiveDirectory username is empty.");
        }

        string passPhrase = RemoteUsersManager.CreatePassPhrase(username);
        return new ResponsePassPhrase { passPhrase = passPhrase };
      }
      catch {
        return new ResponsePassPhrase { passPhrase = null };
      }
    }

    /// <summary>
    /// No password is checked here; the user is taken from the Windows identity and checked by
    /// `ValidateUserAD`.
    /// </summary>
    public ResponseLogin LoginAD(RequestLoginAD requestLoginAD) {
      try {
        string username = GetUsernameAD();
        if (string.IsNullOrEmpty(username)) {
          throw new Exception("ActiveDirectory username is empty.");
        }

        string passPhrase;
        // As with `ValidatePassword`, null means accepted, and the pass phrase used for later
        // decryption comes back through the out parameter.
        string errorMsg = RemoteUsersManager.ValidateUserAD(username, out passPhrase);
        if (errorMsg != null) {
          return new ResponseLogin {
            errorBecauseOtherUserIsLoggedIn = false,
            errorMsg = errorMsg,
            sessionId = null
          };
        }

        return Login(username, requestLoginAD.forceLogin, passPhrase);
      }
      catch (Exception ex) {
        return new ResponseLogin {
          errorBecauseOtherUserIsLoggedIn = false,
          errorMsg = ex.Message,
          sessionId = null
        };
      }
    }

    /// <summary>
    /// Needs a validated user name and its pass phrase. A session is created only when the license
    /// status is `VALID` or `GRACE`; every other status gives "License error.".
    /// </summary>
    ResponseLogin Login(string username, bool forceLogin, string passPhrase) {
      LicenseManager licenseManager = new LicenseManager();
      int? totalRoleSlots;
      ELicenseStatus licenseStatus = licenseManager.CheckLic(out totalRoleSlots);
      if (licenseStatus == ELicenseStatus.VALID || licenseStatus == ELicenseStatus.GRACE) {
        // With `forceLogin` false, an existing login for the same account blocks this one and sets
        // `errorBecauseOtherUserIsLoggedIn` so the client can retry with `forceLogin`. With
        // `forceLogin` true this check is skipped.
        if (!forceLogin && User.IsUserLoggedIn(username)) {
          return new ResponseLogin {
            errorBecauseOtherUserIsLoggedIn = true,
            errorMsg = "There is already a user logged into this account.",
            sessionId = null
          };
        }

        // The order matters: the session id is created first, the thread is then named from it and
        // its container and context are created, and only after that is `Current.user` assigned.
        // The other operations follow the same naming step before they read `Current`.
        int sessionId = RemoteSessionManager.CreateSession(username, passPhrase);
        MarkWSThread(sessionId);
        Containers.CreateWSSessionAndContext(sessionId);
        // The flag given to `User.Construct` is the opposite of `forceLogin`: false for a forced
        // login, true otherwise.
        bool removeOtherSessions = !forceLogin;
        Current.user = User.Construct(username, removeOtherSessions);
        return new ResponseLogin {
          errorBecauseOtherUserIsLoggedIn = false,
          errorMsg = null,
          sessionId = sessionId
        };
      }
      else {
        return new ResponseLogin {
          errorBecauseOtherUserIsLoggedIn = false,
          errorMsg = "License error.",
          sessionId = null
        };
      }
    }

    /// <summary>
    /// Returns nothing in every case: an expired session and any exception both end silently.
    /// </summary>
    public void Logout(RequestLogout requestLogout) {
      try {
        int sessionId = requestLogout.sessionId;
        MarkWSThread(sessionId);
        if (!RemoteSessionManager.IsSessionAlive(sessionId)) {
          return;
        }

        // The user is told of the logout first, while the session and its context still exist; the
        // session record and the context are removed afterwards.
        Current.user.OnLogout();
        RemoteSessionManager.RemoveSession(sessionId);
        Containers.DeleteWSSessionAndContext(sessionId);
      }
      catch {
      }
    }

    /// <summary>
    /// Checks run in a fixed order: session alive, caller is an administrator, license allows a
    /// Report Manager role. Only then is the password decrypted and the user added.
    /// </summary>
    public ResponseCreateUser CreateUser(RequestCreateUser requestCreateUser) {
      try {
        int sessionId = requestCreateUser.sessionId;
        MarkWSThread(sessionId);
        if (!RemoteSessionManager.IsSessionAlive(sessionId)) {
          return new ResponseCreateUser {
            errorMsg = "Session expired."
          };
        }

        // Reads the administrator flag through `Current`, which relies on the thread having been
        // named just above.
        if (!Current.UserIsAdmin()) {
          return new ResponseCreateUser {
            errorMsg = "Only an administrator can create users."
          };
        }

        // Each role pair is built by comparing with `true` and with `false`, so a set request
        // field makes exactly one flag of the pair true, and a null field leaves both false.
        bool isSuperRMLocal = requestCreateUser.isDesigner == true;
        bool isRMLocal = requestCreateUser.isDesigner == false;
        bool isDDDesignerLocal = requestCreateUser.isDashboardDesigner == true;
        bool isDDViewerLocal = requestCreateUser.isDashboardDesigner == false;
        bool isDrilldownLocal = requestCreateUser.isDrilldownDesigner == true;
        bool isDrilldownViewerLocal = requestCreateUser.isDrilldownDesigner == false;
        bool isKpiDesignerLocal = requestCreateUser.isKpiDesigner == true;
        bool isKpiViewerLocal = requestCreateUser.isKpiDesigner == false;
        // The Latino roles can't be requested through this service; both flags are always false
        // here.
        bool isLatinoDesignerLocal = false;
        bool isLatinoViewerLocal = false;
        LicenseManager licenseManager = new LicenseManager();
        LicenseManager.ELicenseRole? role = licenseManager.CanAddUser(isSuperRMLocal, isRMLocal, isDDDesignerLocal, isDDViewerLocal, isDrilldownLocal, isDrilldownViewerLocal, isKpiDesignerLocal, isKpiViewerLocal, isLatinoDesignerLocal, isLatinoViewerLocal);
        // A null role and any role other than `REPORT_MANAGER` are both refused with "License
        // error.".
        if (!role.HasValue || role.Value != LicenseManager.ELicenseRole.REPORT_MANAGER) {
          return new ResponseCreateUser {
            errorMsg = "License error."
          };
        }

        // The password arrives encrypted with the pass phrase stored in this session at login. It
        // is decrypted with that pass phrase and encrypted again with `CryptUtil.Encrypt` before
        // it is stored.
        string passPhrase = RemoteSessionManager.GetSessionInfo(sessionId).passPhrase;
        string decPassword = CryptUtil.DecryptWS(requestCreateUser.encPassword, passPhrase);
        eXPorter2Common.EAddUserResult addUserResult = UserManager.AddUser(requestCreateUser.username, requestCreateUser.fullUsername, CryptUtil.Encrypt(decPassword), requestCreateUser.isAdmin, isSuperRMLocal, isRMLocal, isDDDesignerLocal, isDDViewerLocal, isDrilldownLocal, isDrilldownViewerLocal, isKpiDesignerLocal, isKpiViewerLocal, isLatinoDesignerLocal, isLatinoViewerLocal, requestCreateUser.userType, requestCreateUser.usergroupName, null, null, false, true);
        // Each known `EAddUserResult` maps to one message, and only `SUCCESSFUL` gives a null
        // `errorMsg`.
        if (addUserResult == eXPorter2Common.EAddUserResult.ERROR_NAME_TAKEN) {
          return new ResponseCreateUser {
            errorMsg = "Error creating user - name taken."
          };
        }
        else if (addUserResult == eXPorter2Common.EAddUserResult.ERROR_KEYWORD) {
          return new ResponseCreateUser {
            errorMsg = "Error creating user - keyword."
          };
        }
        else if (addUserResult == eXPorter2Common.EAddUserResult.ERROR_ADMIN_NOT_RM) {
          return new ResponseCreateUser {
            errorMsg = "An administrator account needs to be marked as Designer or Professional Designer as well."
          };
        }
        else if (addUserResult == eXPorter2Common.EAddUserResult.SUCCESSFUL) {
          return new ResponseCreateUser {
            errorMsg = null
          };
        }
        else {
          // Reached by any `EAddUserResult` value not handled above.
          return new ResponseCreateUser {
            errorMsg = "Error creating user - unknown EAddUserResult value."
          };
        }
      }
      catch (Exception ex) {
        return new ResponseCreateUser {
          errorMsg = ex.Message
        };
      }
    }

    /// <summary>
    /// Lists only the EPs that `GetEPList_byUser` returns for the session's user, one `EPInfo` per
    /// row.
    /// </summary>
    public ResponseEPInfoArr GetEPList(RequestEPList requestEPList) {
      try {
        int sessionId = requestEPList.sessionId;
        MarkWSThread(sessionId);
        if (!RemoteSessionManager.IsSessionAlive(sessionId)) {
          return new ResponseEPInfoArr {
            errorMsg = "Session expired.",
            epInfoArr = null
          };
        }

        string userName = RemoteSessionManager.GetSessionInfo(sessionId).username;
        List<EPInfo> epInfoList = new List<EPInfo>();
        // Visibility is decided by the user name stored with the session, not by anything in the
        // request.
        dsViewReport.ViewEPListDataTable dataTable = CManagerReport.GetEPList_byUser(userName);
        foreach (dsViewReport.ViewEPListRow row in dataTable) {
          EPInfo epInfo = new EPInfo {
            dictName = row.DictName,
            epName = row.EPName,
            epId = row.IDReport,
            owner = row.Owner
          };

          epInfoList.Add(epInfo);
        }

        return new ResponseEPInfoArr {
          errorMsg = null,
          epInfoArr = epInfoList.ToArray()
        };
      }
      catch (Exception ex) {
        return new ResponseEPInfoArr {
          errorMsg = ex.Message,
          epInfoArr = null
        };
      }
    }

    /// <summary>
    /// Returns the output type, description and runtime variables of one EP. "Does not exist or is
    /// not accessible" covers both cases because the EP row is looked up for the session's user.
    /// </summary>
    public ResponseEPDetails GetEPDetails(RequestEPDetails requestEPDetails) {
      try {
        int sessionId = requestEPDetails.sessionId;
        MarkWSThread(sessionId);
        if (!RemoteSessionManager.IsSessionAlive(sessionId)) {
          return new ResponseEPDetails {
            errorMsg = "Session expired.",
            createdFiles = null,
            description = null,
            runtimeVarList = null
          };
        }

        string userName = RemoteSessionManager.GetSessionInfo(sessionId).username;
        // A null row means the EP is not among those available to this user.
        dsViewReport.ViewEPListRow row = DesignerManager.GetEPRow(userName, requestEPDetails.epId);
        if (row != null) {
          List<EEPResultType> createdFilesList = new List<EEPResultType>();
          EPExportOptions epOptions = CExportReportManager.GetEPOptions(requestEPDetails.epId, row.EPName, row.DictName);
          // Because this is an else-if chain, `createdFiles` holds at most one entry: the first
          // option set, in the order Access, CSV, Excel, HTML, text, XML, SQL Server, drilldown.
          // Example: with CSV and XML both set, only CSV is reported. With none set, the array is
          // empty.
          if (epOptions.accessOptions != null) {
            createdFilesList.Add(EEPResultType.ACCESS);
          }
          else if (epOptions.csvOptions != null) {
            createdFilesList.Add(EEPResultType.CSV);
          }
          else if (epOptions.excelOptions != null) {
            createdFilesList.Add(EEPResultType.EXCEL);
          }
          else if (epOptions.htmlOptions != null) {
            createdFilesList.Add(EEPResultType.HTML);
          }
          else if (epOptions.textOptions != null) {
            createdFilesList.Add(EEPResultType.TXT);
          }
          else if (epOptions.xmlOptions != null) {
            createdFilesList.Add(EEPResultType.XML);
          }
          else if (epOptions.sqlServerOptions != null) {
            createdFilesList.Add(EEPResultType.SQL_SERVER);
          }
          else if (epOptions.usableInDrilldown) {
            createdFilesList.Add(EEPResultType.SQL_DRILLDOWN);
          }

          string description = epOptions.description;
          // The variables come from the EP id alone, and `GetEPVariables` below turns them into
          // the client-facing descriptions with their value lists.
          List<LPVariable> lpVariables = LPVariableManager.GetEPVariables(requestEPDetails.epId);
          List<EPRuntimeVarInfo> runtimeVarInfoList = GetEPVariables(lpVariables);
          return new ResponseEPDetails {
            errorMsg = null,
            description = description,
            createdFiles = createdFilesList.ToArray(),
            runtimeVarList = runtimeVarInfoList.ToArray()
          };
        }
        else {
          return new ResponseEPDetails {
            errorMsg = "EP does not exist or is not accessible",
            createdFiles = null,
            description = null,
            runtimeVarList = null
          };
        }
      }
      catch (Exception ex) {
        return new ResponseEPDetails {
          errorMsg = ex.Message,
          createdFiles = null,
          description = null,
          runtimeVarList = null
        };
      }
    }

    /// <summary>
    /// Writes one failed export into the response: the error message goes into the field pair for
    /// its result type. File types clear their relative path; the two SQL types set their done flag
    /// to false.
    /// </summary>
    void FillResponseEPExecution(SingleExportResult_Failure resultFail, ResponseEPExecution responseEPExecution) {
      if (resultFail.epResultType == EEPResultType.ACCESS) {
        responseEPExecution.accessErrorMsg = resultFail.ErrorMessage;
        responseEPExecution.accessRelFilePath = null;
      }
      else if (resultFail.epResultType == EEPResultType.CSV) {
        responseEPExecution.csvErrorMsg = resultFail.ErrorMessage;
        responseEPExecution.csvRelFilePath = null;
      }
      else if (resultFail.epResultType == EEPResultType.EXCEL) {
        responseEPExecution.excelErrorMsg = resultFail.ErrorMessage;
        responseEPExecution.excelRelFilePath = null;
      }
      else if (resultFail.epResultType == EEPResultType.HTML) {
        responseEPExecution.htmlErrorMsg = resultFail.ErrorMessage;
        responseEPExecution.htmlRelFilePath = null;
      }
      else if (resultFail.epResultType == EEPResultType.SQL_SERVER) {
        responseEPExecution.sqlServerErrorMsg = resultFail.ErrorMessage;
        responseEPExecution.sqlServerExportDone = false;
      }
      else if (resultFail.epResultType == EEPResultType.SQL_DRILLDOWN) {
        responseEPExecution.sqlForDrilldownsErrorMsg = resultFail.ErrorMessage;
        responseEPExecution.sqlForDrilldownsExportDone = false;
      }
      else if (resultFail.epResultType == EEPResultType.TXT) {
        responseEPExecution.txtErrorMsg = resultFail.ErrorMessage;
        responseEPExecution.txtRelFilePath = null;
      }
      else if (resultFail.epResultType == EEPResultType.XML) {
        responseEPExecution.xmlErrorMsg = resultFail.ErrorMessage;
        responseEPExecution.xmlRelFilePath = null;
      }
      else {
        // A result type not listed above throws here; `ExecuteEP` catches it and returns the
        // message as `fatalErrorMsg`.
        throw new Exception("Unknown EEPResultType value");
      }
    }

    /// <summary>
    /// Success counterpart of the overload above: clears the error field for the type and stores
    /// either a path relative to the application directory or, for the SQL types, a done flag set
    /// to true.
    /// </summary>
    void FillResponseEPExecution(SingleExportResult_Success resultSucc, ResponseEPExecution responseEPExecution) {
      // The application directory is the root that `GetAbsFilePath` resolves against, and
      // `GetRelativePath` turns the result back into the form `GetEPFile` accepts.
      string rootFolder = FolderManager.GetAppDirectory();
      string absFilePath = resultSucc.GetAbsFilePath(rootFolder);
      string relFilePath = FolderManager.GetRelativePath(absFilePath);
      if (resultSucc.epResultType == EEPResultType.ACCESS) {
        responseEPExecution.accessErrorMsg = null;
        responseEPExecution.accessRelFilePath = relFilePath;
      }
      else if (resultSucc.epResultType == EEPResultType.CSV) {
        responseEPExecution.csvErrorMsg = null;
        responseEPExecution.csvRelFilePath = relFilePath;
      }
      else if (resultSucc.epResultType == EEPResultType.EXCEL) {
        responseEPExecution.excelErrorMsg = null;
        responseEPExecution.excelRelFilePath = relFilePath;
      }
      else if (resultSucc.epResultType == EEPResultType.HTML) {
        responseEPExecution.htmlErrorMsg = null;
        responseEPExecution.htmlRelFilePath = relFilePath;
      }
      else if (resultSucc.epResultType == EEPResultType.SQL_SERVER) {
        responseEPExecution.sqlServerErrorMsg = null;
        responseEPExecution.sqlServerExportDone = true;
      }
      else if (resultSucc.epResultType == EEPResultType.SQL_DRILLDOWN) {
        responseEPExecution.sqlForDrilldownsErrorMsg = null;
        responseEPExecution.sqlForDrilldownsExportDone = true;
      }
      else if (resultSucc.epResultType == EEPResultType.TXT) {
        responseEPExecution.txtErrorMsg = null;
        responseEPExecution.txtRelFilePath = relFilePath;
      }
      else if (resultSucc.epResultType == EEPResultType.XML) {
        responseEPExecution.xmlErrorMsg = null;
        responseEPExecution.xmlRelFilePath = relFilePath;
      }
      else {
        throw new Exception("Unknown EEPResultType value");
      }
    }

    /// <summary>
    /// Copies values sent by the client into the matching `LPVariable` objects in place. Variables
    /// with no matching entry keep their current values.
    /// </summary>
    void FillRuntimeVars(List<LPVariable> lpVariables, EPRuntimeVarFilled[] runtimeVarFilledArr) {
      foreach (LPVariable lpVariable in lpVariables) {
        // Matching is by runtime variable id. `SingleOrDefault` throws `InvalidOperationException`
        // when two entries share an id; the callers' try blocks return that as an error.
        EPRuntimeVarFilled runtimeVarFilled = runtimeVarFilledArr.Where(r => r.runtimeVarId == lpVariable.idRuntimeVariable).SingleOrDefault();
        if (runtimeVarFilled != null) {
          // Ignore wins over any values supplied in the same entry.
          if (runtimeVarFilled.ignore) {
            lpVariable.SetIgnored(true);
          }
          else if (lpVariable.columnType == EColumnType.DATE) {
            if (runtimeVarFilled.valueArrDate != null) {
              // A multi-value variable takes the whole array, so an empty array sets an empty
              // selection.
              if (lpVariable.manyValues) {
                List<SqlDataType> aux = new List<SqlDataType>();
                foreach (DateTime val in runtimeVarFilled.valueArrDate) {
                  SqlDate sqlVal = new SqlDate(val);
                  aux.Add(sqlVal);
                }
                lpVariable.selectedValues = aux;
              }
              else {
                // A single-value variable takes the value only when exactly one is sent. Example:
                // a NUMBER variable sent {3, 5} keeps its old `singleValue`.
                if (runtimeVarFilled.valueArrDate.Length == 1) {
                  SqlDate val = new SqlDate(runtimeVarFilled.valueArrDate[0]);
                  lpVariable.singleValue = val;
                }
              }
            }
          }
          else if (lpVariable.columnType == EColumnType.NUMBER) {
            if (runtimeVarFilled.valueArrNumber != null) {
              if (lpVariable.manyValues) {
                List<SqlDataType> aux = new List<SqlDataType>();
                foreach (double val in runtimeVarFilled.valueArrNumber) {
                  double myValue = (double)val;
                  SqlNumber sqlVal = new SqlNumber(myValue);
                  aux.Add(sqlVal);
                }
                lpVariable.selectedValues = aux;
              }
              else {
                if (runtimeVarFilled.valueArrNumber.Length == 1) {
                  SqlNumber val = new SqlNumber(runtimeVarFilled.valueArrNumber[0]);
                  lpVariable.singleValue = val;
                }
              }
            }
          }
          else {
            // Text branch, for every column type other than DATE and NUMBER.
            if (runtimeVarFilled.valueArrText != null) {
              if (lpVariable.manyValues) {
                List<SqlDataType> aux = new List<SqlDataType>();
                foreach (string val in runtimeVarFilled.valueArrText) {
                  SqlText sqlVal = new SqlText(val);
                  aux.Add(sqlVal);
                }
                lpVariable.selectedValues = aux;
              }
              else {
                if (runtimeVarFilled.valueArrText.Length == 1) {
                  SqlText val = new SqlText(runtimeVarFilled.valueArrText[0]);
                  lpVariable.singleValue = val;
                }
              }
            }
          }
        }          
      }
    }

    /// <summary>
    /// Runs a one-line LP (a single EP) and returns that line's export results, or null with
    /// `fatalErrorMsg` set. The request thread blocks until the worker finishes.
    /// </summary>
    List<SingleExportResult> ActualExecuteEP(LPLineSet lpLineSet, List<LPVariableSet> lpVariableSetList, out string fatalErrorMsg) {
      // The empty LP name and the false flag are what tell this run apart from `ActualExecuteLP`,
      // which passes the LP's name.
      LPWorkerThreadParams pars = new LPWorkerThreadParams(lpLineSet, lpVariableSetList, string.Empty, false, null);
      LPWorkerThreadInfo lpWorkerThreadInfo = new LPWorkerThreadInfo(pars);
      fatalErrorMsg = null;
      List<SingleExportResult> singleExportResults = null;
      // Polls every 500 ms, so even a run that finishes at once returns after at least half a
      // second.
      do {
        Thread.Sleep(500);
        // Once the worker is no longer busy, a fatal error takes precedence over any result set.
        if (!lpWorkerThreadInfo.IsBusy()) {
          MyError fatalError = lpWorkerThreadInfo.GetFatalError();
          if (fatalError != null) {
            fatalErrorMsg = fatalError.Print();
          }
          else {
            LPExportResultSet epExportResultSet = lpWorkerThreadInfo.GetResultSet();
            // Only the first entry's results are used; an empty or null list leaves the return
            // value null, which `ExecuteEP` reports as "EP has no results".
            if (epExportResultSet.lpExportResults != null && epExportResultSet.lpExportResults.Count > 0) {
              // Actually there will be only one element in this list, since the LP is a single-line LP
              singleExportResults = epExportResultSet.lpExportResults[0].results;
            }
          }
          lpWorkerThreadInfo = null;
          return singleExportResults;
        }
      }
      while (lpWorkerThreadInfo.IsAlive());

      // Reached only when the worker stopped being alive while still reported busy; this is
      // reported as "Cancelled" and the worker is disposed.
      fatalErrorMsg = "Cancelled";
      if (lpWorkerThreadInfo != null) {
        lpWorkerThreadInfo.Dispose();
        lpWorkerThreadInfo = null;
      }
      return singleExportResults;
    }

    /// <summary>
    /// Same polling scheme as `ActualExecuteEP`, but it passes the LP's name and returns every step
    /// result instead of only the first.
    /// </summary>
    List<CLPStepExportResult> ActualExecuteLP(LPLineSet lpLineSet, List<LPVariableSet> lpVariableSetList, string lpName, out string fatalErrorMsg) {
      LPWorkerThreadParams pars = new LPWorkerThreadParams(lpLineSet, lpVariableSetList, lpName, false, null);
      LPWorkerThreadInfo lpWorkerThreadInfo = new LPWorkerThreadInfo(pars);
      fatalErrorMsg = null;
      List<CLPStepExportResult> results = null;
      do {
        Thread.Sleep(500);
        if (!lpWorkerThreadInfo.IsBusy()) {
          MyError fatalError = lpWorkerThreadInfo.GetFatalError();
          if (fatalError != null) {
            fatalErrorMsg = fatalError.Print();
          }
          else {
            LPExportResultSet lpExportResultSet = lpWorkerThreadInfo.GetResultSet();
            // Taken as is, so a null list from the worker is returned as null with no fatal
            // message.
            results = lpExportResultSet.lpExportResults;
          }
          lpWorkerThreadInfo = null;
          return results;
        }
      }
      while (lpWorkerThreadInfo.IsAlive());

      fatalErrorMsg = "Cancelled";
      if (lpWorkerThreadInfo != null) {
        lpWorkerThreadInfo.Dispose();
        lpWorkerThreadInfo = null;
      }
      return results;
    }

    /// <summary>
    /// Runs one EP with client-supplied variable values and returns the error or path for each
    /// output type in separate fields.
    /// </summary>
    public ResponseEPExecution ExecuteEP(RequestEPExecution requestEPExecution) {
      try {
        int sessionId = requestEPExecution.sessionId;
        MarkWSThread(sessionId);
        if (!RemoteSessionManager.IsSessionAlive(sessionId)) {
          return new ResponseEPExecution {
            fatalErrorMsg = "Session expired.",
            sqlServerExportDone = false
          };
        }

        string userName = RemoteSessionManager.GetSessionInfo(sessionId).username;
        // Variables are loaded before the access check; if the EP turns out not to be accessible
        // they are simply discarded.
        List<LPVariable> lpVariables = LPVariableManager.GetEPVariables(requestEPExecution.epId);
        dsViewReport.ViewEPListRow row = DesignerManager.GetEPRow(userName, requestEPExecution.epId);
        if (row != null) {
          // The EP forms a one-element variable-set list with index 0, matching the single line
          // added to `lpLineSet` below.
          LPVariableSet lpVariableSet = new LPVariableSet(row.EPName, row.DictName, 0, lpVariables);
          List<LPVariableSet> lpVariableSetList = new List<LPVariableSet> { lpVariableSet };
          // `FillRuntimeVars` changes the `LPVariable` objects in `lpVariables`, the same list
          // instance just given to the set. It throws when `runtimeVarFilledArr` is null or holds
          // duplicate ids.
          FillRuntimeVars(lpVariables, requestEPExecution.runtimeVarFilledArr);
          LPLineSet lpLineSet = new LPLineSet();
          // The line is built from the row found for this user, and `copy` is passed through from
          // the request.
          lpLineSet.Add(new LPLineEP(row.DictName, row.EPName, requestEPExecution.epId, null, requestEPExecution.copy));
          string fatalErrorMsg;
          List<SingleExportResult> singleExportResults = ActualExecuteEP(lpLineSet, lpVariableSetList, out fatalErrorMsg);
          // A fatal error or cancellation returns only the message, with no per-type results.
          if (fatalErrorMsg != null) {
            return new ResponseEPExecution {
              fatalErrorMsg = fatalErrorMsg,
              sqlServerExportDone = false
            };
          }
          else if (singleExportResults != null) {
            ResponseEPExecution responseEPExecution = new ResponseEPExecution {
              fatalErrorMsg = null
            };
            foreach (SingleExportResult res in singleExportResults) {
              SingleExportResult_Failure resultFail = res as SingleExportResult_Failure;
              if (resultFail != null) {
                // Results with no `epResultType` are skipped, so the matching response fields keep
                // their default values.
                if (resultFail.epResultType != null) {
                  FillResponseEPExecution(resultFail, responseEPExecution);
                }
              }
              else {
                SingleExportResult_Success resultSucc = res as SingleExportResult_Success;
                if (resultSucc != null) {
                  // File-copy results are skipped, so only the main export's path is written for
                  // each type.
                  if (resultSucc.epResultType != null && resultSucc.isFileCopy == false) {
                    FillResponseEPExecution(resultSucc, responseEPExecution);
                  }
                }
                else {
                  // Caught below and returned as `fatalErrorMsg`, which discards any results
                  // already filled in.
                  throw new Exception("Unknown SingleExportResult-based class.");
                }
              }
            }
            return responseEPExecution;
          }
          else {
            return new ResponseEPExecution {
              fatalErrorMsg = "EP has no results",
              sqlServerExportDone = false
            };
          }
        }
        else {
          return new ResponseEPExecution {
            fatalErrorMsg = "EP does not exist or is not accessible",
            sqlServerExportDone = false
          };
        }
      }
      catch (Exception ex) {
        return new ResponseEPExecution {
          fatalErrorMsg = ex.Message,
          sqlServerExportDone = false
        };
      }
    }

    /// <summary>
    /// Lists the LPs available to the session's user, giving only name and owner for each.
    /// </summary>
    public ResponseLPInfoArr GetLPList(RequestLPList requestLPList) {
      try {
        int sessionId = requestLPList.sessionId;
        MarkWSThread(sessionId);
        if (!RemoteSessionManager.IsSessionAlive(sessionId)) {
          return new ResponseLPInfoArr {
            errorMsg = "Session expired.",
            lpInfoArr = null
          };
        }

        string userName = RemoteSessionManager.GetSessionInfo(sessionId).username;
        List<LPInfo> lpInfoList = new List<LPInfo>();
        dsViewLP.ViewLPListDataTable dataTable = CManagerLP.GetLPList(userName);
        foreach (dsViewLP.ViewLPListRow row in dataTable) {
          LPInfo lpInfo = new LPInfo {
            lpName = row.LPName,
            owner = row.Owner
          };
          lpInfoList.Add(lpInfo);
        }

        return new ResponseLPInfoArr {
          errorMsg = null,
          lpInfoArr = lpInfoList.ToArray()
        };
      }
      catch (Exception ex) {
        return new ResponseLPInfoArr {
          errorMsg = ex.Message,
          lpInfoArr = null
        };
      }
    }

    /// <summary>
    /// Turns the EP's variables into client descriptions, looking each one up by runtime id. Null
    /// or empty input gives an empty list.
    /// </summary>
    List<EPRuntimeVarInfo> GetEPVariables(List<LPVariable> lpVariables) {
      List<EPRuntimeVarInfo> runtimeVarInfoList = new List<EPRuntimeVarInfo>();
      if (lpVariables != null && lpVariables.Count > 0) {
        foreach (LPVariable lpVariable in lpVariables) {
          CVariableRuntime oRuntimeVariable = ManagerVariables.GetRuntimeVar(lpVariable.idRuntimeVariable);
          EDataType dataType;
          // Anything other than DATE or NUMBER is reported as text.
          if (oRuntimeVariable.ColumnType == eXPorter2Common.EColumnType.DATE) {
            dataType = EDataType.date;
          }
          else if (oRuntimeVariable.ColumnType == eXPorter2Common.EColumnType.NUMBER) {
            dataType = EDataType.number;
          }
          else {
            dataType = EDataType.text;
          }

          // The variable's offered values are read back as a typed list matching the data type
          // chosen above.
          SqlDataType dataValues = oRuntimeVariable.GetValues();
          bool hasValueList = true;
          EPRuntimeVarValueDate[] valueArrDate = null;
          EPRuntimeVarValueNumber[] valueArrNumber = null;
          EPRuntimeVarValueText[] valueArrText = null;
          if (dataValues != null) {
            if (dataType == EDataType.date) {
              List<EPRuntimeVarValueDate> epList = new List<EPRuntimeVarValueDate>();
              SqlList<SqlDate> sqlList = dataValues as SqlList<SqlDate>;
              for (int i = 0; i < sqlList.list.Count; i++) {
                SqlDate sqlValue = sqlList.list[i];
                // Dates and numbers are described with `ToString()` in the server's current
                // culture; text values are used as their own description.
                epList.Add(new EPRuntimeVarValueDate { value = sqlValue.value, description = sqlValue.value.ToString() });
              }
              valueArrDate = epList.ToArray();
              // An empty list counts as "no value list" only for `CVariableRuntime_Values`
              // variables; other variable kinds with an empty list still report `hasValueList`
              // true.
              if (valueArrDate.Length == 0 && oRuntimeVariable is CVariableRuntime_Values) {
                hasValueList = false;
              }
            }
            else if (dataType == EDataType.number) {
              List<EPRuntimeVarValueNumber> epList = new List<EPRuntimeVarValueNumber>();
              SqlList<SqlNumber> sqlList = dataValues as SqlList<SqlNumber>;
              for (int i = 0; i < sqlList.list.Count; i++) {
                SqlNumber sqlValue = sqlList.list[i];
                epList.Add(new EPRuntimeVarValueNumber { value = sqlValue.value, description = sqlValue.value.ToString() });
              }
              valueArrNumber = epList.ToArray();
              if (valueArrNumber.Length == 0 && oRuntimeVariable is CVariableRuntime_Values) {
                hasValueList = false;
              }
            }
            else {
              List<EPRuntimeVarValueText> epList = new List<EPRuntimeVarValueText>();
              SqlList<SqlText> sqlList = dataValues as SqlList<SqlText>;
              for (int i = 0; i < sqlList.list.Count; i++) {
                SqlText sqlValue = sqlList.list[i];
                epList.Add(new EPRuntimeVarValueText { value = sqlValue.value, description = sqlValue.value });
              }

              valueArrText = epList.ToArray();
              if (valueArrText.Length == 0 && oRuntimeVariable is CVariableRuntime_Values) {
                hasValueList = false;
              }
            }
          }
          else {
            // No values at all means the client gets no value list, whatever the variable kind.
            hasValueList = false;
          }

          // `canBeIgnored` comes from the LP-side ignore mode; everything else comes from the
          // runtime variable definition.
          EPRuntimeVarInfo runtimeVarInfo = new EPRuntimeVarInfo {
            canBeIgnored = lpVariable.ignoreMode == ELPVarIgnoreMode.IGNORABLE,
            dataType = dataType,
            description = oRuntimeVariable.Description,
            runtimeVarId = oRuntimeVariable.IDVarRuntime,
            runtimeVarName = oRuntimeVariable.Name,
            canHaveMultipleValues = oRuntimeVariable.ManyValues,
            hasValueList = hasValueList,
            valueArrDate = valueArrDate,
            valueArrNumber = valueArrNumber,
            valueArrText = valueArrText
          };

          runtimeVarInfoList.Add(runtimeVarInfo);
        }
      }
      return runtimeVarInfoList;
    }

    /// <summary>
    /// Describes an LP: its description plus, for each EP line that has variables, the variable
    /// descriptions the client must fill before calling `ExecuteLP`.
    /// </summary>
    public ResponseLPDetails GetLPDetails(RequestLPDetails requestLPDetails) {
      try {
        int sessionId = requestLPDetails.sessionId;
        MarkWSThread(sessionId);
        if (!RemoteSessionManager.IsSessionAlive(sessionId)) {
          return new ResponseLPDetails {
            errorMsg = "Session expired.",
            description = null,
            runtimeVarSetList = null
          };
        }

        string userName = RemoteSessionManager.GetSessionInfo(sessionId).username;
        dsViewLP.ViewLPListDataTable dataTable = CManagerLP.GetLPList(userName);
        // Access is checked by filtering this user's LP list by name with `DataTable.Select`. The
        // name is passed through `EscapeValueForSqlQuotes` because it is placed inside quotes in
        // the filter.
        dsViewLP.ViewLPListRow[] arrRows = (dsViewLP.ViewLPListRow[])dataTable.Select(string.Format("{0}='{1}'", dataTable.LPNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(requestLPDetails.lpName)));
        if (arrRows.Length == 0) {
          return new ResponseLPDetails {
            errorMsg = "LP does not exist or is not accessible",
            description = null,
            runtimeVarSetList = null
          };
        }

        // If several rows match, only the first supplies the description.
        dsViewLP.ViewLPListRow row = arrRows[0];
        string description = row.Description;

        // Only `LPLineEP` lines are kept; lines of any other kind can't carry EP variables and are
        // skipped.
        LPLineSet lpLineSet = LPLineSet.Create(requestLPDetails.lpName, false);
        List<LPLineEP> lpLineEPList = new List<LPLineEP>();
        for (int i = 0; i < lpLineSet.Count; i++) {
          LPLineEP lpLineEP = lpLineSet.GetLine(i) as LPLineEP;
          if (lpLineEP != null) {
            lpLineEPList.Add(lpLineEP);
          }
        }

        List<LPRuntimeVarSetInfo> runtimeVarSetInfoList = new List<LPRuntimeVarSetInfo>();
        foreach (LPLineEP lpLineEP in lpLineEPList) {
          LPVariableSet lpVariableSet = LPVariableManager.GetEPVariables(lpLineEP);
          // EP lines with no variables are left out, so `runtimeVarSetList` can be shorter than
          // the number of EP lines.
          if (lpVariableSet != null && lpVariableSet.list.Any()) {
            List<EPRuntimeVarInfo> variables = GetEPVariables(lpVariableSet.list);
            LPRuntimeVarSetInfo runtimeVarSetInfo = new LPRuntimeVarSetInfo {
              dictName = lpLineEP.dictName,
              epName = lpLineEP.epName,
              epId = lpLineEP.idReport,
              runtimeVarList = variables.ToArray()
            };
            runtimeVarSetInfoList.Add(runtimeVarSetInfo);
          }
        }

        return new ResponseLPDetails {
          errorMsg = null,
          description = description,
          runtimeVarSetList = runtimeVarSetInfoList.ToArray()
        };
      }
      catch (Exception ex) {
        return new ResponseLPDetails {
          errorMsg = ex.Message,
          description = null,
          runtimeVarSetList = null
        };
      }
    }

    /// <summary>
    /// Runs a whole LP with client-supplied values per EP and flattens every step's outcome into
    /// one list of items.
    /// </summary>
    public ResponseLPExecution ExecuteLP(RequestLPExecution requestLPExecution) {
      try {
        int sessionId = requestLPExecution.sessionId;
        MarkWSThread(sessionId);
        if (!RemoteSessionManager.IsSessionAlive(sessionId)) {
          return new ResponseLPExecution {
            fatalErrorMsg = "Session expired.",
            results = null
          };
        }

        string userName = RemoteSessionManager.GetSessionInfo(sessionId).username;
        dsViewLP.ViewLPListDataTable dataTable = CManagerLP.GetLPList(userName);
        // Same name filter and access rule as `GetLPDetails`; the LP itself is then opened by name
        // through `LPManager.OpenLP`.
        dsViewLP.ViewLPListRow[] arrRows = (dsViewLP.ViewLPListRow[])dataTable.Select(string.Format("{0}='{1}'", dataTable.LPNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(requestLPExecution.lpName)));
        if (arrRows.Length == 0) {
          return new ResponseLPExecution {
            fatalErrorMsg = "LP does not exist or is not accessible",
            results = null
          };
        }

        dsViewLP.ViewLPListRow row = arrRows[0];

        LPLineSet lpLineSet = LPManager.OpenLP(requestLPExecution.lpName, requestLPExecution.copy);
        List<LPLineEP> lpLineEPList = new List<LPLineEP>();
        for (int i = 0; i < lpLineSet.Count; i++) {
          LPLineEP lpLineEP = lpLineSet.GetLine(i) as LPLineEP;
          if (lpLineEP != null) {
            lpLineEPList.Add(lpLineEP);
          }
        }

        // One variable set is added per EP line, in line order, whether or not the client sent
        // values for it.
        List<LPVariableSet> lpVariables = new List<LPVariableSet>();
        foreach (LPLineEP lpLineEP in lpLineEPList) {
          LPVariableSet varSet = LPVariableManager.GetEPVariables(lpLineEP);
          // The values for each line are found by matching the line's report id against `epId`.
          // Two request entries with the same id make `SingleOrDefault` throw, and a null array
          // throws as well.
          LPRuntimeVarSetFilled fill = requestLPExecution.runtimeVarSetFilledArr.Where(r => r.epId == lpLineEP.idReport).SingleOrDefault();
          if (fill != null) {
            FillRuntimeVars(varSet.list, fill.runtimeVarFilledArr);
          }

          lpVariables.Add(varSet);
        }

        string fatalErrorMsg;
        // Blocks until the worker finishes; a fatal message or cancellation returns no items.
        List<CLPStepExportResult> res = ActualExecuteLP(lpLineSet, lpVariables, requestLPExecution.lpName, out fatalErrorMsg);
        if (fatalErrorMsg != null) {
          return new ResponseLPExecution {
            fatalErrorMsg = fatalErrorMsg,
            results = null
          };
        }

        // Each step adds zero or more items: a failed step with no results adds one item per error
        // message, a no-data step with no results adds one item with its message, and every step's
        // own results add one item each.
        List<LPExecutionItem> lpExecutionItems = new List<LPExecutionItem>();
        // Root used to resolve each successful result's absolute path before it is made relative
        // for `GetEPFile`.
        string exportDir = FolderManager.GetAppDirectory();
        foreach (CLPStepExportResult el in res) {
          bool resultedInData;

          CLPStepExportResult_Failure stepF = el as CLPStepExportResult_Failure;
          if (stepF != null) {
            resultedInData = false;
            // Step-level messages are reported only when the step has no single results; otherwise
            // the loop at the end reports those results instead.
            if (stepF.results == null || stepF.results.Count == 0) {
              if (stepF.errorMessages != null) {
                foreach (string msg in stepF.errorMessages) {
                  lpExecutionItems.Add(new LPExecutionItem {
                    errorMsg = msg,
                    relFilePath = null,
                    successMsg = null,
                    resultedInData = false
                  });
                }
              }
            }
          }
          else {
            CLPStepExportResult_NoData stepD = el as CLPStepExportResult_NoData;
            if (stepD != null) {
              // This local is then inverted for the step's success items below: items from a
              // no-data step report `resultedInData` false, while those from failed or successful
              // steps report true.
              resultedInData = true;
              if (stepD.results == null || stepD.results.Count == 0) {
                lpExecutionItems.Add(new LPExecutionItem {
                  errorMsg = null,
                  relFilePath = null,
                  successMsg = stepD.message,
                  resultedInData = false
                });
              }
            }
            else {
              // A successful step adds nothing here; its items come only from the results loop
              // below.
              CLPStepExportResult_Success stepS = el as CLPStepExportResult_Success;
              if (stepS != null) {
                resultedInData = false;
              }
              else {
                throw new Exception("Unknown CLPStepExportResult-based class.");
              }
            }
          }

          // A null or empty result list adds no items, so a successful step without results is
          // silent.
          if (el.results != null && el.results.Count > 0) {
            foreach (SingleExportResult sRes in el.results) {
              SingleExportResult_Success sResS = sRes as SingleExportResult_Success;
              if (sResS != null) {
                string absFilePath = sResS.GetAbsFilePath(exportDir);
                string relFilePath = FolderManager.GetRelativePath(absFilePath);
                // Example: a no-data step with one successful file yields an item with a relative
                // path and `resultedInData` false; the same file from a successful step yields
                // true.
                lpExecutionItems.Add(new LPExecutionItem {
                  errorMsg = null,
                  relFilePath = relFilePath,
                  successMsg = sResS.Message,
                  resultedInData = !resultedInData
                });
              }
              else {
                // Failed single results always report `resultedInData` false, whichever kind of
                // step produced them.
                SingleExportResult_Failure sResF = sRes as SingleExportResult_Failure;
                if (sResF != null) {
                  lpExecutionItems.Add(new LPExecutionItem {
                    errorMsg = sResF.ErrorMessage,
                    relFilePath = null,
                    successMsg = null,
                    resultedInData = false
                  });
                }
                else {
                  throw new Exception("Unknown SingleExportResult-based class.");
                }
              }
            }
          }
        }

        return new ResponseLPExecution {
          fatalErrorMsg = null,
          results = lpExecutionItems.ToArray()
        };
      }
      catch (Exception ex) {
        return new ResponseLPExecution {
          fatalErrorMsg = ex.Message,
          results = null
        };
      }
    }

    /// <summary>
    /// Streams a file named by a relative path that an execution returned. Every refusal or error
    /// yields null instead of a message.
    /// </summary>
    public Stream GetEPFile(RequestEPFile requestEPFile) {
      try {
        int sessionId = requestEPFile.sessionId;
        MarkWSThread(sessionId);
        if (!RemoteSessionManager.IsSessionAlive(sessionId)) {
          return null;
        }

        // The relative path is resolved against the application's folders, then checked below so
        // that it can't leave the application directory.
        string absFilePath = FolderManager.GetAbsolutePath(requestEPFile.relFilePath);
        if (!IsInsideFolder(absFilePath, FolderManager.GetAppDirectory())) {
          return null;
        }
        // The stream is returned open, read-only and shared for reading; closing it is left to the
        // caller of this method.
        return new FileStream(absFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
      }
      catch {
        return null;
      }
    }

    /// <summary>
    /// True only when `path`, once made absolute, lies below `folder`. An empty or null folder
    /// stands for the current directory.
    /// </summary>
    static bool IsInsideFolder(string path, string folder) {
      string fullFolder = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
      // The trailing separator stops prefix matches on sibling folders. Example: with folder
      // "C:\app", the path "C:\app2\f.csv" would match "C:\app" but not "C:\app\".
      if (!fullFolder.EndsWith(Path.DirectorySeparatorChar.ToString())) {
        fullFolder += Path.DirectorySeparatorChar;
      }
      // `GetFullPath` resolves ".." segments before the comparison, so "C:\app\out\..\f.csv"
      // becomes "C:\app\f.csv" and is accepted.
      string fullPath = Path.GetFullPath(path);
      // The comparison ignores case. The folder itself ("C:\app" with no trailing separator)
      // returns false, because it lacks the added separator.
      return fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
    }
  }
}
