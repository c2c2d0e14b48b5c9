/*
 * Holds a macro step's workbook path, the chosen macro name and the list of available macro names
 * in a ParamStateMacro_data object.
 */
using System;

namespace eXPorter2Logic.lp
{
    [Serializable]
    public class ParamStateMacro
    {
        public eXPorter2Common.ParamStateMacro_data data = new eXPorter2Common.ParamStateMacro_data();

        public ParamStateMacro(string filePath, string macroName, string[] macroNames)
        {
            data = new eXPorter2Common.ParamStateMacro_data(filePath, macroName, macroNames);
        }

        /// <summary>
        /// The copy shares the macroNames array with the original; only the references are copied.
        /// </summary>
        public ParamStateMacro(ParamStateMacro orgParamState)
        {
            this.data.filePath = orgParamState.data.filePath;
            this.data.macroName = orgParamState.data.macroName;
            this.data.macroNames = orgParamState.data.macroNames;
        }

        public ParamStateMacro(eXPorter2Common.ParamStateMacro_data data)
        {
            this.data = data;
        }
    }
}
