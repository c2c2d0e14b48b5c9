/*
 * Keeps each EP (looked up by dictionary name and EP name) attached as an LP line to one system
 * KPI LP whose period matches the EP's SimpleTimePeriod, and lets users search, re-assign and
 * delete the daily, weekly and monthly KPI LP definitions. HandleEP is the entry point for a
 * single EP: it works out the period of the EP's current system LP, removes the EP's line when the
 * periods differ, and then adds a line to the default LP for the EP's period, taken from the first
 * Settings row. The delete and assign methods only queue changes on the RepoBasic context they are
 * given, so the caller must save that context afterwards. The search methods build one filtered
 * query per period and can narrow it further by the grid's checked or unchecked state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2DataRepo.models;
using eXPorter2Common;
using eXPorter2Utils;
using System.Data.Linq.SqlClient;
using System.Data;


namespace eXPorter2Logic.kpiLP
{
    public class KpiLPManager
    {
        #region EP addition and removal handling
        /// <summary>
        /// Loads the EP, reconciles it and saves, all on one new RepoBasic, so the removal and the
        /// addition are committed together. Throws if no EP matches both the dictionary name and
        /// the EP name, and SingleOrDefault throws if more than one does.
        /// </summary>
        public static void HandleEP(string dictName, string epName)
        {
            RepoBasic repoBasic = new RepoBasic();
            EP ep = repoBasic.db.EPs.SingleOrDefault(e => e.Report.DictName == dictName && e.EPName == epName);
            if (ep == null)
            {
                throw new Exception("EP not found.");
            }
            HandleEP(ep, repoBasic);
            repoBasic.Save();
        }

        /// <summary>
        /// Cases: current LP daily and EP daily, nothing changes and the EP stays in its current LP
        /// even if that is not the default; current daily and EP weekly, the line is removed and a
        /// line is added to the default weekly LP; EP Undefined, any mismatching line is removed
        /// and nothing is added. Changes are only queued here.
        /// </summary>
        public static void HandleEP(EP ep, RepoBasic repoBasic)
        {
            ESimpleTimePeriod epSimpleTimePeriod = (ESimpleTimePeriod)ep.SimpleTimePeriod;
            LP curSystemLP = ep.GetCurSystemLP();
            if (curSystemLP != null)
            {
                ESimpleTimePeriod curSystemLPSimpleTimePeriod;
                // The period of an LP is inferred from which definition collection references it,
                // with daily checked first, then weekly, then monthly; an LP referenced by none of
                // them is treated as corrupt.
                if (curSystemLP.KpiLPDailyDefs.Any())
                {
                    curSystemLPSimpleTimePeriod = ESimpleTimePeriod.Daily;
                }
                else if (curSystemLP.KpiLPWeeklyDefs.Any())
                {
                    curSystemLPSimpleTimePeriod = ESimpleTimePeriod.Weekly;
                }
                else if (curSystemLP.KpiLPMonthlyDefs.Any())
                {
                    curSystemLPSimpleTimePeriod = ESimpleTimePeriod.Monthly;
                }
                else
                {
                    throw new Exception("System LP without a proper SimpleTimePeriod value.");
                }

                if (curSystemLPSimpleTimePeriod != epSimpleTimePeriod)
                {
                    RemoveEPFromKPILP(repoBasic, curSystemLP, ep);
                    // Clearing the reference makes the EP take the add branch below, as if it had
                    // never been assigned.
                    curSystemLP = null;
                }
            }

            // Undefined periods have no default LP, so AddEPToKPILP would throw for them.
            if (curSystemLP == null && epSimpleTimePeriod != ESimpleTimePeriod.Undefined)
            {
                AddEPToKPILP(repoBasic, ep);
            }
        }
        #endregion EP addition and removal handling


        #region EP import handling
        /// <summary>
        /// Runs after an import: each selected item's dictionary name is mapped to its new name so
        /// that the freshly imported EP can be found. Each HandleEP call uses its own RepoBasic and
        /// saves on its own, so a failure on one item leaves the earlier items saved.
        /// </summary>
        public static void HandleEPs(eXPorter2Logic.exportImport.EPImportSettings epImportSettings) {
            List<eXPorter2Logic.exportImport.EPImportItem> selectedItems = epImportSettings.GetSelectedItems();
            foreach (eXPorter2Logic.exportImport.EPImportItem epImportItem in selectedItems)
            {
                string dictName = epImportSettings.dictImportSettings.GetDictItem(epImportItem.xepEPImport.xepReport.dictName, true).newDictName;
                string epName = epImportItem.newEPName;
                HandleEP(dictName, epName);
            }
        }
        #endregion EP import handling


        #region Automatic KPI LP definition handling
        /// <summary>
        /// Chooses the target LP from the default definition that the first Settings row holds for
        /// the EP's period. Throws when that table is empty or when the period is not Daily, Weekly
        /// or Monthly.
        /// </summary>
        private static void AddEPToKPILP(RepoBasic repoBasic, EP ep)
        {
            Setting setting = repoBasic.db.Settings.FirstOrDefault();
            if (setting == null)
            {
                throw new Exception("The Settings database table is empty.");
            }
            ESimpleTimePeriod epSimpleTimePeriod = (ESimpleTimePeriod)ep.SimpleTimePeriod;
            LP newLP;
            if (epSimpleTimePeriod == ESimpleTimePeriod.Daily)
            {
                newLP = setting.KpiLPDailyDef.LP;
            }
            else if (epSimpleTimePeriod == ESimpleTimePeriod.Weekly)
            {
                newLP = setting.KpiLPWeeklyDef.LP;
            }
            else if (epSimpleTimePeriod == ESimpleTimePeriod.Monthly)
            {
                newLP = setting.KpiLPMonthlyDef.LP;
            }
            else 
            {
                throw new Exception("Unknown ESimpleTimePeriod value.");
            }

            AddEPToKPILP(repoBasic, ep, newLP);
        }

        /// <summary>
        /// Appends the EP as the last line of newLP. The new line and its EP parameter row are
        /// linked only through their LP, LPLine and Report association properties, and nothing is
        /// returned.
        /// </summary>
        private static void AddEPToKPILP(RepoBasic repoBasic, EP ep, LP newLP) {
            int curSequence = 0;
            if (newLP.LPLines.Any())
            {
                curSequence = newLP.LPLines.Max(a => a.Sequence);
                curSequence++;
            }
            LPLine newLPLine = new LPLine() 
            { 
                LP = newLP,
                LPLineType = (byte)ELPLineType.EP,
                Name = ep.EPName,
                Sequence = curSequence
            };
            LPLineParamEP newLPLineParamEP = new LPLineParamEP()
            {
                LPLine = newLPLine,
                Report = ep.Report
            };
        }


        /// <summary>
        /// Matches the line by the report ID of its EP parameter, not by name. If no line matches
        /// it does nothing; if two lines match, SingleOrDefault throws. The delete is only queued
        /// until the context is submitted.
        /// </summary>
        private static void RemoveEPFromKPILP(RepoBasic repoBasic, LP curSystemLP, EP ep) {
            LPLine curLPLine = curSystemLP.LPLines.Where(a => a.LPLineParamEP.IDReport == ep.IDReport).SingleOrDefault();
            if (curLPLine != null)
            {
                repoBasic.db.LPLines.DeleteOnSubmit(curLPLine);
            }
        }
        #endregion Automatic KPI LP definition handling


        #region KPI LP deletion handling
        /// <summary>
        /// Deletes a non-default daily KPI LP and its LP, first moving any lines it holds to the
        /// end of the default daily LP so those EPs stay assigned. The schedule task name is
        /// returned through taskName; the deletions wait for the caller to save.
        /// </summary>
        public static void DeleteKpiLPDailyDef(RepoBasic repoBasic, int kpiLPDailyDefId, out string taskName)
        {
            KpiLPDailyDef kpiLPDailyDef = repoBasic.db.KpiLPDailyDefs.Where(d => d.KpiLPDailyDefId == kpiLPDailyDefId).SingleOrDefault();
            if (kpiLPDailyDef == null)
            {
                throw new Exception("KPI LP not found.");
            }
            // A definition that any Settings row refers to is the default for its period and must
            // survive, because AddEPToKPILP and this method both move lines to it.
            if (kpiLPDailyDef.Settings.Any()) 
            {
                throw new Exception("You cannot delete the default KPI LP.");
            }

            // ToList takes a copy because re-pointing each line's LP changes the collection being
            // read.
            List<LPLine> myListLPLines = kpiLPDailyDef.LP.LPLines.ToList();
            if (myListLPLines.Count > 0)
            {
                Setting setting = repoBasic.db.Settings.FirstOrDefault();
                if (setting == null)
                {
                    throw new Exception("Settings table is empty.");
                }
                LP dfltLP = setting.KpiLPDailyDef.LP;
                int sequence = 0;
                // Example: the default LP's highest sequence is 7 and two lines are moved, so they
                // become 8 and 9 in their existing order.
                if (dfltLP.LPLines.Any())
                {
                    sequence = dfltLP.LPLines.Max(l => l.Sequence);
                    sequence++;
                }
                foreach (LPLine lpLine in myListLPLines)
                {
                    // Re-pointing happens before the LP is marked for deletion, so the moved lines
                    // no longer belong to the LP being removed.
                    lpLine.LP = dfltLP;
                    lpLine.Sequence = sequence;
                    sequence++;
                }
            }

            // Reads the task name before the deletions are queued. SingleOrDefault expects at most
            // one schedule per LP.
            taskName = kpiLPDailyDef.LP.Schedules.SingleOrDefault().TaskName;
            repoBasic.db.LPs.DeleteOnSubmit(kpiLPDailyDef.LP);
            repoBasic.db.KpiLPDailyDefs.DeleteOnSubmit(kpiLPDailyDef);
        }
        /// <summary>
        /// Weekly counterpart of DeleteKpiLPDailyDef, with the same steps, checks and sequence
        /// numbering against the default weekly LP.
        /// </summary>
        public static void DeleteKpiLPWeeklyDef(RepoBasic repoBasic, int kpiLPWeeklyDefId, out string taskName)
        {
            KpiLPWeeklyDef kpiLPWeeklyDef = repoBasic.db.KpiLPWeeklyDefs.Where(d => d.KpiLPWeeklyDefId == kpiLPWeeklyDefId).SingleOrDefault();
            if (kpiLPWeeklyDef == null)
            {
                throw new Exception("KPI LP not found.");
            }
            if (kpiLPWeeklyDef.Settings.Any()) 
            {
                throw new Exception("You cannot delete the default KPI LP.");
            }
            
            List<LPLine> myListLPLines = kpiLPWeeklyDef.LP.LPLines.ToList();
            if (myListLPLines.Count > 0)
            {
                Setting setting = repoBasic.db.Settings.FirstOrDefault();
                if (setting == null)
                {
                    throw new Exception("Settings table is empty.");
                }
                LP dfltLP = setting.KpiLPWeeklyDef.LP;
                int sequence = 0;
                if (dfltLP.LPLines.Any())
                {
                    sequence = dfltLP.LPLines.Max(l => l.Sequence);
                    sequence++;
                }
                foreach (LPLine lpLine in myListLPLines)
                {
                    lpLine.LP = dfltLP;
                    lpLine.Sequence = sequence;
                    sequence++;
                }
            }

            taskName = kpiLPWeeklyDef.LP.Schedules.SingleOrDefault().TaskName;
            repoBasic.db.LPs.DeleteOnSubmit(kpiLPWeeklyDef.LP);
            repoBasic.db.KpiLPWeeklyDefs.DeleteOnSubmit(kpiLPWeeklyDef);
        }
        /// <summary>
        /// Monthly counterpart of DeleteKpiLPDailyDef, with the same steps, checks and sequence
        /// numbering against the default monthly LP.
        /// </summary>
        public static void DeleteKpiLPMonthlyDef(RepoBasic repoBasic, int kpiLPMonthlyDefId, out string taskName)
        {
            KpiLPMonthlyDef kpiLPMonthlyDef = repoBasic.db.KpiLPMonthlyDefs.Where(d => d.KpiLPMonthlyDefId == kpiLPMonthlyDefId).SingleOrDefault();
            if (kpiLPMonthlyDef == null)
            {
                throw new Exception("KPI LP not found.");
            }
            if (kpiLPMonthlyDef.Settings.Any())
            {
                throw new Exception("You cannot delete the default KPI LP.");
            }
            
            List<LPLine> myListLPLines = kpiLPMonthlyDef.LP.LPLines.ToList();
            if (myListLPLines.Count > 0)
            {
                Setting setting = repoBasic.db.Settings.FirstOrDefault();
                if (setting == null)
                {
                    throw new Exception("Settings table is empty.");
                }
                LP dfltLP = setting.KpiLPMonthlyDef.LP;
                int sequence = 0;
                if (dfltLP.LPLines.Any())
                {
                    sequence = dfltLP.LPLines.Max(l => l.Sequence);
                    sequence++;
                }
                foreach (LPLine lpLine in myListLPLines)
                {
                    lpLine.LP = dfltLP;
                    lpLine.Sequence = sequence;
                    sequence++;
                }
            }

            taskName = kpiLPMonthlyDef.LP.Schedules.SingleOrDefault().TaskName;
            repoBasic.db.LPs.DeleteOnSubmit(kpiLPMonthlyDef.LP);
            repoBasic.db.KpiLPMonthlyDefs.DeleteOnSubmit(kpiLPMonthlyDef);
        }
        #endregion KPI LP deletion handling


        #region New LP generation
        /// <summary>
        /// Checks there is no LP with a LPName equal to the parameter lpNameBase. If it is the case, generates a new random
        /// value which will be concatenated to the parameter lpNameBase to create a new LP name. This new LP name is checked.
        /// In the case there is another LP with LPName equal to this new one, another new random value is generated and is 
        /// concatenated to the parameter lpNameBase to build a new LP name, and the process repeats until a valid LP name is found. 
        /// </summary>
        /// <param name="repoBasic"></param>
        /// <param name="lpNameBase"></param>
        /// <returns></returns>
        public static string GenNewLPName(RepoBasic repoBasic, string lpNameBase)
        {
            // Every candidate is lpNameBase followed by the value of Utils.random.Next();
            // lpNameBase on its own is never tried. The counter rises after each name already in
            // use and the loop runs while it is at most 1000, so up to 1001 names are checked
            // against the database before the method throws.
            int nbAttempt = 0;
            do
            {
                string lpName = string.Format("{0}{1}", lpNameBase, eXPorter2Utils.Utils.random.Next());
                if (!repoBasic.db.LPs.Any(lp => lp.LPName == lpName))
                {
                    return lpName;
                }
                nbAttempt++;
            } while (nbAttempt <= 1000);
            throw new Exception("Max number of attempts reached when generating a new LP name.");
        }
        #endregion New LP generation


        #region Kpi EP selection

        /// <summary>
        /// Lists the EP lines of every daily KPI LP with their report ID, dictionary name, EP name,
        /// owner and the display name of their LP. When searchChecked is null the result is a
        /// deferred query bound to a new RepoBasic; otherwise it is filtered by selection and
        /// materialised into a list.
        /// </summary>
        public static IEnumerable<KpiLPEPFVM> SearchEPsDaily(string[] arrEPName, string[] arrDictName, string[] arrOwner, int? kpiLPId, bool? searchChecked, bool? allSelected, Dictionary<int,bool> rowSelectionInfo) 
        {
            RepoBasic repoBasic = new RepoBasic();
            // One row for each pair of definition and LP line; lines of any other LPLineType are
            // dropped.
            var result = repoBasic.db.KpiLPDailyDefs
                            .SelectMany(
                                d => d.LP.LPLines, 
                                (d, lpLine) => new { d, lpLine }
                            )
                            .Where(a => a.lpLine.LPLineType.Equals((byte)ELPLineType.EP))
                            .Select(
                                a => new 
                                { 
                                    idReport = a.lpLine.LPLineParamEP.Report.IDReport, 
                                    dictName = a.lpLine.LPLineParamEP.Report.DictName, 
                                    epName = a.lpLine.LPLineParamEP.Report.EP.EPName,
                                    owner = a.lpLine.LPLineParamEP.Report.OwnershipEP.UserName,
                                    kpiLPDailyDef = a.d
                                }
                            ).AsQueryable();

            // Each term adds its own Where, so all terms must occur: the terms "Sales" and "Q"
            // match "Sales Q1" but not "Sales". Null or empty arrays add no filter.
            if (arrEPName != null && arrEPName.Length > 0)
            {
                foreach (string name in arrEPName)
                {
                    result = result.Where(e => e.epName.Contains(name)); 
                }
            }

            if (arrDictName != null && arrDictName.Length > 0)
            {
                foreach (string dictName in arrDictName)
                {
                    result = result.Where(e => e.dictName.Contains(dictName));
                }
            }

            if (arrOwner != null && arrOwner.Length > 0)
            {
                foreach (string owner in arrOwner)
                {
                    // Reports without an owner are excluded as soon as any owner term is given.
                    result = result.Where(e => e.owner != null && e.owner.Contains(owner));
                }
            }

            if (kpiLPId != null)
            {
                // Restricts the rows to the one daily definition whose ID equals kpiLPId.
                result = result.Where(e => e.kpiLPDailyDef.KpiLPDailyDefId == kpiLPId.Value);
            }

            var result2 = 
                result
                    .Select(e => new KpiLPEPFVM() { 
                                        idReport = e.idReport, 
                                        dictName = e.dictName, 
                                        epName = e.epName,
                                        owner = e.owner,
                                        kpiLPDisplay = KpiLPDailyDefFVM.GetDisplayName(e.kpiLPDailyDef)
                                    }
                                );

            // rowSelectionInfo must be non-null whenever searchChecked has a value, because
            // FilterSelectionEPs reads it for every row.
            if (searchChecked != null)
            {
                 return FilterSelectionEPs(result2, searchChecked.Value, allSelected, rowSelectionInfo);
            }
            return result2;
        }

        /// <summary>
        /// Weekly counterpart of SearchEPsDaily. Its rows carry the weekly definition under the
        /// property kpiLPDailyDef, and kpiLPId is compared with KpiLPWeeklyDefId.
        /// </summary>
        public static IEnumerable<KpiLPEPFVM> SearchEPsWeekly(string[] arrEPName, string[] arrDictName, string[] arrOwner, int? kpiLPId, bool? searchChecked, bool? allSelected, Dictionary<int,bool> rowSelectionInfo) 
        {
            RepoBasic repoBasic = new RepoBasic();
            var result = repoBasic.db.KpiLPWeeklyDefs
                            .SelectMany(
                                d => d.LP.LPLines, 
                                (d, lpLine) => new { d, lpLine }
                            )
                            .Where(a => a.lpLine.LPLineType.Equals((byte)ELPLineType.EP))
                            .Select(
                                a => new 
                                { 
                                    idReport = a.lpLine.LPLineParamEP.Report.IDReport, 
                                    dictName = a.lpLine.LPLineParamEP.Report.DictName, 
                                    epName = a.lpLine.LPLineParamEP.Report.EP.EPName,
                                    owner = a.lpLine.LPLineParamEP.Report.OwnershipEP.UserName,
                                    kpiLPDailyDef = a.d
                                }
                            ).AsQueryable();

            if (arrEPName != null && arrEPName.Length > 0)
            {
                foreach (string name in arrEPName)
                {
                    result = result.Where(e => e.epName.Contains(name)); 
                }
            }

            if (arrDictName != null && arrDictName.Length > 0)
            {
                foreach (string dictName in arrDictName)
                {
                    result = result.Where(e => e.dictName.Contains(dictName));
                }
            }

            if (arrOwner != null && arrOwner.Length > 0)
            {
                foreach (string owner in arrOwner)
                {
                    result = result.Where(e => e.owner != null && e.owner.Contains(owner));
                }
            }
            // Restricts the rows to the one weekly definition whose ID equals kpiLPId.
            if (kpiLPId != null)
            {
                result = result.Where(e => e.kpiLPDailyDef.KpiLPWeeklyDefId == kpiLPId.Value);
            }

            var result2 = 
                result
                    .Select(e => new KpiLPEPFVM() { 
                                        idReport = e.idReport, 
                                        dictName = e.dictName, 
                                        epName = e.epName,
                                        owner = e.owner,
                                        kpiLPDisplay = KpiLPWeeklyDefFVM.GetDisplayName(e.kpiLPDailyDef)
                                    }
                                );

            if (searchChecked != null)
            {
                 return FilterSelectionEPs(result2, searchChecked.Value, allSelected, rowSelectionInfo);
            }
            return result2;
        }

        /// <summary>
        /// Monthly counterpart of SearchEPsDaily. Its rows carry the monthly definition under
        /// kpiLPDailyDef, and kpiLPId is compared with KpiLPMonthlyDefId.
        /// </summary>
        public static IEnumerable<KpiLPEPFVM> SearchEPsMonthly(string[] arrEPName, string[] arrDictName, string[] arrOwner, int? kpiLPId, bool? searchChecked, bool? allSelected, Dictionary<int,bool> rowSelectionInfo) 
        {
            RepoBasic repoBasic = new RepoBasic();
            var result = repoBasic.db.KpiLPMonthlyDefs
                            .SelectMany(
                                d => d.LP.LPLines, 
                                (d, lpLine) => new { d, lpLine }
                            )
                            .Where(a => a.lpLine.LPLineType.Equals((byte)ELPLineType.EP))
                            .Select(
                                a => new 
                                { 
                                    idReport = a.lpLine.LPLineParamEP.Report.IDReport, 
                                    dictName = a.lpLine.LPLineParamEP.Report.DictName, 
                                    epName = a.lpLine.LPLineParamEP.Report.EP.EPName,
                                    owner = a.lpLine.LPLineParamEP.Report.OwnershipEP.UserName,
                                    kpiLPDailyDef = a.d
                                }
                            ).AsQueryable();

            if (arrEPName != null && arrEPName.Length > 0)
            {
                foreach (string name in arrEPName)
                {
                    result = result.Where(e => e.epName.Contains(name)); 
                }
            }

            if (arrDictName != null && arrDictName.Length > 0)
            {
                foreach (string dictName in arrDictName)
                {
                    result = result.Where(e => e.dictName.Contains(dictName));
                }
            }

            if (arrOwner != null && arrOwner.Length > 0)
            {
                foreach (string owner in arrOwner)
                {
                    result = result.Where(e => e.owner != null && e.owner.Contains(owner));
                }
            }
            // Restricts the rows to the one monthly definition whose ID equals kpiLPId.
            if (kpiLPId != null)
            {
                result = result.Where(e => e.kpiLPDailyDef.KpiLPMonthlyDefId == kpiLPId.Value);
            }

            var result2 = 
                result
                    .Select(e => new KpiLPEPFVM() { 
                                        idReport = e.idReport, 
                                        dictName = e.dictName, 
                                        epName = e.epName,
                                        owner = e.owner,
                                        kpiLPDisplay = KpiLPMonthlyDefFVM.GetDisplayName(e.kpiLPDailyDef)
                                    }
                                );

            if (searchChecked != null)
            {
                 return FilterSelectionEPs(result2, searchChecked.Value, allSelected, rowSelectionInfo);
            }
            return result2;
        }

        
        /// <summary>
        /// Works out each row's checked state: an explicit entry keyed by idReport wins, then
        /// allSelected, then false. It keeps only the rows whose state equals searchChecked.
        /// Example: allSelected true, rowSelectionInfo {12: false} and searchChecked true keeps
        /// every row except report 12.
        /// </summary>
        private static List<KpiLPEPFVM> FilterSelectionEPs(IEnumerable<KpiLPEPFVM> enumerable, bool searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo) {
            List<KpiLPEPFVM> result = new List<KpiLPEPFVM>();
            bool isSelected;
            foreach (KpiLPEPFVM kpiEP in enumerable)
            {
                if (rowSelectionInfo.ContainsKey(kpiEP.idReport))
                {
                    isSelected = rowSelectionInfo[kpiEP.idReport];
                }
                else if (allSelected != null)
                {
                    isSelected = allSelected.Value;
                } 
                else
                {
                    isSelected = false;
                }

                if (isSelected == searchChecked)
                {
                    result.Add(kpiEP);
                }
            }
            return result;
        }

        /// <summary>
        /// Moves each EP whose IDReport is in idReportList into the given daily KPI LP. IDs that
        /// match no EP are ignored, and EPs already in that LP are left as they are. Moves are
        /// removal followed by appending at the end of the target, and they are only queued for the
        /// caller's save.
        /// </summary>
        public static void AssignEPsDaily(RepoBasic repoBasic, KpiLPDailyDef kpiLPDailyDef, List<int> idReportList)
        {
            LP lp = kpiLPDailyDef.LP;

            List<EP> myEPs =
                repoBasic.db.EPs.Where(e => idReportList.Contains(e.IDReport)).ToList();

            LP curLP;
            foreach (EP ep in myEPs)
            {
               // A throw here leaves the moves already queued for earlier EPs in the context, so
               // the caller should not save it after an exception.
               curLP = ep.GetCurSystemLP();
               if (curLP == null)
               {
                    throw new Exception("EP must be already assigned to a KPI LP in this method.");
               }
               // Compares by reference; this relies on the EP's LP and kpiLPDailyDef.LP having
               // been loaded through the same repoBasic context.
               if (curLP != lp)
               {
                    KpiLPManager.RemoveEPFromKPILP(repoBasic, curLP, ep);
                    KpiLPManager.AddEPToKPILP(repoBasic, ep, lp);
               }
            }
        }

        /// <summary>
        /// Weekly counterpart of AssignEPsDaily, moving the listed EPs into kpiLPWeeklyDef.LP with
        /// the same rules.
        /// </summary>
        public static void AssignEPsWeekly(RepoBasic repoBasic, KpiLPWeeklyDef kpiLPWeeklyDef, List<int> idReportList)
        {
            LP lp = kpiLPWeeklyDef.LP;

            List<EP> myEPs =
                repoBasic.db.EPs.Where(e => idReportList.Contains(e.IDReport)).ToList();

            LP curLP;
            foreach (EP ep in myEPs)
            {
               curLP = ep.GetCurSystemLP();
               if (curLP == null)
               {
                    throw new Exception("EP must be already assigned to a KPI LP in this method.");
               }
               if (curLP != lp)
               {
                    KpiLPManager.RemoveEPFromKPILP(repoBasic, curLP, ep);
                    KpiLPManager.AddEPToKPILP(repoBasic, ep, lp);
               }
               
            }
        }
        /// <summary>
        /// Monthly counterpart of AssignEPsDaily, moving the listed EPs into kpiLPMonthlyDef.LP
        /// with the same rules.
        /// </summary>
        public static void AssignEPsMonthly(RepoBasic repoBasic, KpiLPMonthlyDef kpiLPMonthlyDef, List<int> idReportList)
        {
            LP lp = kpiLPMonthlyDef.LP;

            List<EP> myEPs =
                repoBasic.db.EPs.Where(e => idReportList.Contains(e.IDReport)).ToList();

            LP curLP;
            foreach (EP ep in myEPs)
            {
                curLP = ep.GetCurSystemLP();
                if (curLP == null)
                {
                    throw new Exception("EP must be already assigned to a KPI LP in this method.");
                }
                if (curLP != lp)
                {
                    KpiLPManager.RemoveEPFromKPILP(repoBasic, curLP, ep);
                    KpiLPManager.AddEPToKPILP(repoBasic, ep, lp);
                }
            }
        }
        #endregion Kpi EP selection
    }
}
