/*
 * Reads the required integer index from the request.
 */
using System;
using System.Web;
using eXPorter2WebApplication;

namespace eXPorter2WebApplication
{
    /// <summary>
    /// Descrizione di riepilogo per ExportLPResultParams
    /// </summary>
    public partial class ExportLPResultParams : IGather
    {
        public int index;

        public bool Gather()
        {
            string indexStr = WebUtils.Request("index");

            // Gather returns true only when index is present, non-blank and parses as an integer.
            // Otherwise it returns false and leaves index at its previous value, zero by default.
            if (indexStr != null && indexStr.Trim() != String.Empty)
            {
                int i;
                bool ok = int.TryParse(indexStr, out i);

                if (ok)
                {
                    this.index = i;
                    return true;
                }
            }

            return false;
        }
    }
}
