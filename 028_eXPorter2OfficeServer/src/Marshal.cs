namespace eXPorter2OfficeServer
{
    /// <summary>
    /// Stands for System.Runtime.InteropServices.Marshal in this assembly's namespaces: Office objects
    /// are released as COM objects; objects that are no COM object (the Office stand-in under Mono)
    /// hold no COM reference to release.
    /// </summary>
    internal static class Marshal
    {
        public static int ReleaseComObject(object o)
        {
            return System.Runtime.InteropServices.Marshal.IsComObject(o) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(o) : 0;
        }
    }
}
