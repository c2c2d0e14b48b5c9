/*
 * Exports a process-control LP line as a LineControl element holding exactly one action child.
 * Create inspects the line's control parameters and picks the action by priority: a wait duration
 * first, then a goto step, then a wait-until time, with End when none of these apply. Each action
 * class builds its own element and attributes.
 */
using static eXPorter2DataSets.ds1;
using eXPorter2DataSets.ds1TableAdapters;
using System.Xml;

namespace eXPorter2Logic.exportImport
{
    internal class XLPLPLineProcessControl : IXLPLPLineDetails
    {
        /// <summary>
        /// Set by Create to one of the four action classes. It is never null after Create, because
        /// the final else branch assigns End.
        /// </summary>
        IXLPLPLineProcessControlAction xlpLPLineProcessControlAction;

        private XLPLPLineProcessControl()
        {
        }

        public static XLPLPLineProcessControl Create(LPLineRow drLPLine)
        {
            var dt = eXPorter2DataAccess.CManagerLP.GetLPLineParamProcControl(drLPLine.IDLPLine);

            XLPLPLineProcessControl xlpLPLineProcessControl = new XLPLPLineProcessControl();

            // Order matters: if WaitForSeconds is set, the row exports as WaitFor even when other
            // columns also hold values.
            if (!dt.IsWaitForSecondsNull())
            {// WAIT FOR
                xlpLPLineProcessControl.xlpLPLineProcessControlAction = XLPLPLineProcessControlWaitFor.Create(dt.WaitForSeconds);
            }
            else if (!dt.IsGotoStepIndexNull())
            {// GOTO STEP
                xlpLPLineProcessControl.xlpLPLineProcessControlAction = XLPLPLineProcessControlGotoStep.Create(dt.GotoStepIndex);
            }
            else if (!dt.IsWaitUntilDayNightNull() && !dt.IsWaitUntilHourNull() && !dt.IsWaitUntilMinuteNull() && !dt.IsWaitUntilSecondNull())
            {// WAIT UNTIL
                xlpLPLineProcessControl.xlpLPLineProcessControlAction = XLPLPLineProcessControlWaitUntil.Create(dt.WaitUntilHour, dt.WaitUntilMinute, dt.WaitUntilSecond, dt.WaitUntilDayNight);
            }
            else
            {// END
                xlpLPLineProcessControl.xlpLPLineProcessControlAction = new XLPLPLineProcessControlEnd();
            }
            
            return xlpLPLineProcessControl;
        }

        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            // The wrapper element has no attributes of its own; all details sit on the single
            // child returned by the chosen action.
            var xmlRootNode = xmlDoc.CreateElement("LineControl");

            var xmlActionNode = xlpLPLineProcessControlAction.GetNode(xmlDoc);
            xmlRootNode.AppendChild(xmlActionNode);

            return xmlRootNode;
        }
    }

    internal class XLPLPLineProcessControlWaitFor : ExportNodeWithAttributes<XLPLPLineProcessControlWaitFor.EAttribute>, IXLPLPLineProcessControlAction
    {
        public enum EAttribute
        {
            Seconds
        }

        private XLPLPLineProcessControlWaitFor()
        {
        }

        /// <summary>
        /// Seconds are stored as their decimal string, so 30 becomes "30".
        /// </summary>
        public static XLPLPLineProcessControlWaitFor Create(int seconds)
        {
            return new XLPLPLineProcessControlWaitFor() { attributes = { { EAttribute.Seconds, seconds.ToString() } } };
        }

        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            var xmlRootNode = xmlDoc.CreateElement("WaitFor");
            WriteAttributes(xmlRootNode, xmlDoc);

            return xmlRootNode;
        }
    }
    
    internal class XLPLPLineProcessControlGotoStep : ExportNodeWithAttributes<XLPLPLineProcessControlGotoStep.EAttribute>, IXLPLPLineProcessControlAction
    {
        public enum EAttribute
        {
            StepIndex
        }

        private XLPLPLineProcessControlGotoStep()
        {
        }

        public static XLPLPLineProcessControlGotoStep Create(int stepIndex)
        {
            return new XLPLPLineProcessControlGotoStep() { attributes = { { EAttribute.StepIndex, stepIndex.ToString() } } };
        }

        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            var xmlRootNode = xmlDoc.CreateElement("GotoStep");
            WriteAttributes(xmlRootNode, xmlDoc);

            return xmlRootNode;
        }
    }
    
    internal class XLPLPLineProcessControlWaitUntil : ExportNodeWithAttributes<XLPLPLineProcessControlWaitUntil.EAttribute>, IXLPLPLineProcessControlAction
    {
        public enum EAttribute
        {
            Hour,
            Minute,
            Second,
            DayNight
        }

        private XLPLPLineProcessControlWaitUntil()
        {
        }

        public static XLPLPLineProcessControlWaitUntil Create(short hour, short minute, short second, bool dayNight)
        {
            return new XLPLPLineProcessControlWaitUntil() { attributes = { 
                { EAttribute.Hour, hour.ToString() },
                { EAttribute.Minute, minute.ToString() },
                { EAttribute.Second, second.ToString() },
                { EAttribute.DayNight, ExportNodeWithAttributes<EAMPM>.AttrName(dayNight ? EAMPM.PM : EAMPM.AM) }}};
        }

        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            var xmlRootNode = xmlDoc.CreateElement("WaitUntil");
            WriteAttributes(xmlRootNode, xmlDoc);

            return xmlRootNode;
        }
    }

    /// <summary>
    /// End carries no attributes, so it does not derive from the attribute base class, and its
    /// element is empty.
    /// </summary>
    internal class XLPLPLineProcessControlEnd : IXLPLPLineProcessControlAction
    {
        public XLPLPLineProcessControlEnd()
        {
        }

        public XmlElement GetNode(XmlDocument xmlDoc)
        {
            var xmlRootNode = xmlDoc.CreateElement("End");

            return xmlRootNode;
        }
    }
}
