/*
 * Exposes dashboard, dashlet and runtime-variable data to remote callers through ASMX web methods,
 * most of which do their work only when ManagerWebService.RequestIsAuthorized accepts the
 * encrypted user name and time stamp. A dashboard refresh sets the current user and clears
 * variables. It then records the dashboard owner and instance mode on DashboardParamsManager and
 * exports each related LP in turn. Runtime variables make a round trip as base64 BinaryFormatter
 * text: GetRuntimeVariables gathers every related LP's variable sets and tags each with its LP
 * name, and RunningDashRefreshWithRuntimeVariables reads them back through LPVariableSetBinder and
 * hands each LP only its own sets. Dashlet image and level paths are rewritten for the caller when
 * a non-owner views a dashboard that allows multiple instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Web;
using System.Web.Services;
using System.Web.UI;

using eXPorter2WebApplication.WebLogic;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2Logic.lp;
using eXPorter2Utils;
using eXPorter2Logic.variables;
using eXPorter2WebApplication.iBuilder;
using eXPorter2Configuration;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;



namespace eXPorter2WebApplication.iBuilder
{
    [WebService(Namespace = "http://localhost/exporter")]
    [System.ComponentModel.ToolboxItem(false)]
    public class DashletService : System.Web.Services.WebService
    {
        [WebMethod]
        public dsViewDash.ViewDashboardDataTable GetDashboardList(
            string userName,
            string timeStamp)
        {
            dsViewDash.ViewDashboardDataTable dt = null;

            if (ManagerWebService.RequestIsAuthorized( userName, timeStamp ))
            {
                dt = CManagerDashboard.GetWholeDashboardList();
            }

            return dt;
        }

        [WebMethod]
        public ds1.DashTypeDataTable GetDashboardTypeList(
            string userName,
            string timeStamp)
        {
            if (ManagerWebService.RequestIsAuthorized( userName, timeStamp ))
            {
                return CManagerDashTypes.GetDashTypes();
            }

            return null;
        }

        [WebMethod(EnableSession=true)]
        public void RunningDashRefreshWithRuntimeVariables(
            string dashboardName,            
            string userName,
            string timeStamp,
            string base64LpVariableSetList)
        {
            if (ManagerWebService.RequestIsAuthorized( userName, timeStamp ))
            {
                // Authorization runs on the encrypted name, and only after it passes is the plain
                // user name recovered for User.Construct.
                userName = ManagerWebService.Decrypt(userName, timeStamp);

                User user = eXPorter2Logic.User.Construct( userName, false);
                // The user lookup below reads the name back from Current.user, so this assignment
                // has to come first.
                Current.user = user;

                // Variables are cleared before any LP is opened or exported in this request.
                CVariableManager.ClearAll();

                // Sets user language
                //

                ds1.UserRow user1Row = CManagerUsers.GetUser(Current.user.UserName);

                HttpCookie c = new HttpCookie("UserLanguage");

                c.Value = user1Row.Lang.ToString();

                

                // Turns the base64 text back into the serialized bytes; text that is not valid
                // base64 throws a FormatException here, before anything is exported.
                byte[] serializedList = Convert.FromBase64String(base64LpVariableSetList);

                MemoryStream ms = new MemoryStream(serializedList);



                BinaryFormatter deserializer = new BinaryFormatter();

                // The binder decides which types the formatter may create; any other type in the
                // payload ends deserialization with a SerializationException.
                deserializer.Binder = new LPVariableSetBinder();

                ms.Position = 0;



                // The as cast yields null when the payload holds some other allowed type, and
                // every LP is then exported with an empty variable list.
                List<LPVariableSet> lpVariableSetList = deserializer.Deserialize(ms) as List<LPVariableSet>;



                // Options are looked up by dashboard name alone here, while GetDashboardOptions
                // also passes the owner.
                DashboardOptions dashboardOptions = DashboardDetailsCtrl.LoadDashboardOptions(dashboardName);



                // These values are assigned through the type name, so they are static, and every
                // LP exported in the loop below sees the same owner and instance mode.
                DashboardParamsManager.dashboardOwner             = dashboardOptions.owner;

                DashboardParamsManager.maintainSeparateInstances  = dashboardOptions.separateInstances;



                // A dashboard with no related LPs, null or empty, finishes after the user and
                // option setup without exporting anything.
                if (dashboardOptions.relatedLPs != null && dashboardOptions.relatedLPs.Count > 0)
                {
                    foreach (string lpName in dashboardOptions.relatedLPs)
                    {
                        // LPs are opened with true here, while GetRuntimeVariables and
                        // HasDashboardRuntimeVars pass false.
                        LPLineSet lpLineSet = LPManager.OpenLP(lpName, true);



                        List<LPVariableSet> lpVariableSetListForThisLP = new List<LPVariableSet>();



                        // Example: for a payload with sets tagged LP1, LP2, LP1 and related LPs
                        // LP1 then LP2, LP1 is exported with two sets and LP2 with one. A set
                        // whose tag matches no related LP is never used.
                        if (lpVariableSetList != null)
                        {
                            foreach (LPVariableSet lpVariableSet in lpVariableSetList)
                            {
                                if (lpVariableSet.lpName == lpName)
                                {
                                    lpVariableSetListForThisLP.Add(lpVariableSet);
                                }
                            }
                        }

                        // One export per related LP, in list order; an exception from one export
                        // leaves the method, so later LPs are not run.
                        RunningLPCtrl.ActualExport(lpLineSet, lpVariableSetListForThisLP, null, null, lpName);

                    } // foreach (string lpName in dashboardOptions.relatedLPs)
                } // if (dashboardOptions.relatedLPs != null && dashboardOptions.relatedLPs.Count > 0)                
            } // if (ManagerWebService.RequestIsAuthorized( userName, timeStamp ))
        } // public void RunningDashRefreshWithRuntimeVariables(
        




        [WebMethod(EnableSession = true)]
        public void RunningDashRefresh(
            string dashboardName,            
            string userName,
            string timeStamp)
        {
            if (ManagerWebService.RequestIsAuthorized( userName, timeStamp ))
            {
                userName = ManagerWebService.Decrypt(userName, timeStamp);

                User user = eXPorter2Logic.User.Construct( userName, false);
                Current.user = user;

                CVariableManager.ClearAll();

                ds1.UserRow user1Row = CManagerUsers.GetUser(Current.user.UserName);

                // Sets user language
                //

                HttpCookie c = new HttpCookie("UserLanguage");

                c.Value = user1Row.Lang.ToString();



                // Because the list stays null, the filter below never runs, and every LP is
                // exported with a new empty list.
                List<LPVariableSet> lpVariableSetList = null;



                DashboardOptions dashboardOptions = DashboardDetailsCtrl.LoadDashboardOptions(dashboardName);



                DashboardParamsManager.dashboardOwner             = dashboardOptions.owner;

                DashboardParamsManager.maintainSeparateInstances  = dashboardOptions.separateInstances;



                if (dashboardOptions.relatedLPs != null && dashboardOptions.relatedLPs.Count > 0)
                {
                    foreach (string lpName in dashboardOptions.relatedLPs)
                    {
                        LPLineSet lpLineSet = LPManager.OpenLP(lpName, true);



                        List<LPVariableSet> lpVariableSetListForThisLP = new List<LPVariableSet>();



                        if (lpVariableSetList != null)
                        {
                            foreach (LPVariableSet lpVariableSet in lpVariableSetList)
                            {
                                if (lpVariableSet.lpName == lpName)
                                {
                                    lpVariableSetListForThisLP.Add(lpVariableSet);
                                }
                            }
                        }

                        RunningLPCtrl.ActualExport(lpLineSet, lpVariableSetListForThisLP, null, null, lpName);

                    } // foreach (string lpName in dashboardOptions.relatedLPs)
                } // if (dashboardOptions.relatedLPs != null && dashboardOptions.relatedLPs.Count > 0)                
            } // if (ManagerWebService.RequestIsAuthorized( userName, timeStamp ))
        } // public void RunningDashRefresh(
        

        [WebMethod(EnableSession=true)]
        public string GetRuntimeVariables(
            string dashboardName,            
            string userName,
            string timeStamp)
        {
            string base64SerializedObject = null;



            if (ManagerWebService.RequestIsAuthorized( userName, timeStamp ))
            {
                userName = ManagerWebService.Decrypt(userName, timeStamp);



                User user = eXPorter2Logic.User.Construct( userName, false);

                Current.user = user;



                CVariableManager.ClearAll();



                ds1.UserRow user1Row = CManagerUsers.GetUser(Current.user.UserName);



                // Sets user language
                //

                HttpCookie c = new HttpCookie("UserLanguage");

                c.Value = user1Row.Lang.ToString();



                List<LPVariableSet> lpVariableSetList = new List<LPVariableSet>();



                DashboardOptions dashboardOptions = DashboardDetailsCtrl.LoadDashboardOptions(dashboardName);

                

                if (dashboardOptions.relatedLPs != null && dashboardOptions.relatedLPs.Count > 0)
                {
                    foreach (string lpName in dashboardOptions.relatedLPs)
                    {
                        LPLineSet lpLineSet = LPManager.OpenLP(lpName, false);

                        // The cast gives the null argument the int? type for this call.
                        List<LPVariableSet> lpVariableSetListForThisLP = LPManager.LoadLPVariableSetList(lpName, lpLineSet, (int?)null);


                        // LPs with a null or empty variable list add nothing to the combined list.
                        if (lpVariableSetListForThisLP != null && lpVariableSetListForThisLP.Count > 0)
                        {
                            // sets lpName to each LPVariableSet to let us know later what requires that
                            //

                            foreach (LPVariableSet lpVariableSet in lpVariableSetListForThisLP)
                                lpVariableSet.lpName = lpName;



                            // Sets are appended in related-LP order, so each LP's sets stay
                            // together in the combined list.
                            lpVariableSetList.AddRange(lpVariableSetListForThisLP);


                        }

                    }
                }



               

                // Serialize lpVariableSrtList and pass it into base64Binary to remote invoker, after then,
                // in RunningDashRefreshWithRuntimeVariables, will deserialize it into an object again.


                BinaryFormatter binaryFormatter = new BinaryFormatter();
                {
                    using (Stream stream = new MemoryStream())
                    {
                        // The list is serialized into memory and then turned into base64, so the
                        // binary payload can travel as a plain string in the SOAP reply.
                        binaryFormatter.Serialize(stream, lpVariableSetList);

                        base64SerializedObject = Convert.ToBase64String(((MemoryStream)stream).ToArray());
                    }
                }
            } // if (ManagerWebService.RequestIsAuthorized( userName, timeStamp ))

            return (base64SerializedObject);
        } // public string GetRuntimeVariables(

        [WebMethod]
        public DashboardOptions GetDashboardOptions(
        string dashboardName,
        string userName,
        string timeStamp)
        {
            DashboardOptions dashboardOptions = null;


            if (ManagerWebService.RequestIsAuthorized(userName, timeStamp))
            {

                string dashboardOwner = eXPorter2WebApplication.WebLogic.ManagerWebService.Decrypt(userName, timeStamp);

                // The options returned here can be passed back to HasDashboardRuntimeVars.
                dashboardOptions = DashboardManager.LoadDashboardOptions(dashboardName, dashboardOwner);
            }

            return dashboardOptions;
        }

        [WebMethod(EnableSession=true)]
        public bool HasDashboardRuntimeVars(
            DashboardOptions dashOptions,
            string userName,
            string timeStamp)
        {
            LPLineSet lpLineSet;
            List<LPVariableSet> lpVariableSetList;

            // Reset user to eLP obejct that it has changed. This is required to operate with variables directly.
            //


            string decryptedUserName = eXPorter2WebApplication.WebLogic.ManagerWebService.Decrypt(userName, timeStamp);



            // The user is rebuilt and variables are cleared so the variable lists below are loaded
            // for this user.
            User user = eXPorter2Logic.User.Construct( decryptedUserName, false);

            Current.user = user;

            CVariableManager.ClearAll();



            ds1.UserRow user1Row = CManagerUsers.GetUser(Current.user.UserName);



            // Sets user language
            //

            HttpCookie c = new HttpCookie("UserLanguage");

            c.Value = user1Row.Lang.ToString();



            bool hasVariables = false;



            if (ManagerWebService.RequestIsAuthorized( userName, timeStamp))
            {
                if (dashOptions.relatedLPs != null && dashOptions.relatedLPs.Count > 0)
                {
                    foreach (string visibleLPName in dashOptions.relatedLPs)
                    {
                        lpLineSet = LPManager.OpenLP(visibleLPName, false);

                        lpVariableSetList = LPManager.LoadLPVariableSetList(visibleLPName, lpLineSet, (int?)null);



                        // hasVariables is never set back to false, so one LP with variables is
                        // enough for true even if later LPs have none.
                        if (lpVariableSetList != null && lpVariableSetList.Count > 0)
                            hasVariables = true;                            
                    }
                }
            }
            return (hasVariables);
        }
            
           


        [WebMethod]
        public string GetRuntimeVar(int idRunVar, string userName, string timeStamp)
        {
            CVariableRuntime runVar = null;

            if (ManagerWebService.RequestIsAuthorized(userName, timeStamp))
            {                
                runVar = ManagerVariables.GetRuntimeVar(idRunVar);
            }



            IFormatter formatter = new BinaryFormatter();

            Stream stream = new MemoryStream();

            // The cast to Object makes the Serialize call take the variable as a plain object
            // graph.
            formatter.Serialize(stream, (Object) runVar);

            string serializedData = Convert.ToBase64String(((MemoryStream) stream).ToArray());



            return serializedData;
        }



        [WebMethod]
        public ds1.VarRuntimeDataTable GetDataByIDVarRuntime(int idVarRuntime, string userName, string timeStamp)
        {
            ds1.VarRuntimeDataTable dt = null;

            if (ManagerWebService.RequestIsAuthorized(userName, timeStamp))
            {
                using (VarRuntimeTableAdapter adapter = AdapterManager.Create<VarRuntimeTableAdapter>())
                {
                    dt = adapter.GetDataByIDVarRuntime(idVarRuntime);
                }
            }

            return dt;
        }





        [WebMethod]
        public ds1.DashletDataTable GetDashletListByDashboardName(
            string dashboardName,
            string userName,
            string timeStamp)
        {
            ds1.DashletDataTable dt = null;

            if (ManagerWebService.RequestIsAuthorized( userName, timeStamp ))
            {
                dt = CManagerDashboard.GetDashlets(dashboardName);
            }

            return dt;
        }



        [WebMethod]
        public DashletInfo GetDashletInfo(
            string dashboardName,
            string dashletName,            
            string userName,
            string timestamp)
        {
            DashletInfo dashletInfo = null;



            if (ManagerWebService.RequestIsAuthorized( userName, timestamp ))
            {
                string decriptedUserName = eXPorter2WebApplication.WebLogic.ManagerWebService.Decrypt(userName, timestamp);


                // The decrypted caller name takes part in the lookup, so a dashboard that exists
                // but is not available to this caller gives a null row.
                dsViewDash.ViewDashboardRow dashRow = CManagerDashboard.GetDashboard(dashboardName, decriptedUserName, EDemoInclude.None);



                ds1.DashletDataTable dashletDataTable = CManagerDashboard.GetDashlets(dashboardName);


                if (dashRow != null)
                {
                    DashletOptions dashletOptions = null;



                    // The first row whose Name equals dashletName is used. If no row matches,
                    // dashletOptions stays null and DashletInfo is still built with it.
                    foreach (ds1.DashletRow dashletRow in dashletDataTable)
                    {
                        if (dashletRow.Name == dashletName)
                        {
                            dashletOptions = new DashletOptions();
                            dashletOptions.name = dashletRow.Name;

                            if (!dashletRow.IsSummaryNull())
                                dashletOptions.summary = dashletRow.Summary;

                            dashletOptions.imageFilePath =
                                GetImageFilePath(dashRow.Owner, decriptedUserName, dashRow.AllowMultipleInstances, dashletRow.PathImage);

                            // When there is no level XML, the loop ends here and levelPaths is
                            // left unset.
                            if (dashletRow.IsPathLevelsXmlNull())
                                break;
                            
                            dashletOptions.levelPaths =
                                GetLevelPaths(dashletRow.PathLevelsXml, dashRow.Owner, decriptedUserName, dashRow.AllowMultipleInstances);



                            break;
                        }
                    }



                    dashletInfo = new DashletInfo( dashletOptions, decriptedUserName,
                        dashRow.Owner, dashRow.AllowMultipleInstances );



                    // Refresh is granted to the owner in any case and to other users only when the
                    // dashboard allows it; for example, a non-owner viewing a dashboard whose
                    // AllowRefresh is false gets allowRefresh left at its default.
                    if ( dashRow.Owner == decriptedUserName ||
                        dashRow.AllowRefresh)
                        dashletInfo.allowRefresh = true;
                }
                else
                {
                    // The dashboard should not be displayed. This could happen when a user has revoked
                    // its sharedness after then another user tries to display that dashboard in a minute
                    //
                    dashletInfo = new DashletInfo {authorized = false};
                }
            }



            return (dashletInfo);

        }




        /// <summary>
        /// Returns imageSrc unchanged unless the owner is known, differs from the caller, and the
        /// dashboard allows multiple instances. Only in that case is it rewritten by FolderUtils
        /// for the caller. Example: owner UserA, caller UserB, multiple instances off leaves the
        /// path as it is.
        /// </summary>
        private string GetImageFilePath(string dashboardOwner,
            string userName, bool allowMultipleInstances, string imageSrc)
        {
            // This code transforms each individual relFilePath to another one depending on current
            // ownership.
            //

            if ( dashboardOwner != null && dashboardOwner != userName)
            {
                // When current user does request another user's dashboard dashlets,
                // accessibility to files is differ from that of owner's.
                // For example, a file that should be accessible as ../../usWeRs/UserA/File1.htm by
                // UserA may require to be accessed as ../../UserA/File1.htm by another user.

                // ../../usWeRs/    UserA/      File1.htm
                // ../../          UserA/       File1.htm

                if (allowMultipleInstances)
                {
                    // in this case a leading '../../' is removed from a relating filepath
                    //
                    imageSrc = FolderUtils.GetRelFilePathAtAnotherUser(imageSrc, userName);
                }
            }



            return (imageSrc);
        }

        
        
        
        
         /// <summary>
         /// Parses the level XML into relative paths and applies to each path the same rewrite rule
         /// as GetImageFilePath, keeping their order. Returns null when XmlStringToValues gives
         /// null, so callers can tell no list apart from an empty one.
         /// </summary>
         private List<string> GetLevelPaths(string levelPathsXml, 
            string dashboardOwner, string userName, bool allowMultipleInstances)
        {
            List<string> filePaths = null;



            // This code transforms each individual relFilePath to another one depending on current
            // ownership.
            //

            List<string> relFilePaths = XmlManager.XmlStringToValues(levelPathsXml);

            if (relFilePaths != null)
            {
                filePaths = new List<string>();

                string filePath;

                foreach (string relFilePath in relFilePaths)
                {
                    filePath = relFilePath;

                    if ( dashboardOwner != null && dashboardOwner != userName)
                    {
                        // When current user does request another user's dashboard dashlets,
                        // accessibility to files is differ from that of owner's.
                        // For example, a file that should be accessible as ../../usWeRs/UserA/File1.htm by
                        // UserA may require to be accessed as ../../UserA/File1.htm by another user.

                        // ../../usWeRs/    UserA/      File1.htm
                        // ../../          UserA/       File1.htm

                        if (allowMultipleInstances)
                        {
                            // in this case a leading '../../' is removed from a relating filepath
                            //
                            filePath = FolderUtils.GetRelFilePathAtAnotherUser(relFilePath, userName);
                        }
                    }

                    filePaths.Add(filePath);
                }
            }



            return (filePaths);
        }

        

        // Confirms whether imageFileRelPath is actually a file or not. 
        // Only when it is truely a file, this method updates the original path passed by another agent.
        //

        [WebMethod]
        public string[] ConfirmFilePath(string userName, string timestamp, string fileUrl, string relativePath)
        {
            string fileConfirmedUrl = null;
            string fileNotFoundMessage = "not found";


            if (ManagerWebService.RequestIsAuthorized( userName, timestamp ))
            {
                // This maps relative path name (e.g., /exporter/UserData/UserName/LP1/ ) to
                // directory path of the server (e.g., C:/project/eXPorter2WebApplication/ )
                //                    
                Server.MapPath(relativePath);

                // Forward slashes become backslashes so the path can be appended to the
                // application directory as a Windows file path.
                relativePath = relativePath.Replace('/', '\\');   // relFilePathIncludingFile[0] is like UserData/...

                FileInfo fileInfo = new FileInfo( FolderManager.GetAppDirectory() + relativePath );



                if (fileInfo != null && fileInfo.Exists)
                {
                    fileConfirmedUrl = fileUrl;

                    fileNotFoundMessage = "OK";
                }
                else
                {
                    string fileUrlPattern = "/UserData/";

                    // The fallback URL is built from the part of fileUrl before the first
                    // "/UserData/".
                    int index = fileUrl.IndexOf(fileUrlPattern);



                    // Because the test is index > 0, a fileUrl without the pattern, or with it at
                    // position 0, leaves the URL null while the message stays "not found".
                    if (index > 0)
                    {
                        fileUrl = fileUrl.Remove(index);



                        fileConfirmedUrl = fileUrl + @"images/filenotfound.gif";
                    }
                }

            } // RequestIsAuthorized



            return new string[] { fileConfirmedUrl, fileNotFoundMessage };
        } // ConfirmFilePath






        [WebMethod]
        public string GetRelFilePathAtAnotherUser(string userName, string timeStamp, string relFileSrc)
        {
            string relFileSrcChanged = null;
            


            if (ManagerWebService.RequestIsAuthorized( userName, timeStamp ))
            {
                userName = ManagerWebService.Decrypt(userName, timeStamp);

                relFileSrcChanged = FolderUtils.GetRelFilePathAtAnotherUser(relFileSrc, userName);
            }



            return (relFileSrcChanged);
        } // GetRelFilePathAtAnotherUser



        // Restricts deserialization of client-supplied data to the application's own types
        // and a few well-known framework types.
        //
        private sealed class LPVariableSetBinder : SerializationBinder
        {
            /// <summary>
            /// Names are compared with Type.FullName. A closed generic such as List&lt;int&gt; is
            /// checked through its open definition List`1, so only definitions and non-generic
            /// types need to be listed here.
            /// </summary>
            private static readonly string[] allowedFrameworkTypes = new string[]
            {
                "System.Collections.Generic.List`1",
                "System.Collections.Generic.Dictionary`2",
                "System.Collections.Generic.KeyValuePair`2",
                "System.Collections.Generic.GenericEqualityComparer`1",
                "System.Collections.Generic.ObjectEqualityComparer`1",
                "System.Nullable`1",
                "System.Guid",
                "System.DateTime",
                "System.Decimal"
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Passing false makes an unknown name return null instead of throwing, so unknown
                // and disallowed types end in the same SerializationException.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);

                if (type == null || !IsAllowedType(type))
                    throw new SerializationException("Type not allowed: " + typeName);

                return type;
            }

            private static bool IsAllowedType(Type type)
            {
                // Arrays are judged by their element type; string[][] recurses twice and is
                // accepted because of string.
                if (type.IsArray)
                    return IsAllowedType(type.GetElementType());

                // Primitives, string and object are accepted outright.
                if (type.IsPrimitive || type == typeof(string) || type == typeof(object))
                    return true;

                // A closed generic passes only if its definition and every type argument pass.
                // Dictionary<string, Guid> is accepted, but Dictionary<string, Uri> is refused
                // because System.Uri is not primitive, not listed and not from an eXPorter2
                // assembly.
                if (type.IsGenericType && !type.IsGenericTypeDefinition)
                    return IsAllowedType(type.GetGenericTypeDefinition()) &&
                        type.GetGenericArguments().All(IsAllowedType);

                // Any type whose assembly simple name begins with "eXPorter2" is accepted. The
                // comparison is ordinal, so it is case-sensitive.
                if (type.Assembly.GetName().Name.StartsWith("eXPorter2", StringComparison.Ordinal))
                    return true;

                // Whatever remains is allowed only if its full name is in the list above.
                return allowedFrameworkTypes.Contains(type.FullName);
            }
        }
    }
}
