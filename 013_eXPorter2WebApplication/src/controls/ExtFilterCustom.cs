/*
 * Implements IExtFilter for a caller-supplied extension filter: every document-type member returns
 * null, isDir is always false, and only customExtFilterValidate returns the string passed to the
 * constructor.
 */
namespace eXPorter2WebApplication.controls
{
    public class ExtFilterCustom : IExtFilter
    {
        string extFilterValidate;

        public ExtFilterCustom(string extFilterValidate)
        { this.extFilterValidate = extFilterValidate; }

        public string docTypeFilterValue
        { get { return null; } }

        public bool isDir
        { get { return false; } }

        public string docTypeFilterValidate
        { get { return null; } }

        public string customExtFilterValidate
        { get { return this.extFilterValidate; } }
    }
}
