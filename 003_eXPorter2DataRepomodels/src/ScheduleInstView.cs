/*
 * A plain unmapped holder of one schedule instance's fields and its EScheduleInstStatus status; it
 * has no behaviour and no persistence mapping.
 */
using eXPorter2Common;
using System;

namespace eXPorter2DataRepo.models
{
    public class ScheduleInstView
    {
        public string lpName { get; set; }
        public DateTime dateTime { get; set; }
        public bool enabled { get; set; }
        public string username { get; set; }
        public bool? successful { get; set; }
        public int idScheduleInst { get; set; }
        public EScheduleInstStatus status { get; set; }
    }
}
