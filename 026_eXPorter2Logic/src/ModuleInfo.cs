using System;
using System.Reflection;
using eXPorter2Common;

namespace eXPorter2Logic
{
    public class ModuleInfo
    {
        public MethodInfo convertMethod;
        public Object firstConvObj; //object with the method above
        public String uniqueName;

        public ModuleInfo()
        {
            this.convertMethod = null;
            this.firstConvObj = null;
        }

        /// <summary>
        /// Invokes convertMethod on firstConvObj with the file name; any exception, including a
        /// null method, is passed on to the caller.
        /// </summary>
        public void Work(String filename)
        {
            Object[] pars = new Object[] { filename };
            try
            {
				convertMethod.Invoke(firstConvObj, pars);
            }
            catch { throw; }
        }
    }

}
