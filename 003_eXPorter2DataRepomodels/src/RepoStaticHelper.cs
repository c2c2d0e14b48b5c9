namespace eXPorter2DataRepo.models
{
    /// <summary>
    /// Has only an empty constructor and no members.
    /// </summary>
    public class RepoStaticHelper
    {
        public RepoStaticHelper()
        {
        }
    }
}
