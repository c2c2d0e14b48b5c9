/*
 * Checks a list of items chosen for import and reports names that would clash in the destination,
 * one check per kind: dashboards, LPs, user processes, variables, EPs and views. Each public check
 * maps the item's own action enum onto EAction and feeds every item to GatherData. GatherData
 * groups names by a key (empty, owner or destination dictionary) into separate structures for
 * create, replace and use existing. The matching SearchForConflicts_ wrapper then runs the two
 * generic SearchForConflicts overloads over those structures. The result is a message made of one
 * line per conflict, or null when there is none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2DataSets;

namespace eXPorter2Logic.exportImport
{
    public class ConflictManager
    {
        /// <summary>
        /// Common form of the per-kind import actions, so GatherData and the SearchForConflicts
        /// overloads serve every kind with the same code.
        /// </summary>
        private enum EAction { create, replace, useExisting }


        /// <summary>
        /// Returns null when no conflict is found, otherwise one line per conflicting dashboard
        /// name.
        /// </summary>
        public static string CheckConflicts_Dash(List<DashImportItem> dashImportItems)
        {
            List<string> dashNameList = new List<string>();
            // dizionario replace: chiave -> (nome -> già presente in replace)
            Dictionary<string, Dictionary<string, bool>> dashReplace_dict = new Dictionary<string, Dictionary<string, bool>>();
            // Nessun check per dashUseExisting: l'unico caso in cui se utilizzo dash esistente posso incorrere in problemi è se amministrazione ne ha create due con lo stesso nome, e non le controllo quindi non ho alcun dato da gestire

            Dictionary<string, Dictionary<string, bool>> dash_destExisting_dict = new Dictionary<string, Dictionary<string, bool>>();

            foreach (DashImportItem item in dashImportItems)
            {
                eXPorter2Common.EDashboardImportAction action = (eXPorter2Common.EDashboardImportAction)item.action;
                string dashName = item.newDashName;

                // Every action other than Create counts as replace, so useExisting never occurs
                // here. That is why null can be passed to GatherData for the use-existing
                // dictionary.
                EAction act = action == eXPorter2Common.EDashboardImportAction.Create ? EAction.create : EAction.replace;
                // The key is string.Empty, so all dashboards share one group and {1} in the
                // messages prints nothing. Example: two Replace items named Sales yield "The
                // following Dashboard is used more than once: Sales; ".
                GatherData(string.Empty, dashName, act, dashNameList, dashReplace_dict, null, dash_destExisting_dict);
            }

            // Cerca conflitti utilizzando le strutture dati appena riempite:
            string resultMessage = SearchForConflicts_Dash(dashNameList, dashReplace_dict, dash_destExisting_dict);

            return resultMessage; // restituisco eventuale messaggio di conflitto trovato
        }

        /// <summary>
        /// Runs the replace check with null as the use-existing side, which that overload accepts,
        /// then the create check. It turns an empty combined text into null for the caller.
        /// </summary>
        private static string SearchForConflicts_Dash(List<string> keyList, Dictionary<string, Dictionary<string, bool>> dictDashReplace, Dictionary<string, Dictionary<string, bool>> dictDashCreate)
        {
            StringBuilder sb = new StringBuilder();
            string formatForUsedMoreThanOnce = "The following Dashboard is used more than once: {0}{1}; \r\n";

            sb.Append(SearchForConflicts(keyList, dictDashReplace, null, formatForUsedMoreThanOnce, null));
            sb.Append(SearchForConflicts(keyList, dictDashCreate, formatForUsedMoreThanOnce));

            return sb.Length > 0 ? sb.ToString() : null;
        }


        /// <summary>
        /// Same flow as the dashboard check but with all three actions, so a name used for both
        /// Replace and Use Existing is also reported. All LPs share the single empty key.
        /// </summary>
        public static string CheckConflicts_LPs(List<LPImportItem> lpImportItems)
        {
            List<string> lpNameList = new List<string>();
            // dizionario 1 (replace): chiave -> (nome -> già presente in replace)
            Dictionary<string, Dictionary<string, bool>> lpReplace_dict = new Dictionary<string, Dictionary<string, bool>>();
            // dizionario 2 (usaEsistente): chiave -> lista non ordinata dei nomi
            Dictionary<string, List<string>> lpUseExisting_dict = new Dictionary<string, List<string>>();
            // dizionario 3 (create): chiave -> (nome -> già presente in create)
            Dictionary<string, Dictionary<string, bool>> lp_destExisting_dict = new Dictionary<string, Dictionary<string, bool>>();

            foreach (LPImportItem item in lpImportItems)
            {
                eXPorter2Common.ELPImportAction action = (eXPorter2Common.ELPImportAction)item.action;
                string lpName = item.newLPName;

                // Create and Replace map directly; any other action value counts as use existing.
                EAction act = action == eXPorter2Common.ELPImportAction.Create ? EAction.create : (action == eXPorter2Common.ELPImportAction.Replace ? EAction.replace : EAction.useExisting);
                GatherData(string.Empty, lpName, act, lpNameList, lpReplace_dict, lpUseExisting_dict, lp_destExisting_dict);
            }


            // Cerca conflitti utilizzando le tre strutture dati appena riempite:
            string resultMessage = SearchForConflicts_LPs(lpNameList, lpReplace_dict, lpUseExisting_dict, lp_destExisting_dict);

            return resultMessage; // restituisco eventuale messaggio di conflitto trovato
        }

        /// <summary>
        /// Replace and use-existing conflicts come first in the text, then duplicate create names.
        /// Returns null if both searches found nothing.
        /// </summary>
        private static string SearchForConflicts_LPs(List<string> keyList, Dictionary<string, Dictionary<string, bool>> dictLPReplace, Dictionary<string, List<string>> dictLPUseExisting, Dictionary<string, Dictionary<string, bool>> dictLPCreate)
        {
            StringBuilder sb = new StringBuilder();
            string formatForUsedMoreThanOnce = "The following LP is used more than once: {0}{1}; \r\n";
            string formatForReplaceAndUseExistingConflict = "The following LP is used in both 'Replace' and 'Use Existing' actions: {0}{1}; \r\n";

            sb.Append(SearchForConflicts(keyList, dictLPReplace, dictLPUseExisting, formatForUsedMoreThanOnce, formatForReplaceAndUseExistingConflict));
            sb.Append(SearchForConflicts(keyList, dictLPCreate, formatForUsedMoreThanOnce));

            return sb.Length > 0 ? sb.ToString() : null;
        }


        /// <summary>
        /// Same structure as the LP check, applied to user process names under one empty key.
        /// </summary>
        public static string CheckConflicts_UserProcesses(List<UserProcessImportItem> processImportItems)
        {
            List<string> processNameList = new List<string>();
            // dizionario 1 (replace): chiave -> (nome -> già presente in replace)
            Dictionary<string, Dictionary<string, bool>> processReplace_dict = new Dictionary<string, Dictionary<string, bool>>();
            // dizionario 2 (usaEsistente): chiave -> lista non ordinata dei nomi
            Dictionary<string, List<string>> processUseExisting_dict = new Dictionary<string, List<string>>();
            // dizionario 3 (create): chiave -> (nome -> già presente in create)
            Dictionary<string, Dictionary<string, bool>> process_destExisting_dict = new Dictionary<string, Dictionary<string, bool>>();

            foreach (UserProcessImportItem item in processImportItems)
            {
                eXPorter2Common.EUserProcessImportAction action = (eXPorter2Common.EUserProcessImportAction)item.action;
                string processName = item.newUserProcessName;

                // Any action that is neither Create nor Replace counts as use existing.
                EAction act = action == eXPorter2Common.EUserProcessImportAction.Create ? EAction.create : (action == eXPorter2Common.EUserProcessImportAction.Replace ? EAction.replace : EAction.useExisting);
                GatherData(string.Empty, processName, act, processNameList, processReplace_dict, processUseExisting_dict, process_destExisting_dict);
            }

            // Cerca conflitti utilizzando le tre strutture dati appena riempite:
            string resultMessage = SearchForConflicts_UserProcesses(processNameList, processReplace_dict, processUseExisting_dict, process_destExisting_dict);

            return resultMessage; // restituisco eventuale messaggio di conflitto trovato
        }

        /// <summary>
        /// Same order as for LPs: replace and use-existing conflicts, then create duplicates, with
        /// null for no conflict.
        /// </summary>
        private static string SearchForConflicts_UserProcesses(List<string> keyList, Dictionary<string, Dictionary<string, bool>> dictProcessesReplace, Dictionary<string, List<string>> dictProcessesUseExisting, Dictionary<string, Dictionary<string, bool>> dictProcessesCreate)
        {
            StringBuilder sb = new StringBuilder();
            string formatForUsedMoreThanOnce = "The following User Process is used more than once: {0}{1}; \r\n";
            string formatForReplaceAndUseExistingConflict = "The following User Process is used in both 'Replace' and 'Use Existing' actions: {0}{1}; \r\n";

            sb.Append(SearchForConflicts(keyList, dictProcessesReplace, dictProcessesUseExisting, formatForUsedMoreThanOnce, formatForReplaceAndUseExistingConflict));
            sb.Append(SearchForConflicts(keyList, dictProcessesCreate, formatForUsedMoreThanOnce));

            return sb.Length > 0 ? sb.ToString() : null;
        }


        /// <summary>
        /// Groups variable names by destination owner and keeps runtime and predefined variables in
        /// separate dictionaries. A runtime and a predefined variable with the same name and owner
        /// therefore never clash, while one shared owner list drives all four searches.
        /// </summary>
        public static string CheckConflicts_Variables(List<VariableImportItem> varImportItems)
        {
            List<string> ownerList = new List<string>();
            // dizionari 1 (replace): owner -> (nome variabile -> già presente in replace)
            Dictionary<string, Dictionary<string, bool>> userRunVariablesReplace_dict = new Dictionary<string, Dictionary<string, bool>>();
            Dictionary<string, Dictionary<string, bool>> userPreVariablesReplace_dict = new Dictionary<string, Dictionary<string, bool>>();
            // dizionari 2 (usaEsistente): owner -> lista non ordinata dei nomi variabile
            Dictionary<string, List<string>> userRunVariablesUseExisting_dict = new Dictionary<string, List<string>>();
            Dictionary<string, List<string>> userPreVariablesUseExisting_dict = new Dictionary<string, List<string>>();
            // dizionari 3 (create): owner -> (nome variabile -> già presente in create)
            Dictionary<string, Dictionary<string, bool>> userRunVariables_destExisting_dict = new Dictionary<string, Dictionary<string, bool>>();
            Dictionary<string, Dictionary<string, bool>> userPreVariables_destExisting_dict = new Dictionary<string, Dictionary<string, bool>>();

            foreach (VariableImportItem item in varImportItems)
            {
                string owner = item.newOwner;
                // Any import object that is not XEPVariableRuntime_Import is treated as
                // predefined.
                bool isRunVar = item.xepVariableImport is XEPVariableRuntime_Import;
                // action is nullable; .Value throws InvalidOperationException when it is unset, so
                // every item needs an action before this check runs.
                EVarImportAction action = item.action.Value;
                string varName = item.newVariableName;

                Dictionary<string, Dictionary<string, bool>> userVariablesReplace_dict = isRunVar ? userRunVariablesReplace_dict : userPreVariablesReplace_dict;
                Dictionary<string, List<string>> userVariablesUseExisting_dict = isRunVar ? userRunVariablesUseExisting_dict : userPreVariablesUseExisting_dict;
                Dictionary<string, Dictionary<string, bool>> userVariables_destExisting_dict = isRunVar ? userRunVariables_destExisting_dict : userPreVariables_destExisting_dict;

                EAction act = action == EVarImportAction.Create ? EAction.create : (action == EVarImportAction.Replace ? EAction.replace : EAction.useExisting);
                // The owner is the key, so the same variable name under two different owners is
                // not a conflict.
                GatherData(owner, varName, act, ownerList, userVariablesReplace_dict, userVariablesUseExisting_dict, userVariables_destExisting_dict);
            }

            // Cerca conflitti utilizzando le strutture dati appena riempite:
            string resultMessage = SearchForConflicts_Variables(ownerList, userRunVariablesReplace_dict, userRunVariablesUseExisting_dict, userPreVariablesReplace_dict, userPreVariablesUseExisting_dict, userRunVariables_destExisting_dict, userPreVariables_destExisting_dict);

            return resultMessage; // restituisco eventuale messaggio di conflitto trovato
        }

        /// <summary>
        /// Four searches in fixed order: runtime replace and use existing, predefined replace and
        /// use existing, runtime create, predefined create. Messages appear in that order, each
        /// showing the owner through {1}.
        /// </summary>
        private static string SearchForConflicts_Variables(List<string> ownerList, Dictionary<string, Dictionary<string, bool>> userRunVariablesReplace, Dictionary<string, List<string>> userRunVariablesUseExisting, Dictionary<string, Dictionary<string, bool>> userPreVariablesReplace, Dictionary<string, List<string>> userPreVariablesUseExisting, Dictionary<string, Dictionary<string, bool>> userRunVariablesCreate, Dictionary<string, Dictionary<string, bool>> userPreVariablesCreate)
        {
            StringBuilder sb = new StringBuilder();
            string formatForUsedMoreThanOnce_Runtime = "The following Runtime Variable is used more than once: {0} (owner: {1}); \r\n";
            string formatForUsedMoreThanOnce_Predefined = "The following Predefined Variable is used more than once: {0} (owner: {1}); \r\n";
            string formatForReplaceAndUseExistingConflict_Runtime = "The following Runtime Variable is used in both 'Replace' and 'Use Existing' actions: {0} (owner: {1}); \r\n";
            string formatForReplaceAndUseExistingConflict_Predefined = "The following Predefined Variable is used in both 'Replace' and 'Use Existing' actions: {0} (owner: {1}); \r\n";

            sb.Append(SearchForConflicts(ownerList, userRunVariablesReplace, userRunVariablesUseExisting, formatForUsedMoreThanOnce_Runtime, formatForReplaceAndUseExistingConflict_Runtime));
            sb.Append(SearchForConflicts(ownerList, userPreVariablesReplace, userPreVariablesUseExisting, formatForUsedMoreThanOnce_Predefined, formatForReplaceAndUseExistingConflict_Predefined));
            sb.Append(SearchForConflicts(ownerList, userRunVariablesCreate, formatForUsedMoreThanOnce_Runtime));
            sb.Append(SearchForConflicts(ownerList, userPreVariablesCreate, formatForUsedMoreThanOnce_Predefined));

            return sb.Length > 0 ? sb.ToString() : null;
        }



        /// <summary>
        /// Groups EP names by the dictionary they will be imported into, so names only clash within
        /// one destination dictionary.
        /// </summary>
        public static string CheckConflicts_EPs(List<EPImportItem> epImportItems, DictImportSettings dictImportSettings)
        {
            List<string> dictList = new List<string>();
            // dizionario 1 (replace): nome dizionario -> (nome EP -> già presente in replace)
            Dictionary<string, Dictionary<string, bool>> epReplace_dict = new Dictionary<string, Dictionary<string, bool>>();
            // dizionario 2 (usaEsistente): nome dizionario -> lista non ordinata dei nomi EP
            Dictionary<string, List<string>> epUseExisting_dict = new Dictionary<string, List<string>>(); // chiave: lDictName
            // dizionario 3 (create): nome dizionario -> (nome EP -> già presente in create)
            Dictionary<string, Dictionary<string, bool>> ep_destExisting_dict = new Dictionary<string, Dictionary<string, bool>>();

            foreach (EPImportItem item in epImportItems)
            {
                // The report's dictionary name is mapped through dictImportSettings to
                // newDictName. Two EPs named X going into different destination dictionaries are
                // therefore not reported.
                string dictName = dictImportSettings.GetDictItem(item.xepEPImport.xepReport.dictName, true).newDictName;
                // The nullable action must be set; .Value throws otherwise.
                eXPorter2Common.EReportItemImportAction action = item.action.Value;
                string epName = item.newEPName;

                EAction act = action == eXPorter2Common.EReportItemImportAction.Create ? EAction.create : (action == eXPorter2Common.EReportItemImportAction.Replace ? EAction.replace : EAction.useExisting);
                GatherData(dictName, epName, act, dictList, epReplace_dict, epUseExisting_dict, ep_destExisting_dict);
            }

            // Cerca conflitti utilizzando le tre strutture dati appena riempite:
            string resultMessage = SearchForConflicts_EPs(dictList, epReplace_dict, epUseExisting_dict, ep_destExisting_dict);

            return resultMessage; // restituisco eventuale messaggio di conflitto trovato
        }

        /// <summary>
        /// Messages name the destination dictionary through {1}. Returns null when neither search
        /// found anything.
        /// </summary>
        private static string SearchForConflicts_EPs(List<string> dictList, Dictionary<string, Dictionary<string, bool>> dictEPsReplace, Dictionary<string, List<string>> dictEPsUseExisting, Dictionary<string, Dictionary<string, bool>> dictEPsCreate)
        {
            StringBuilder sb = new StringBuilder();
            string formatForUsedMoreThanOnce = "The following EP is used more than once: {0} (Dictionary: {1}); \r\n";
            string formatForReplaceAndUseExistingConflict = "The following EP is used in both 'Replace' and 'Use Existing' actions: {0} (Dictionary: {1}); \r\n";

            sb.Append(SearchForConflicts(dictList, dictEPsReplace, dictEPsUseExisting, formatForUsedMoreThanOnce, formatForReplaceAndUseExistingConflict));
            sb.Append(SearchForConflicts(dictList, dictEPsCreate, formatForUsedMoreThanOnce));

            return sb.Length > 0 ? sb.ToString() : null;
        }



        /// <summary>
        /// Same grouping as the EP check, applied to view names per destination dictionary.
        /// </summary>
        public static string CheckConflicts_Views(List<ViewImportItem> viewImportItems, DictImportSettings dictImportSettings)
        {
            List<string> dictList = new List<string>();
            // dizionario 1 (replace): nome dizionario -> (nome view -> già presente in replace)
            Dictionary<string, Dictionary<string, bool>> viewReplace_dict = new Dictionary<string, Dictionary<string, bool>>();
            // dizionario 2 (usaEsistente): nome dizionario -> lista non ordinata dei nomi view
            Dictionary<string, List<string>> viewUseExisting_dict = new Dictionary<string, List<string>>(); // chiave: lDictName
            // dizionario 3 (create): nome dizionario -> (nome view -> già presente in create)
            Dictionary<string, Dictionary<string, bool>> view_destExisting_dict = new Dictionary<string, Dictionary<string, bool>>();

            foreach (ViewImportItem item in viewImportItems)
            {
                // As for EPs, the grouping key is the destination dictionary name taken from
                // dictImportSettings.
                string dictName = dictImportSettings.GetDictItem(item.xepViewImport.xepReport.dictName, true).newDictName;
                eXPorter2Common.EReportItemImportAction action = item.action.Value;
                string viewName = item.newViewName;

                EAction act = action == eXPorter2Common.EReportItemImportAction.Create ? EAction.create : (action == eXPorter2Common.EReportItemImportAction.Replace ? EAction.replace : EAction.useExisting);
                GatherData(dictName, viewName, act, dictList, viewReplace_dict, viewUseExisting_dict, view_destExisting_dict);
            }

            // Cerca conflitti utilizzando le tre strutture dati appena riempite:
            string resultMessage = SearchForConflicts_Views(dictList, viewReplace_dict, viewUseExisting_dict, view_destExisting_dict);

            return resultMessage; // restituisco eventuale messaggio di conflitto trovato
        }

        /// <summary>
        /// Same order and null result as the EP search, with view wording.
        /// </summary>
        private static string SearchForConflicts_Views(List<string> dictList, Dictionary<string, Dictionary<string, bool>> dictViewsReplace, Dictionary<string, List<string>> dictViewsUseExisting, Dictionary<string, Dictionary<string, bool>> dictViewsCreate)
        {
            StringBuilder sb = new StringBuilder();
            string formatForUsedMoreThanOnce = "The following View is used more than once: {0} (Dictionary: {1}); \r\n";
            string formatForReplaceAndUseExistingConflict = "The following View is used in both 'Replace' and 'Use Existing' actions: {0} (Dictionary: {1}); \r\n";

            sb.Append(SearchForConflicts(dictList, dictViewsReplace, dictViewsUseExisting, formatForUsedMoreThanOnce, formatForReplaceAndUseExistingConflict));
            sb.Append(SearchForConflicts(dictList, dictViewsCreate, formatForUsedMoreThanOnce));

            return sb.Length > 0 ? sb.ToString() : null;
        }



        /// <summary>
        /// Records one item in the structure for its action and adds the key to keyList the first
        /// time it is seen, so later searches visit keys in first-seen order. Only the structure
        /// for the item's action is touched. A null argument is therefore accepted for an action
        /// that never occurs, as on the dashboard path.
        /// </summary>
        private static void GatherData(string key, string value, EAction action, List<string> keyList, Dictionary<string, Dictionary<string, bool>> keyDictReplace, Dictionary<string, List<string>> keyListUseExisting, Dictionary<string, Dictionary<string, bool>> keyDictCreate)
        {
            // struttura per facilitare la ricerca:
            // Lista chiavi
            // * dizionario chiave -> (valore -> true/false) per replace e create (true indica che il valore era già presente, e quindi è causa di errore)
            // * dizionario chiave -> lista valori per usaEsistente
            if (keyList.IndexOf(key) < 0)
                keyList.Add(key);


            // Replace names are stored as given, and the dictionary's default comparer is
            // case-sensitive, so Sales and sales stay separate entries.
            if (action == EAction.replace)
            {
                Dictionary<string, bool> lDict; // chiave: nome; valore: se già presente in questi dati da replace: se sì, è errore!
                if (!keyDictReplace.TryGetValue(key, out lDict))
                {
                    lDict = new Dictionary<string, bool>();
                    keyDictReplace.Add(key, lDict);
                }

                // The first sighting stores false and any later one true. Example: Replace items
                // A, A, B, A give {A: true, B: false}, and A is reported only once.
                if (lDict.ContainsKey(value))
                    lDict[value] = true;
                else
                    lDict[value] = false;
            }
            else if (action == EAction.useExisting)
            {
                List<string> lList;
                if (!keyListUseExisting.TryGetValue(key, out lList)) // lista non trovata? la creo e la aggiungo
                {
                    lList = new List<string>();
                    keyListUseExisting.Add(key, lList);
                }

                // Each use-existing name is kept once per key; repeating it is not a conflict and
                // is ignored.
                if (lList.IndexOf(value) < 0)
                    lList.Add(value);
            }
            else if (action == EAction.create)
            {
                // Create names are lowered with the current culture before storing, so Report and
                // report count as the same name. Messages then show the lowered form.
                string valueLowered = value.ToLower();
                Dictionary<string, bool> lDict; // chiave: nome in minuscolo; valore: se già esiste
                if (!keyDictCreate.TryGetValue(key, out lDict))
                {
                    lDict = new Dictionary<string, bool>();
                    keyDictCreate.Add(key, lDict);
                }

                // Same first-false, then-true rule as for replace, applied to the lowered name.
                if (lDict.ContainsKey(valueLowered))
                    lDict[valueLowered] = true;
                else
                    lDict[valueLowered] = false;
            }
        }

        /// <summary>
        /// Reports each name flagged true under each key, in keyList order, and returns an empty
        /// string when nothing is flagged. Create names are compared only with each other, not with
        /// replace or use-existing names.
        /// </summary>
        private static string SearchForConflicts(List<string> keyList, Dictionary<string, Dictionary<string, bool>> keyDictCreate, string formatForUsedMoreThanOnce)
        {
            StringBuilder sb = new StringBuilder();

            foreach (string fixedKey in keyList)
            {
                Dictionary<string, bool> createDict;
                // A key may have no create entries when all its items used other actions;
                // TryGetValue then skips it.
                if (keyDictCreate.TryGetValue(fixedKey, out createDict))
                {
                    foreach (KeyValuePair<string, bool> pairCreate in createDict)
                    {
                        bool alert = pairCreate.Value;
                        if (alert) // valore true indica che il nome era già presente tra quelli da creare
                        {
                            string value = pairCreate.Key;
                            sb.Append(String.Format(formatForUsedMoreThanOnce, value, fixedKey));
                        }
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// For each key, a replace name that appears more than once is reported as used more than
        /// once. A replace name that appears once is checked against that key's use-existing names.
        /// </summary>
        private static string SearchForConflicts(List<string> keyList, Dictionary<string, Dictionary<string, bool>> keyDictReplace, Dictionary<string, List<string>> keyListUseExisting, string formatForUsedMoreThanOnce, string formatForReplaceAndUseExistingConflict)
        {
            StringBuilder sb = new StringBuilder();

            foreach (string fixedKey in keyList) // per ogni chiave cerco i nomi usati più volte in replace o usati sia in replace che in usaEsistente
            {
                List<string> existingList;
                // A null dictionary, as on the dashboard path, or a key without use-existing names
                // both leave existingList null, which turns off the second check.
                if (keyListUseExisting == null || !keyListUseExisting.TryGetValue(fixedKey, out existingList))
                    existingList = null;


                Dictionary<string, bool> dictReplace;
                if (keyDictReplace.TryGetValue(fixedKey, out dictReplace))
                {
                    foreach (KeyValuePair<string, bool> pairReplace in dictReplace)
                    {
                        string value = pairReplace.Key;
                        bool alert = pairReplace.Value;

                        // Because of the else branch, a name duplicated within replace is reported
                        // only as used more than once, even if it is also in the use-existing
                        // list.
                        if (alert) // valore true indica che il nome compariva più volte tra quelli da sostituire
                        {
                            sb.Append(String.Format(formatForUsedMoreThanOnce, value, fixedKey));
                        }
                        else if (existingList != null && existingList.IndexOf(value) >= 0) // caso di conflitto: stesso nome sia in "Replace" che in "UseExisting"
                        {
                            // The IndexOf lookup is case-sensitive, so Replace Sales together with
                            // Use Existing sales produces no message.
                            sb.Append(String.Format(formatForReplaceAndUseExistingConflict, value, fixedKey));
                        }
                    }
                }

            }
            

            // An empty string here means no conflict for this pass; the wrapper methods convert an
            // empty combined text into null.
            return sb.ToString();
        }
    }
}
