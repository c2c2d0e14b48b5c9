/*
 * Creates, deletes and loads dashboards, together with their dashlets, related LP entries and
 * ownership rows, through table adapters, and builds display data for single dashlets.
 * CreateDashboard and DeleteDashboard run inside a TransactionReference and hold the six
 * CManagerDashboard mutexes while they write. On success they commit and return null; on any
 * exception they roll back and return a MyError. After either write, the dashboard list buffers
 * and that dashboard's dashlet and LP buffers are cleared, with useMutexes false. Loading reads
 * through CManagerDashboard. When the viewer is not the owner and separate instances are kept,
 * image and level paths are redirected to the current user's copy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2DataSets.ds2TableAdapters;
using eXPorter2Logic.dashboard;
using eXPorter2Utils;


namespace eXPorter2Logic
{
    public class DashboardManager
    {
        /// <summary>
        /// Looks up localized text stored under the "DashboardManager" resource class.
        /// </summary>
        private static string GetResourceText( string key )
        {
            return ResourceHelper.GetGlobalResourceString( "DashboardManager", key );
        }


        /// <summary>
        /// In this overload the same user is creator and new owner, the creation time is now, there
        /// is no modifier or modification date, and the dashboard is not a demo.
        /// </summary>
        public static MyError CreateDashboard( DashboardOptions dashboardOptions, string userName )
        {
            return CreateDashboard( dashboardOptions, userName, DateTime.Now, null, null, userName, false );
        }

       
        /// <summary>
        /// Writes in a fixed order: the dashboard row first, then one row per dashlet, then one per
        /// related LP, and finally the ownership row for newOwner. All of these writes happen
        /// inside one try block, so a failure at any step rolls back and is returned as a MyError.
        /// </summary>
        public static MyError CreateDashboard( DashboardOptions dashboardOptions, 
                                               string creatorName, DateTime dateCreated, 
                                               string modificatorName, DateTime? dateModified, 
                                               string newOwner, bool isDemo )
        {
            using ( var transRef = new TransactionReference () )
            {
                try
                {
                    // The finally block releases these mutexes on every path, including the error
                    // return.
                    UserMutexesForDashboardDeletion ( true );

                    using ( DashboardTableAdapter dbTable = AdapterManager.Create <DashboardTableAdapter> () )
                    {
                        // Colours are stored as ARGB ints, or null when unset; for example
                        // Color.Red is stored as -65536, which LoadDashboardOptions turns back
                        // into a colour with Color.FromArgb.
                        dbTable.InsertQuery( dashboardOptions.dashboardName,
                                             dashboardOptions.dashTypeName,
                                             dashboardOptions.numOfColumns,
                                             dashboardOptions.summary,
                                             dashboardOptions.bgColor.HasValue ? dashboardOptions.bgColor.Value.ToArgb() : (int?) null,
                                             dashboardOptions.fgColor.HasValue ? dashboardOptions.fgColor.Value.ToArgb() : (int?) null,
                                             creatorName,
                                             dateCreated,
                                             modificatorName,
                                             dateModified,
                                             dashboardOptions.separateInstances,
                                             dashboardOptions.allowRefresh,
                                             isDemo );
                    }

                    // A null or empty dashlet list inserts no dashlet rows and is not an error.
                    if ( dashboardOptions.dashletOptionsList != null && dashboardOptions.dashletOptionsList.Count > 0 )
                    {
                        using ( DashletTableAdapter table = AdapterManager.Create<DashletTableAdapter>() )
                        {
                            for ( int i = 0; i < dashboardOptions.dashletOptionsList.Count; i++ )
                            {
                                DashletOptions options = dashboardOptions.dashletOptionsList[i];

                                List<string> newLevelPaths = new List<string>();
                                // Null entries are dropped before serializing, so [a, null, b] is
                                // stored as two values and the later positions shift down by one.
                                foreach ( string levelPath in options.levelPaths )
                                {
                                    if ( levelPath != null )
                                        newLevelPaths.Add( levelPath );
                                }
                                string levelsXml = XmlManager.ValuesToXml( newLevelPaths.ToArray() ).OuterXml;

                                // The loop index becomes the dashlet's stored position, 0 for the
                                // first dashlet, and is cast to short.
                                table.InsertQuery( dashboardOptions.dashboardName, options.name, (short)i, options.imageFilePath, levelsXml, options.summary );
                            }
                        }
                    }


                    if ( dashboardOptions.relatedLPs != null && dashboardOptions.relatedLPs.Count > 0 )
                    {
                        using ( DashLPTableAdapter table = AdapterManager.Create<DashLPTableAdapter>() )
                        {
                            for ( int i = 0; i < dashboardOptions.relatedLPs.Count; i++ )
                            {
                                // Related LPs keep their list position in the same way, as a short
                                // index starting at 0.
                                table.InsertQuery( dashboardOptions.dashboardName, dashboardOptions.relatedLPs[i], (short) i );
                            }
                        }
                    }

                    // This ownership row is the one DeleteDashboard looks up before it allows a
                    // delete.
                    using ( OwnershipDashboardTableAdapter table = AdapterManager.Create<OwnershipDashboardTableAdapter>() )
                        table.InsertQuery( dashboardOptions.dashboardName, newOwner );

                    // This runs inside the try block, so an exception from the logo handling also
                    // rolls back the inserts above.
                    CLogoManager.OnDashboardCreate( dashboardOptions.dashboardName, dashboardOptions.tmpRelLogoPath );
                    // useMutexes is false because this call already holds the mutexes.
                    ClearBuffersAfterDashboardDeletion( dashboardOptions.dashboardName, false );

                    transRef.CommitIfOwner();
                }
                catch ( Exception ex )
                {
                    // No exception leaves this method; the caller gets it wrapped in a MyError
                    // instead.
                    transRef.RollbackIfOwner ();
                    return new MyError( ex );
                }
                finally
                {
                    UserMutexesForDashboardDeletion ( false );
                }
            }
            // A null return means the dashboard was created.
            return null;
        }


        /// <summary>
        /// Clears four list-wide buffers and the dashlet and related-LP buffers for the named
        /// dashboard, passing useMutexes through to each clear.
        /// </summary>
        public static void ClearBuffersAfterDashboardDeletion( string dashboardName, bool useMutexes)
        {
            CManagerDashboard.ClearDashboardListBuffer( useMutexes );
            CManagerDashboard.ClearWholeDashboardListBuffer( useMutexes );
            CManagerDashboard.ClearGroupDashBuffer( useMutexes );
            CManagerDashboard.ClearViewDashViaGroupBuffer( useMutexes );
            CManagerDashboard.ClearDashletsBuffer( useMutexes, dashboardName );
            CManagerDashboard.ClearRelatedLPsBuffer( useMutexes, dashboardName );
        }

        /// <summary>
        /// Waits on or releases all six mutexes in one fixed array order, and both writers use this
        /// same order. Because a Mutex is owned by a thread, the release call must run on the
        /// thread that acquired them.
        /// </summary>
        private static void UserMutexesForDashboardDeletion ( bool acquire )
        {
            Mutex[] mutexes = new Mutex[] 
                                        {
                                            CManagerDashboard.viewDashboardListMutex, 
                                            CManagerDashboard.viewWholeDashboardListMutex, 
                                            CManagerDashboard.dashletsMutex, 
                                            CManagerDashboard.relatedLPsMutex,
                                            CManagerDashboard.groupDashMutex, 
                                            CManagerDashboard.viewDashViaGroupMutex
                                        };

            foreach ( Mutex mutex in mutexes )
            {
                if ( acquire )
                    mutex.WaitOne();
                else
                    mutex.ReleaseMutex();
            }
        }


        /// <summary>
        /// Deletes a dashboard only if userRequestingAction has an ownership row for it, and
        /// refuses demo dashboards. It first checks ownership, then removes the dashboard as any
        /// user's default, then checks the demo flag, then deletes the row and clears the buffers.
        /// </summary>
        public static MyError DeleteDashboard( string dashboardName, string userRequestingAction )
        {
            using (var transRef = new TransactionReference())
            {
                try
                {
                    UserMutexesForDashboardDeletion ( true );

                    using (var table = AdapterManager.Create<OwnershipDashboardTableAdapter>())
                    {
                        string user = userRequestingAction;
                        ds2.OwnershipDashboardDataTable data = table.GetDataByDetails( user, dashboardName );

                        // With no ownership row, a localized error is returned and nothing is
                        // changed; the finally block still releases the mutexes.
                        if (data.Count == 0)
                        {
                            return new MyError(GetResourceText("NotDashboardOwner"));
                        }
                    }

                    using (UserTableAdapter table = AdapterManager.Create<UserTableAdapter>())
                    {
                        // If the demo check below throws, it does so inside the same try block, so
                        // a rollback is also requested for this change.
                        table.RemoveDefDashboard(dashboardName);
                    }

                    using (DashboardTableAdapter table = AdapterManager.Create<DashboardTableAdapter>())
                    {
                        ds1.DashboardDataTable dbData = table.GetDataByDashboardName(dashboardName);
                        // If no dashboard row is found, the demo check is skipped and the delete
                        // query still runs.
                        if (dbData.Rows.Count > 0 && dbData[0].IsDemo)
                            throw new Exception("You cannot delete demo dashboards.");

                        table.DeleteQuery(dashboardName);
                    }

                    ClearBuffersAfterDashboardDeletion(dashboardName, false);

                    transRef.CommitIfOwner();
                }
                catch (Exception e)
                {
                    transRef.RollbackIfOwner();
                    return new MyError(e);
                }
                finally
                {
                    UserMutexesForDashboardDeletion(false);
                }
            }
            return null;
        }


        /// <summary>
        /// Returns an empty DashboardOptions when the name is null or the dashboard is not visible
        /// to the user under the current demo setting. Otherwise it fills the options from the view
        /// row, its dashlets and its related LPs, and leaves fields for null columns at their
        /// defaults.
        /// </summary>
        public static DashboardOptions LoadDashboardOptions( string dashboardName, string userName )
        {
            DashboardOptions ret = new DashboardOptions();
            if ( dashboardName != null )
            {
                // This setting decides whether demo dashboards can be found by the lookup below.
                EDemoInclude demoInclude = Current.GetDemoDashInclude();

                dsViewDash.ViewDashboardRow viewDashboardRow = CManagerDashboard.GetDashboard( dashboardName, userName, demoInclude );
                if ( viewDashboardRow != null )
                {
                    ret.dashboardName = viewDashboardRow.DashboardName;
                    ret.numOfColumns = viewDashboardRow.ColumnsCount;
                    if ( !viewDashboardRow.IsOwnerNull() )
                        ret.owner = viewDashboardRow.Owner;
                    if ( !viewDashboardRow.IsDashTypeNameNull() )
                        ret.dashTypeName = viewDashboardRow.DashTypeName;
                    if ( !viewDashboardRow.IsSummaryNull() )
                        ret.summary = viewDashboardRow.Summary;
                    if ( !viewDashboardRow.IsDashletBGColourNull() )
                        ret.bgColor = Color.FromArgb( viewDashboardRow.DashletBGColour );
                    if ( !viewDashboardRow.IsDashletFGColourNull() )
                        ret.fgColor = Color.FromArgb( viewDashboardRow.DashletFGColour );
                    ret.allowRefresh = viewDashboardRow.AllowRefresh;
                    ret.separateInstances = viewDashboardRow.AllowMultipleInstances;

                    ds1.DashletDataTable dashletTable = CManagerDashboard.GetDashlets ( dashboardName );
                    ret.dashletOptionsList = new List<DashletOptions> ( dashletTable.Count );
                    foreach ( ds1.DashletRow dashletRow in dashletTable )
                    {
                        DashletOptions dashletOptions = new DashletOptions();
                        dashletOptions.name = dashletRow.Name;
                        if ( !dashletRow.IsSummaryNull () )
                            dashletOptions.summary = dashletRow.Summary;
                        dashletOptions.imageFilePath = dashletRow.PathImage;
                        if ( !dashletRow.IsPathLevelsXmlNull () )
                            dashletOptions.levelPaths = XmlManager.XmlStringToValues ( dashletRow.PathLevelsXml );
                        ret.dashletOptionsList.Add ( dashletOptions );
                    }


                    var relLPs = CManagerDashboard.GetRelatedLPs ( dashboardName );
                    // The related LPs are copied into a new list.
                    ret.relatedLPs = new List<string> ( relLPs );
                }
            }
            return ret;
        }


        /// <summary>
        /// Builds the display data for one dashlet. It redirects the image path when needed,
        /// records the image's last write time if the file exists, and marks the dashlet reachable
        /// when it has any level paths.
        /// </summary>
        public static CDashboardColData CreateDashboardColData( DashletOptions dashletOptions, int dashletIndex )
        {
            string name = dashletOptions.name;
            string summary = dashletOptions.summary;
            string imageFilePath = dashletOptions.imageFilePath;

            // ako uste ne e snimena notifikacijata, znci ne treba
            // da se zema u settings od owner-ot, tuku od trenutniot user
            if (
                    ( DashboardParamsManager.dashboardOwner != null ) &&
                    ( DashboardParamsManager.dashboardOwner != Current.user.UserName ) &&
                    ( DashboardParamsManager.maintainSeparateInstances )
                )
            {
                imageFilePath = FolderUtils.GetRelFilePathAtAnotherUser( imageFilePath, Current.user.UserName );
            }


            // The relative path is appended directly to the app directory. If the file is missing,
            // lastWriteDateTime stays null and the method still returns.
            FileInfo imgFileInfo = new FileInfo( FolderManager.GetAppDirectory() + imageFilePath );
            DateTime? lastWriteDateTime = null;
            if ( imgFileInfo != null && imgFileInfo.Exists )
                lastWriteDateTime = imgFileInfo.LastWriteTime;

            // The dashlet counts as reachable only when it has at least one level path, whether or
            // not the image file exists.
            bool isReachable = dashletOptions.levelPaths != null && dashletOptions.levelPaths.Count > 0;

            return new CDashboardColData
                (
                      name
                    , summary
                    , imageFilePath
                    , lastWriteDateTime
                    , dashletIndex
                    , isReachable
                );
        }



        /// <summary>
        /// Returns an image URL with its width and height, or a placeholder with null dimensions
        /// when the file is missing. The sid parameter is the file's last-write ticks, so the URL
        /// changes each time the file is rewritten.
        /// </summary>
        public static CDashImageInfo GetImageInfo( string relPath )
        {
            // ako uste ne e snimena notifikacijata, znci ne treba
            // da se zema u settings od owner-ot, tuku od trenutniot user
            if (
                    ( DashboardParamsManager.dashboardOwner != null ) &&
                    ( DashboardParamsManager.dashboardOwner != Current.user.UserName ) &&
                    ( DashboardParamsManager.maintainSeparateInstances )
                )
            {
                relPath = FolderUtils.GetRelFilePathAtAnotherUser( relPath, Current.user.UserName );
            }


            // Unlike CreateDashboardColData, this method resolves the path with
            // FolderManager.GetAbsolutePath rather than by concatenation.
            var filePath = FolderManager.GetAbsolutePath( relPath );
            var fileInfo = new FileInfo( filePath );
            DateTime? lastWriteDateTime = null;
            if ( fileInfo != null && fileInfo.Exists )
                lastWriteDateTime = fileInfo.LastWriteTime;
            else
                return new CDashImageInfo( "~/images/filenotfound.gif", null, null );

            // The file is opened only to read its pixel size, and the stream and image are
            // disposed before the method returns.
            using ( var stream = new FileStream( filePath, FileMode.Open, FileAccess.Read ) )
            {
                using ( var image = Image.FromStream( stream ) )
                {
                    var width = image.Width;
                    var height = image.Height;
                    return new CDashImageInfo( string.Format( "~/dashboards/DashImage.aspx?path={0}&sid={1}", Utils.UrlEncode( relPath ), (lastWriteDateTime.HasValue ? lastWriteDateTime.Value.Ticks : 0) ), width, height );
                }
            }
        }


        /// <summary>
        /// Reloads the options for the current user and looks only at the first level path of the
        /// dashlet at data.dashletIndex. If that path's extension is in neither the image list nor
        /// the HTML list, the path becomes downloadPath; otherwise levelAddressDashletIndex is set
        /// to the dashlet index.
        /// </summary>
        public static void FillLevelAddress( string dashName, CDashboardColData data )
        {
            var dashOpts = LoadDashboardOptions( dashName, Current.user.UserName );
            if ( dashOpts.dashletOptionsList != null && dashOpts.dashletOptionsList.Count > 0 
                && dashOpts.dashletOptionsList[ data.dashletIndex ].levelPaths != null && dashOpts.dashletOptionsList[ data.dashletIndex ].levelPaths.Count > 0 )
            {
                var dashletOptions = dashOpts.dashletOptionsList[ data.dashletIndex ];
                var levelPath = dashletOptions.levelPaths[0];
                if ( levelPath != null )
                {
                    // The extension keeps its dot and is lowercased, so "Data.XLSX" gives ".xlsx"
                    // before the lookup in the Constants arrays.
                    var ext = Path.GetExtension( levelPath ).ToLower();
                    if ( Array.IndexOf<string>( Constants.imageExtensions, ext ) < 0 && 
                        Array.IndexOf<string>( Constants.htmlExtensions, ext ) < 0 )
                    {
                        // ako uste ne e snimena notifikacijata, znci ne treba
                        // da se zema u levelPath od owner-ot, tuku od trenutniot user
                        if (
                                ( dashOpts.owner != null ) &&
                                ( dashOpts.owner != Current.user.UserName ) &&
                                ( dashOpts.separateInstances )
                            )
                        {
                            // This check uses the loaded dashboard's owner and separateInstances
                            // rather than DashboardParamsManager.
                            levelPath = FolderUtils.GetRelFilePathAtAnotherUser( levelPath, Current.user.UserName );
                        }

                        data.downloadPath = levelPath;
                    }
                    else
                        data.levelAddressDashletIndex = data.dashletIndex;
                }
            }
        }

        
    }
}
