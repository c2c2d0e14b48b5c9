/*
 * Holds a list of predefined-variable models and updates one at a time. UpdateVariable saves the
 * new description and value through CVariableManager_User, then copies them into the model. It
 * reports a failure as the exception message instead of throwing.
 */
using System;
using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2DataAccess;

namespace eXPorter2Logic
{
    namespace variables
    {
        public class PreVarValueChanger
        {
            public List<PreVarFVM> preVarFVMs;

            public PreVarValueChanger(List<PreVarFVM> preVarFVMs)
            {
                this.preVarFVMs = preVarFVMs;
            }

            public string UpdateVariable(PreVarFVM preVarFVM, string description, string value)
            {
                try
                {
                    CVariableManager_User.UpdatePredefinedVariable(preVarFVM.name, preVarFVM.owner,
                                                        description, preVarFVM.columnType, value);

                    // This line runs only if the save did not throw, so the model is never changed
                    // for a failed update.
                    preVarFVM.SetDescAndValue(description, value);

                    // Null means success; callers tell success from failure by checking for a
                    // non-null message.
                    return null;
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
            }

        }
    }
}
