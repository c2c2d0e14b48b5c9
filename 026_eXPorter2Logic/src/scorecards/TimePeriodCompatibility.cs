/*
 * Decides once, at construction, whether a target aggregation period is compatible with a base
 * period. Each period is held as a unit plus a count. The second constructor first converts
 * EProperTimePeriod values into that form. All properties have private setters, so the result does
 * not change after construction.
 */
using System;
using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2Logic.sql;
using eXPorter2Utils;

namespace eXPorter2Logic.scorecards
{
    public class TimePeriodCompatibility
    {
        public ETimeUnit aggrFreqUnit { get; private set; }
        public int aggrFreqValue { get; private set; }
        public ETimeUnit baseAggrFreqUnit { get; private set; }
        public int baseAggrFreqValue { get; private set; }

        public bool isCompatible { get; private set; }

        public TimePeriodCompatibility(ETimeUnit aggrFreqUnit, int aggrFreqValue, ETimeUnit baseAggrFreqUnit, int baseAggrFreqValue)
        {
            this.aggrFreqUnit = aggrFreqUnit;
            this.aggrFreqValue = aggrFreqValue;
            this.baseAggrFreqUnit = baseAggrFreqUnit;
            this.baseAggrFreqValue = baseAggrFreqValue;

            isCompatible = IsCompatible();
        }

        public TimePeriodCompatibility(EProperTimePeriod properAggrFreq, EProperTimePeriod baseProperTimePeriod)
        {
            ETimeUnit timeUnit;
            int quantity;
            Utils.ConvertProperTimePeriodToTimeUnit(properAggrFreq, out timeUnit, out quantity);

            ETimeUnit baseTimeUnit;
            int baseQuantity;
            Utils.ConvertProperTimePeriodToTimeUnit(baseProperTimePeriod, out baseTimeUnit, out baseQuantity);

            aggrFreqUnit = timeUnit;
            aggrFreqValue = quantity;
            baseAggrFreqUnit = baseTimeUnit;
            baseAggrFreqValue = baseQuantity;

            isCompatible = IsCompatible();
        }

        private bool IsCompatible()
        {
            // With the same unit, the target is compatible when its count is a whole multiple of
            // the base count. Example: 6 against 2 gives multiplier 3, and 3*2 = 6, so true; 6
            // against 4 gives multiplier 1, and 4 ≠ 6, so false. A target count smaller than the
            // base count is false.
            if (aggrFreqUnit == baseAggrFreqUnit)
            {
                if (aggrFreqValue == baseAggrFreqValue)
                {
                    return true;
                }
                else if (aggrFreqValue > baseAggrFreqValue)
                {
                    int multiplier = aggrFreqValue / baseAggrFreqValue;
                    return multiplier * baseAggrFreqValue == aggrFreqValue;
                }
                else
                {
                    return false;
                }
            }
            else if (aggrFreqUnit > baseAggrFreqUnit)
            {
                switch (baseAggrFreqUnit)
                {
                    case ETimeUnit.Hour:
                        return new List<int>{1, 2, 3, 4, 6, 8, 12}.Contains(baseAggrFreqValue);
                    case ETimeUnit.Day:
                        return baseAggrFreqValue == 1;
                    case ETimeUnit.Week:
                        return baseAggrFreqValue == 1;
                    case ETimeUnit.Month:
                        return new List<int>{1, 2, 3, 4, 6}.Contains(baseAggrFreqValue);
                    case ETimeUnit.Year:
                        return true;
                    default:
                        throw new Exception("Unknown ETimeUnit value.");
                }
            }
            else
            {
                return false;
            }
        }
    }
}
