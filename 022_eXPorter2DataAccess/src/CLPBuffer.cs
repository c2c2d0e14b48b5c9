/*
 * Holds four buffers in static fields and exposes each through a read-only static property, so all
 * callers in the process share the same cache instances. The fields are set up when the class is
 * first used, which is when each string-keyed buffer starts its cleanup thread.
 */
using eXPorter2DataSets;
using eXPorter2Utils;

namespace eXPorter2DataAccess
{
    public class CLPBuffer
    {
        #region Buffers
        static CGenericTimeDataBuffer_string<dsViewLP.ViewLPListDataTable> viewLPListBuffer = new CGenericTimeDataBuffer_string<dsViewLP.ViewLPListDataTable>();
        /// <summary>
        /// Unlike the other three, this one is a CGenericTimeDataBuffer rather than the
        /// string-keyed buffer.
        /// </summary>
        static CGenericTimeDataBuffer<dsViewLP.ViewLPListDataTable> viewWholeLPListBuffer = new CGenericTimeDataBuffer<dsViewLP.ViewLPListDataTable>();
        static CGenericTimeDataBuffer_string<ds1.LPRow> lpBuffer = new CGenericTimeDataBuffer_string<ds1.LPRow>();
        static CGenericTimeDataBuffer_string<ds1.LPVariableDataTable> lpVariableBuffer = new CGenericTimeDataBuffer_string<ds1.LPVariableDataTable>();

        public static CGenericTimeDataBuffer_string<dsViewLP.ViewLPListDataTable> ViewLPList
        {
            get { return viewLPListBuffer; }
        }
        public static CGenericTimeDataBuffer<dsViewLP.ViewLPListDataTable> ViewWholeLPList
        {
            get { return viewWholeLPListBuffer; }
        }
        public static CGenericTimeDataBuffer_string<ds1.LPRow> LP
        {
            get { return lpBuffer; }
        }
        public static CGenericTimeDataBuffer_string<ds1.LPVariableDataTable> LPVariables
        {
            get { return lpVariableBuffer; }
        }
        #endregion
    }
}
