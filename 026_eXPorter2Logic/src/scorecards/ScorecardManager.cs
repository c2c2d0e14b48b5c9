/*
 * Creates, edits and deletes KPIs and scorecards for the current user, writing through a RepoKpi
 * data context. KPI create and modify both reject EP-based KPIs whose report has runtime
 * variables, then call FillKpiProperties. That method rebuilds the KPI's source link (KpiOnKpi or
 * KpiOnEP) and its threshold row, and for EP-based KPIs adds, updates or removes derived weekly
 * and monthly KPIs. The derived KPIs are chained EP-based → weekly → monthly, and the monthly KPI
 * sits directly on the EP-based KPI when there is no weekly one. After the first save,
 * SaveFamilyInfo stamps the EP-based KPI's id onto those derived links. Scorecard methods follow
 * the same fill-then-save pattern, and deletions are refused or reported when other KPIs depend on
 * the item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using eXPorter2DataRepo.models;
using System.Transactions;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2Logic.kpiLP;
using eXPorter2Logic.lp;

namespace eXPorter2Logic.scorecards
{
	public class ScorecardManager
	{
		/// <summary>
		/// Default ProperPot for derived weekly and monthly KPIs, applied by AddAdditionalKPI only
		/// when no explicit characteristics are supplied.
		/// </summary>
		public static readonly EProperTimePeriod defWeeklyPOT = EProperTimePeriod.MondayStartWeek;
		public static readonly EProperTimePeriod defMonthlyPOT = EProperTimePeriod.CalendarMonth;

		/// <summary>
		/// Fixed month length used by GetTargetMultiplier; for example, a daily EP run 5 days a
		/// week gives a monthly multiplier of 5 * 4 = 20.
		/// </summary>
		private static readonly int weeksInMonth = 4;

		#region Management of KPIs

		/// <summary>
		/// The KPI is inserted and saved before SaveFamilyInfo runs, because a new KPI has KpiId 0
		/// until saved, and derived links can only receive its id afterwards.
		/// </summary>
		public int CreateKPI(KpiEditFVM fvm) {
			// The runtime-variable check applies only to EP-based KPIs; KPI-based ones have no
			// report of their own.
			if (!fvm.isKpiBased && HasEPRuntimeVariables(fvm.kpiOnEPEditFVM.reportId))
				throw new Exception("EPs with Runtime Variables are not allowed to be used in Scorecards yet.");

			RepoKpi repoKpi = new RepoKpi();

			DateTime now = DateTime.Now;
			Kpi newKpi = new Kpi() {
				CreatorName = Current.user.UserName,
				DateCreated = now,
				ModificatorName = Current.user.UserName,
				DateModified = now,
				InitialImportDone = false,
				InitialImportPossible = true,
				IsDemo = false,
				Owner = Current.user.UserName
			};

			// Any name conflict or rule violation throws here, before anything has been inserted
			// or saved.
			FillKpiProperties(newKpi, fvm, repoKpi);

			repoKpi.db.Kpis.InsertOnSubmit(newKpi);
			repoKpi.Save();

			// A second save is needed only when SaveFamilyInfo changed a link, which is typical
			// right after creating a KPI with derived weekly or monthly KPIs.
			bool madePostChanges = SaveFamilyInfo(newKpi);
			if (madePostChanges)
				repoKpi.Save();

			return newKpi.KpiId;
		}

		/// <summary>
		/// Returns true when the report has at least one variable; a null list is treated the same
		/// as an empty one.
		/// </summary>
		bool HasEPRuntimeVariables(int idReport) {
			List<eXPorter2Logic.lp.LPVariable> variables = LPVariableManager.GetEPVariables(idReport);
			return variables != null && variables.Count > 0;
		}

		public void ModifyKPI(int kpiId, KpiEditFVM fvm) {
			if (!fvm.isKpiBased && HasEPRuntimeVariables(fvm.kpiOnEPEditFVM.reportId))
				throw new Exception("EPs with Runtime Variables are not allowed to be used in Scorecards yet.");

			// Every save made while the scope is open, including the immediate save inside
			// DelAdditionalKPI, is committed together only once ts.Complete is reached; an
			// exception rolls them all back.
			using(TransactionScope ts = Utils.CreateTransactionScope()) {
				RepoKpi repoKpi = new RepoKpi();
				// The lookup is filtered by the current user, so a KPI the user cannot see is
				// reported as not found.
				Kpi kpi = repoKpi.GetKpi(kpiId, Current.user.UserName, Current.UserIsKpi());
				if (kpi == null) {
					throw new Exception("KPI not found.");
				} else if (kpi.IsDemo) {
					throw new Exception("You cannot alter demo KPIs.");
				} else if (!kpi.CanBeEditedBy(Current.user.UserName, true)) {
					throw new Exception("You don't have permission to save changes to this KPI.");
				}

				DateTime now = DateTime.Now;

				kpi.ModificatorName = Current.user.UserName;
				kpi.DateModified = now;
				FillKpiProperties(kpi, fvm, repoKpi);
				repoKpi.Save();

				bool madePostChanges = SaveFamilyInfo(kpi);
				if (madePostChanges)
					repoKpi.Save();

				ts.Complete();
			}
		}

		/// <summary>
		/// Links the additional (weekly and monthly) KPIs to the EP-based KPI they derive from.
		/// </summary>
		/// <param name="kpi"></param>
		/// <returns>Returns true if changes were made and context should be saved.</returns>
		bool SaveFamilyInfo(Kpi kpi) {
			// Walks at most two levels of descendant links that carry a FamilySimpleAF tag. For an
			// EP-based KPI with weekly and monthly children, firstRad is the weekly KPI's link and
			// secondRad is the monthly KPI's link to the weekly one. With only a monthly child,
			// firstRad is the monthly link and secondRad is null. SingleOrDefault throws if a
			// level has more than one tagged child.
			bool res = false;

			if (!kpi.IsKpiBased) {
				KpiOnKpi firstRad = kpi.DescendantKpiOnKpis.Where(dk => dk.FamilySimpleAF != null).SingleOrDefault();
				if (firstRad != null) {
					if (firstRad.FamilyEPBasedKpiId != kpi.KpiId) {
						firstRad.FamilyEPBasedKpiId = kpi.KpiId;
						res = true;
					}

					KpiOnKpi secondRad = firstRad.Kpi.DescendantKpiOnKpis.Where(dk => dk.FamilySimpleAF != null).SingleOrDefault();
					if (secondRad != null) {
						if (secondRad.FamilyEPBasedKpiId != kpi.KpiId) {
							secondRad.FamilyEPBasedKpiId = kpi.KpiId;
							res = true;
						}
					}
				}
			}

			return res;
		}

		void FillKpiProperties(Kpi kpi, KpiEditFVM fvm, RepoKpi repoKpi) {
			// The old KpiOnKpi row is deleted and rebuilt below, so its family tags are carried
			// over so that a derived KPI keeps its place in its family.
			int? familyEPBasedKpiIdCarry = null;
			int? familySimpleAFCarry = null;

			// Edit mode is detected by a nonzero id; an unsaved KPI has KpiId 0.
			bool editMode = kpi.KpiId > 0;
			if (editMode) {
				// Switching between EP-based and KPI-based is blocked only once scores exist, as
				// reported by CanInit.
				if (kpi.IsKpiBased != fvm.isKpiBased) {
					ECanInitKpi ciRes = kpi.CanInit();
					if ( ciRes == ECanInitKpi.HasRows || ciRes == ECanInitKpi.HasRowsRadKpi) {
						throw new Exception("Altering KPI from EP-based to KPI-based when a score exists is not supported yet.");
					}
				}

				KpiOnKpi kok = kpi.KpiOnKpis.FirstOrDefault();
				if (kok != null) {
					if (kok.BaseKpiId != fvm.kpiOnKpiEditFVM.baseKpiId) {
						ECanInitKpi ciRes = kpi.CanInit();
						if (ciRes == ECanInitKpi.HasRows || ciRes == ECanInitKpi.HasRowsRadKpi) {
							throw new Exception("Changing the data source of a KPI-based KPI when a score exists is not supported yet.");
						}
					}

					familyEPBasedKpiIdCarry = kok.FamilyEPBasedKpiId;
					familySimpleAFCarry = kok.FamilySimpleAF;
				}
				// All link and threshold rows are queued for deletion and recreated below; nothing
				// is removed until Save is called.
				repoKpi.db.KpiOnKpis.DeleteAllOnSubmit(kpi.KpiOnKpis.ToList());
				repoKpi.db.KpiOnEPs.DeleteAllOnSubmit(kpi.KpiOnEPs.ToList());
				repoKpi.db.KpiThresholdConfs.DeleteAllOnSubmit(kpi.KpiThresholdConfs.ToList());
			}

			// first deal with properties that are always filled
			kpi.AggrFun = (int)fvm.characteristics.aggrFun;
			kpi.Name = fvm.name;
			kpi.IsKpiBased = fvm.isKpiBased;
			kpi.ProperPot = (int)fvm.characteristics.properPot;
			// On edit, only the owner can change AllowModify; other editors leave it unchanged.
			if (!editMode || Current.user.UserName == kpi.Owner)
				kpi.AllowModify = fvm.allowModify;

			if (editMode) {
				// Targets are compared as text formatted by Utils.PrintDecimal at each side's own
				// decimal places, with null formatted as an empty string. The flag is set only
				// when the formatted values differ. The flag is never reset to false here, so once
				// fixed it stays fixed.
				string kpiOriginalTargetScoreStr = kpi.TargetValue == null ? "" : Utils.PrintDecimal( kpi.TargetValue.Value, kpi.DecimalPlaces);
				string kpiNewTargetScoreStr = fvm.characteristics.targetScore == null ? "" : Utils.PrintDecimal(fvm.characteristics.targetScore.Value, fvm.characteristics.decimalPlaces);

				if (kpiOriginalTargetScoreStr != kpiNewTargetScoreStr)
					kpi.TargetValueIsFixed = true;
			} else {
				kpi.TargetValueIsFixed = true;
			}
			kpi.TargetValue = fvm.characteristics.targetScore;
			kpi.DecimalPlaces = fvm.characteristics.decimalPlaces;
			kpi.UnitOfMeasure = fvm.characteristics.unitOfMeasure;

			// Assigning tc.Kpi attaches the new row to the KPI so it is stored with it; no
			// InsertOnSubmit call is made for it.
			KpiThresholdConf tc = new KpiThresholdConf();
			tc.Kpi = kpi;
			// Colours are stored as ARGB integers.
			tc.T1ChangeColor = fvm.thresholdsDef.thChColor1.ToArgb();
			tc.T2ChangeColor = fvm.thresholdsDef.thChColor2.ToArgb();
			tc.T3ChangeColor = fvm.thresholdsDef.thChColor3.ToArgb();
			tc.T4ChangeColor = fvm.thresholdsDef.thChColor4.ToArgb();
			tc.T5ChangeColor = fvm.thresholdsDef.thChColor5.ToArgb();
			tc.T12ChangeValue = fvm.thresholdsDef.thChValue_1_2;
			tc.T23ChangeValue = fvm.thresholdsDef.thChValue_2_3;
			tc.T34ChangeValue = fvm.thresholdsDef.thChValue_3_4;
			tc.T45ChangeValue = fvm.thresholdsDef.thChValue_4_5;
			tc.T1DiffColor = fvm.thresholdsDef.thDiColor1.ToArgb();
			tc.T2DiffColor = fvm.thresholdsDef.thDiColor2.ToArgb();
			tc.T3DiffColor = fvm.thresholdsDef.thDiColor3.ToArgb();
			tc.T4DiffColor = fvm.thresholdsDef.thDiColor4.ToArgb();
			tc.T5DiffColor = fvm.thresholdsDef.thDiColor5.ToArgb();
			tc.T12DiffValue = fvm.thresholdsDef.thDiValue_1_2;
			tc.T23DiffValue = fvm.thresholdsDef.thDiValue_2_3;
			tc.T34DiffValue = fvm.thresholdsDef.thDiValue_3_4;
			tc.T45DiffValue = fvm.thresholdsDef.thDiValue_4_5;

			if (fvm.isKpiBased) {
				EProperTimePeriod epAggrFreq = fvm.kpiOnKpiEditFVM.properAggrFreq;
				// This object is created only for the effect of assigning its Kpi association. The
				// next aggregation window starts from the current time.
				KpiOnKpi kok = new KpiOnKpi() {
					ProperAggrFreq = (int)epAggrFreq,
					BaseKpiId = fvm.kpiOnKpiEditFVM.baseKpiId,
					Kpi = kpi,
					NextAggrTimeFrameStart = ScUtils.GenProperTimeFrameStart(epAggrFreq, DateTime.Now, false),
					FamilyEPBasedKpiId = familyEPBasedKpiIdCarry,
					FamilySimpleAF = familySimpleAFCarry
				};

				if (IsKpiNameTaken(repoKpi, kpi.Name, kpi, null, null))
					throw new Exception(string.Format("KPI name '{0}' is already taken.", kpi.Name));
			} else {
				KpiOnEP kep = new KpiOnEP() {
					IDReport = fvm.kpiOnEPEditFVM.reportId,
					IDReportColumn = fvm.kpiOnEPEditFVM.epColumnId,
					IDReportColumnDate = fvm.kpiOnEPEditFVM.epDateColumnId,
					Kpi = kpi
				};

				// An EP period is only written when the EP has none yet (0); an EP that already
				// has a nonzero period is never overwritten. HandleEP runs only in that
				// first-assignment case.
				if (fvm.kpiOnEPEditFVM.epSimpleTimePeriod != null && fvm.kpiOnEPEditFVM.epSimpleTimePeriod.Value != 0) {
					EP ep = repoKpi.db.EPs.Where(e => e.IDReport == fvm.kpiOnEPEditFVM.reportId).SingleOrDefault();
					if (ep == null)
						throw new Exception("EP not found");

					if (ep.SimpleTimePeriod == 0) {
						ep.SimpleTimePeriod = fvm.kpiOnEPEditFVM.epSimpleTimePeriod.Value;

						RepoBasic repoBasic = new RepoBasic(repoKpi);
						KpiLPManager.HandleEP(ep, repoBasic);
					}
				}

				// epBasedKpi stays fixed as the family root, while baseKpi moves to the weekly KPI
				// when one exists, so the monthly KPI is built on the weekly one.
				Kpi epBasedKpi = kpi;

				Kpi baseKpi = kpi;

				//adding weekly KPI
				Kpi kpiWeekly = null;
				// On create, KpiId is still 0, so this normally finds no existing weekly KPI.
				// SingleOrDefault throws if the family has more than one weekly KPI.
				Kpi existingKpiWeekly = repoKpi.db.KpiOnKpis.Where(kok => kok.FamilyEPBasedKpiId == epBasedKpi.KpiId && kok.FamilySimpleAF == (int)ESimpleKpiAF.Weekly).Select(kok => kok.Kpi).SingleOrDefault();
				bool existingKpiWeeklyRemoved = false;
				bool kpiWeeklyAddedNew = false;
				if (fvm.kpiOnEPEditFVM.addKpiWeekly) {
					kpiWeekly = AddAdditionalKPI(editMode, epBasedKpi, repoKpi, ESimpleKpiAF.Weekly, baseKpi, fvm.nameWeekly, fvm.characteristicsWeekly, fvm.thresholdsDefWeekly);
					// Marks a weekly KPI that is newly inserted between the EP-based KPI and an
					// existing monthly KPI.
					kpiWeeklyAddedNew = existingKpiWeekly == null;
				} else {
					existingKpiWeeklyRemoved = existingKpiWeekly != null;
				}
				if (kpiWeekly != null)
					baseKpi = kpiWeekly;

				//adding monthly KPI
				Kpi kpiMonthly = null;
				Kpi existingKpiMonthly = repoKpi.db.KpiOnKpis.Where(kok => kok.FamilyEPBasedKpiId == epBasedKpi.KpiId && kok.FamilySimpleAF == (int)ESimpleKpiAF.Monthly).Select(kok => kok.Kpi).SingleOrDefault();
				bool existingKpiMotnlyRemoved = false;
				if (fvm.kpiOnEPEditFVM.addKpiMonthly) {
					kpiMonthly = AddAdditionalKPI(editMode, epBasedKpi, repoKpi, ESimpleKpiAF.Monthly, baseKpi, fvm.nameMonthly, fvm.characteristicsMonthly, fvm.thresholdsDefMonthly);
				} else {
					existingKpiMotnlyRemoved = existingKpiMonthly != null;
				}

				// Inserting a weekly KPI rebases the existing monthly KPI onto it. That is refused
				// when the monthly KPI already has results; the exception aborts the edit before
				// any save.
				if (kpiWeeklyAddedNew && existingKpiMonthly != null && !existingKpiMotnlyRemoved) {
					bool existsKpiResult = repoKpi.db.KpiOnKpis.Any(kok => kok.FamilyEPBasedKpiId == epBasedKpi.KpiId && kok.FamilySimpleAF == (int)ESimpleKpiAF.Monthly && kok.Kpi.KpiResults.Any());
					if (existsKpiResult)
						throw new Exception("You cannot add KPI 'weekly' and leave KPI 'monthly', as KPI 'monthly' already has some scores.");
				}
				// Removing the weekly KPI would likewise rebase a kept monthly KPI, so it is
				// refused when that monthly KPI has results.
				if (existingKpiWeeklyRemoved && !existingKpiMotnlyRemoved) {
					bool existsKpiResult = repoKpi.db.KpiOnKpis.Any(kok => kok.FamilyEPBasedKpiId == epBasedKpi.KpiId && kok.FamilySimpleAF == (int)ESimpleKpiAF.Monthly && kok.Kpi.KpiResults.Any());
					if (existsKpiResult)
						throw new Exception("You cannot delete KPI 'weekly' and leave KPI 'monthly', as KPI 'monthly' already has some scores.");
				}

				// The monthly KPI is deleted first so that, when both are removed, its link to the
				// weekly KPI is gone before the weekly KPI is deleted.
				if (existingKpiMotnlyRemoved)
					DelAdditionalKPI(editMode, epBasedKpi, repoKpi, ESimpleKpiAF.Monthly);
				if (existingKpiWeeklyRemoved)
					DelAdditionalKPI(editMode, epBasedKpi, repoKpi, ESimpleKpiAF.Weekly);

				//isKpiNameTaken
				if (IsKpiNameTaken(repoKpi, kpi.Name, kpi, kpiWeekly, kpiMonthly))
					throw new Exception(string.Format("KPI name '{0}' is already taken.", kpi.Name));
				if (kpiWeekly != null)
					if (IsKpiNameTaken(repoKpi, kpiWeekly.Name, kpi, kpiWeekly, kpiMonthly))
						throw new Exception(string.Format("Weekly KPI name '{0}' is already taken.", kpiWeekly.Name));
				if (kpiMonthly != null)
					if (IsKpiNameTaken(repoKpi, kpiMonthly.Name, kpi, kpiWeekly, kpiMonthly))
						throw new Exception(string.Format("Monthly KPI name '{0}' is already taken.", kpiMonthly.Name));
			}
		}

		/// <summary>
		/// Entities are compared by reference, so a match counts as taken only when it is a
		/// different object from the three family KPIs passed in; null weekly or monthly arguments
		/// simply match nothing.
		/// </summary>
		private bool IsKpiNameTaken(RepoKpi repoKpi, string name, Kpi kpi, Kpi kpiWeekly, Kpi kpiMonthly) {
			Kpi kpiByName = repoKpi.GetKpiByNameForce(name);
			if (kpiByName != null && kpiByName != kpi && kpiByName != kpiWeekly && kpiByName != kpiMonthly)
				return true;

			return false;
		}

		private bool IsScorecardNameTaken(RepoKpi repoKpi, Scorecard scorecard) {
			Scorecard scByName = repoKpi.GetScorecardByNameForce(scorecard.Name);
			if (scByName != null && scByName != scorecard)
				return true;

			return false;
		}

		/// <summary>
		/// Creates or updates the additional (weekly or monthly) KPI derived from the EP-based KPI.
		/// </summary>
		private Kpi AddAdditionalKPI(bool isEditMode, Kpi epBasedKpi, RepoKpi repoKpi, ESimpleKpiAF simpleKpiAF, Kpi baseKpi, string kpiName, KpiEditCharacteristicsFVM additionalCharacteristicsFVM, KpiEditThresholdsDefFVM additionalThresholdsDefFVM) {
			// Both the default ProperPot and the aggregation frequency follow the derived KPI's
			// kind; any other kind throws.
			EProperTimePeriod epAggrFreq;
			EProperTimePeriod kpiDefProperPot;
			switch (simpleKpiAF) {
				case ESimpleKpiAF.Weekly:
					kpiDefProperPot = defWeeklyPOT;
					epAggrFreq = EProperTimePeriod.MondayStartWeek;
					break;
				case ESimpleKpiAF.Monthly:
					kpiDefProperPot = defMonthlyPOT;
					epAggrFreq = EProperTimePeriod.CalendarMonth;
					break;
				default:
					throw new Exception("Unknown ESimpleKpiAF value.");
			}

			Kpi kpi = null;
			// In edit mode an existing derived KPI is reused, found by its family tags; otherwise
			// a new one is built.
			if (isEditMode) {
				KpiOnKpi kokExisting = repoKpi.db.KpiOnKpis.Where(d => d.FamilyEPBasedKpiId == epBasedKpi.KpiId && d.FamilySimpleAF == (int)simpleKpiAF).SingleOrDefault();
				if (kokExisting != null)
					kpi = kokExisting.Kpi;
			}

			if (kpi == null) {
				DateTime now = DateTime.Now;
				kpi = new Kpi() {
					CreatorName = Current.user.UserName,
					DateCreated = now,
					ModificatorName = Current.user.UserName,
					DateModified = now,
					IsKpiBased = true,
					Name = kpiName,
					InitialImportDone = false,
					InitialImportPossible = true,
					IsDemo = false,
					AllowModify = epBasedKpi.AllowModify,
					Owner = Current.user.UserName
				};
				// This link is created only for the effect of its associations, which attach it to
				// both the base KPI and the new KPI.
				new KpiOnKpi() {
					BaseKpi = baseKpi,
					Kpi = kpi,
					NextAggrTimeFrameStart = ScUtils.GenProperTimeFrameStart(epAggrFreq, DateTime.Now, false),
					ProperAggrFreq = (int)epAggrFreq,
					FamilySimpleAF = (int)simpleKpiAF
				};
			} else {
				if (isEditMode) {
					kpi.Name = kpiName;
					kpi.AllowModify = epBasedKpi.AllowModify;
					KpiOnKpi kok = kpi.KpiOnKpis.First();
					// When the base changes (for example, a weekly KPI was added or removed under
					// the monthly one), the old link is queued for deletion and a new one is
					// built. The new link restarts the aggregation window from now.
					if (kok.BaseKpi != baseKpi) {
						repoKpi.db.KpiOnKpis.DeleteOnSubmit(kok);
						new KpiOnKpi() {
							BaseKpi = baseKpi,
							Kpi = kpi,
							NextAggrTimeFrameStart = ScUtils.GenProperTimeFrameStart(epAggrFreq, DateTime.Now, false),
							ProperAggrFreq = (int)epAggrFreq,
							FamilySimpleAF = (int)simpleKpiAF
						};
					}

					// Old thresholds are queued for deletion; a fresh threshold row is attached
					// below.
					repoKpi.db.KpiThresholdConfs.DeleteAllOnSubmit(kpi.KpiThresholdConfs.ToList());
				}
			}

			// Without explicit characteristics, values are copied from the EP-based KPI and the
			// target is scaled. For example, with a daily EP run 5 days a week and a target of
			// 100, the weekly target is 500 and the monthly target is 2000. The target stays
			// unfixed.
			if (additionalCharacteristicsFVM == null) {
				decimal? targetValue = null;
				if (epBasedKpi.TargetValue != null) {
					// The EP is taken from the EP-based KPI's first KpiOnEP link, which
					// FillKpiProperties has just attached.
					int tm = ScorecardManager.GetTargetMultiplier(repoKpi.GetEP(epBasedKpi.KpiOnEPs.First().IDReport), simpleKpiAF);
					targetValue = epBasedKpi.TargetValue.Value * tm;
				}

				kpi.AggrFun = epBasedKpi.AggrFun;
				kpi.DecimalPlaces = epBasedKpi.DecimalPlaces;
				kpi.ProperPot = (int)kpiDefProperPot;
				kpi.TargetValue = targetValue;
				kpi.TargetValueIsFixed = false;
				kpi.UnitOfMeasure = epBasedKpi.UnitOfMeasure;
			} else {
				kpi.AggrFun = (int)additionalCharacteristicsFVM.aggrFun;
				kpi.DecimalPlaces = additionalCharacteristicsFVM.decimalPlaces;
				kpi.ProperPot = (int)additionalCharacteristicsFVM.properPot;
				kpi.TargetValue = additionalCharacteristicsFVM.targetScore;
				kpi.TargetValueIsFixed = true;
				kpi.UnitOfMeasure = additionalCharacteristicsFVM.unitOfMeasure;
			}

			KpiThresholdConf kpiTC;
			if (additionalThresholdsDefFVM == null) {
				// Last() picks the threshold row most recently attached to the EP-based KPI, which
				// is the one FillKpiProperties has just built.
				kpiTC = KpiThresholdConf.CreateCopy(epBasedKpi.KpiThresholdConfs.Last());
			} else {
				kpiTC = KpiThresholdConf.Create(additionalThresholdsDefFVM);
			}

			kpiTC.Kpi = kpi;

			return kpi;
		}

		/// <summary>
		/// The days-per-week count only matters for daily EPs; for other periods the value 7 is
		/// passed but not used.
		/// </summary>
		public static int GetTargetMultiplier(EP ep, ESimpleKpiAF simpleKpiAF) {
			ESimpleTimePeriod epSimpleTimePeriod = (ESimpleTimePeriod)ep.SimpleTimePeriod;
			int daysInWeekCount = epSimpleTimePeriod == ESimpleTimePeriod.Daily ? ep.GetNumberOfDaysInWeekExecByDailyKpiLP() : 7;

			return GetTargetMultiplier(epSimpleTimePeriod, daysInWeekCount, simpleKpiAF);
		}

		/// <summary>
		/// Multiplier table: a daily EP gives daysInWeekCount for weekly and daysInWeekCount * 4
		/// for monthly (7 and 28 for a full week); a weekly EP gives 4 and allows monthly only. Any
		/// other combination throws.
		/// </summary>
		public static int GetTargetMultiplier(ESimpleTimePeriod epSimpleTimePeriod, int daysInWeekCount, ESimpleKpiAF simpleKpiAF) {
			if (epSimpleTimePeriod == ESimpleTimePeriod.Daily) {
				if (simpleKpiAF == ESimpleKpiAF.Weekly)
					return daysInWeekCount;
				else if (simpleKpiAF == ESimpleKpiAF.Monthly)
					return daysInWeekCount * weeksInMonth;
				else
					throw new Exception("Unknown ESimpleKpiAF value.");
			} else if (epSimpleTimePeriod == ESimpleTimePeriod.Weekly) {
				if (simpleKpiAF != ESimpleKpiAF.Monthly)
					throw new Exception("Attempt to add additional KPI based on EP run weekly, but the additional KPI is not to be run monthly.");
				return weeksInMonth;
			} else {
				throw new Exception("Attempt to add additional KPI to EP-based KPI, but EP is not run daily nor weekly.");
			}
		}

		/// <summary>
		/// Acts only in edit mode. It refuses when untagged (non-family) KPIs are built on the KPI
		/// being removed, and it saves immediately, so under ModifyKPI the deletion still depends
		/// on the surrounding transaction completing.
		/// </summary>
		private void DelAdditionalKPI(bool isEditMode, Kpi epBasedKpi, RepoKpi repoKpi, ESimpleKpiAF simpleKpiAF) {
			if (isEditMode) {
				KpiOnKpi kokExisting = repoKpi.db.KpiOnKpis.Where(d => d.FamilyEPBasedKpiId == epBasedKpi.KpiId && d.FamilySimpleAF == (int)simpleKpiAF).SingleOrDefault();
				if (kokExisting != null) {
					Kpi toDel = kokExisting.Kpi;

					bool existsKpiOnKpi = toDel.DescendantKpiOnKpis.Where(dk => dk.FamilySimpleAF == null).Any();
					if (existsKpiOnKpi)
						throw new Exception(string.Format("You cannot remove KPI '{0}', as there are some other KPIs based on it.", toDel.Name));

					repoKpi.db.KpiOnKpis.DeleteOnSubmit(kokExisting);
					repoKpi.db.Kpis.DeleteOnSubmit(toDel);
					repoKpi.Save();
				}
			}
		}

		/// <summary>
		/// The lookup is filtered by the current user and returns null when the KPI is not visible.
		/// </summary>
		public Kpi GetKpi(int kpiId) {
			RepoKpi repoKpi = new RepoKpi();
			return repoKpi.GetKpi(kpiId, Current.user.UserName, Current.UserIsKpi());
		}

		public KpiResult GetKpiResult(int kpiResultId) {
			RepoKpi repoKpi = new RepoKpi();
			return repoKpi.GetKpiResult(kpiResultId);
		}

		#endregion Management of KPIs


		#region Management of scorecards

		/// <summary>
		/// The scorecard is stamped with the current user as creator, modifier and owner, filled,
		/// then inserted and saved in one call.
		/// </summary>
		public void CreateScorecard(ScorecardEditFVM fvm) {
			DateTime now = DateTime.Now;
			RepoKpi repoKpi = new RepoKpi();

			Scorecard newScorecard = new Scorecard() {
				CreatorName = Current.user.UserName,
				DateCreated = now,
				ModificatorName = Current.user.UserName,
				DateModified = now,
				IsDemo = false,
				Owner = Current.user.UserName
			};

			FillScorecardProperties(newScorecard, fvm, repoKpi);

			repoKpi.db.Scorecards.InsertOnSubmit(newScorecard);
			repoKpi.Save();
		}

		/// <summary>
		/// Checks run in order (not found, demo, no permission), and the first failure throws
		/// before any change is made.
		/// </summary>
		public void ModifyScorecard(int scorecardId, ScorecardEditFVM fvm) {
			RepoKpi repoKpi = new RepoKpi();
			Scorecard scorecard = repoKpi.GetScorecard(scorecardId, Current.user.UserName, Current.UserIsKpi());
			if (scorecard == null) {
				throw new Exception("Scorecard not found.");
			} else if (scorecard.IsDemo) {
				throw new Exception("You cannot alter demo Scorecards.");
			} else if (!scorecard.CanBeEditedBy(Current.user.UserName, true)) {
				throw new Exception("You don't have permission to save changes to this Scorecard.");
			}

			DateTime now = DateTime.Now;
			scorecard.ModificatorName = Current.user.UserName;
			scorecard.DateModified = now;
			FillScorecardProperties(scorecard, fvm, repoKpi);
			repoKpi.Save();
		}

		/// <summary>
		/// Copies display settings, then replaces the KPI list and the grid column rows wholesale.
		/// The name check runs last; a clash throws before the caller saves.
		/// </summary>
		void FillScorecardProperties(Scorecard scorecard, ScorecardEditFVM fvm, RepoKpi repoKpi) {
			scorecard.Name = fvm.name;
			scorecard.GraphType = (int)fvm.graphType;
			scorecard.BgColor = fvm.backgroundColor;
			scorecard.BorderColor = fvm.borderColor;
			scorecard.LineColor = fvm.lineColor;
			scorecard.TargetLineColor = fvm.targetLineColor;
			scorecard.FillColor = fvm.fillColor;
			scorecard.PointColor = fvm.pointColor;
			scorecard.BorderPx = fvm.borderPx;
			scorecard.MarginPx = fvm.marginPx;
			scorecard.LinePx = fvm.linePx;
			scorecard.TargetLinePx = fvm.targetLinePx;
			scorecard.PointRadius = fvm.pointRadius;
			scorecard.ScaleForTarget = fvm.scaleForTarget;

			bool editMode = scorecard.ScorecardId > 0;
			if (editMode) {
				repoKpi.db.ScorecardKpis.DeleteAllOnSubmit(scorecard.ScorecardKpis.ToList());
			}
			if (!editMode || Current.user.UserName == scorecard.Owner)
				scorecard.AllowModify = fvm.allowModify;

			// ToList forces the Select so that each ScorecardKpi is created and attached through
			// its Scorecard association; the list itself is discarded. A repeated id produces a
			// repeated row.
			fvm.kpiIds.Select(kpiId => new ScorecardKpi() { Scorecard = scorecard, KpiId = kpiId }).ToList();

			if (editMode) {
				repoKpi.db.ScorecardColumns.DeleteAllOnSubmit(scorecard.ScorecardColumns.ToList());
			}
			// Sequence is each column's position in the submitted list; for example, columns [A,
			// B, C] get 0, 1 and 2. Rows are attached through the Scorecard association.
			fvm.gridConfFVM.scColumnInfoFvmList.Select(c => new ScorecardColumn() { ColumnType = (int)c.scColumnType, IsHidden = c.hidden, Sequence = fvm.gridConfFVM.scColumnInfoFvmList.IndexOf(c), Width = c.width, Scorecard = scorecard }).ToList();
			scorecard.SortColumn = fvm.gridConfFVM.sortColumn;
			scorecard.SortOrderAsc = fvm.gridConfFVM.sortOrderAsc;
			scorecard.ColumnFittingOn = fvm.gridConfFVM.columnFittingOn;

			if (IsScorecardNameTaken(repoKpi, scorecard))
				throw new Exception(string.Format("Scorecard name '{0}' is already taken.", scorecard.Name));
		}

		public Scorecard GetScorecard(int scorecardId) {
			RepoKpi repoKpi = new RepoKpi();
			return repoKpi.GetScorecard(scorecardId, Current.user.UserName, Current.UserIsKpi());
		}

		/// <summary>
		/// Deletion requires the same edit permission as modification and is saved immediately.
		/// </summary>
		public void DelScorecard(int scorecardId) {
			RepoKpi repoKpi = new RepoKpi();
			Scorecard scorecard = repoKpi.GetScorecard(scorecardId, Current.user.UserName, Current.UserIsKpi());
			if (scorecard == null) {
				throw new Exception("Scorecard not found.");
			} else if (!scorecard.CanBeEditedBy(Current.user.UserName, true)) {
				throw new Exception("You don't have permission to delete this Scorecard.");
			}
			repoKpi.DelScorecard(scorecardId);
			repoKpi.Save();
		}

		/// <summary>
		/// Returns a message when deletion is blocked, and null both after a successful delete and
		/// when the KPI is not found for this user.
		/// </summary>
		public string DelKpi(int kpiId) {
			RepoKpi repoKpi = new RepoKpi();
			Kpi kpi = repoKpi.GetKpi(kpiId, Current.user.UserName, Current.UserIsKpi());
			if (kpi != null) {
				if (!kpi.CanBeEditedBy(Current.user.UserName, true))
					throw new Exception("You don't have permission to delete this KPI.");

				// Any descendant link blocks deletion, including the links of derived weekly or
				// monthly KPIs.
				bool isKpiTakenByOtherKpis = kpi.DescendantKpiOnKpis.Any();
				if (isKpiTakenByOtherKpis) {
					return string.Format("KPI '{0}' cannot be deleted, as it is used by some other KPIs.", kpi.Name);
				} else {
					// Collects the names of KPIs whose results are linked to this KPI's results
					// through KpiResultLowerKpiResults1; a name can appear once for each linked
					// result.
					List<string> kpisTakenByThisKpi = kpi.KpiResults.SelectMany(r => r.KpiResultLowerKpiResults1, (r, rl) => rl.KpiResult.Kpi.Name).ToList();
					if (kpisTakenByThisKpi.Any()) {
						return string.Format("KPI '{0}' cannot be deleted, as it's historical scores are used by other KPIs: {1}", kpi.Name, Utils.ListToStringForDisplay(kpisTakenByThisKpi, "\""));
					} else {
						repoKpi.DelKpi(kpi);

						repoKpi.Save();
					}
				}
			}
			return null;
		}

		#endregion Management of scorecards
	}
}
