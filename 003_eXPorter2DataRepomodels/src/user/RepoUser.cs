/*
 * Keeps one UserLastLPUsed row per user name, holding the LP name that user last used. The lookup
 * uses SingleOrDefault, so duplicate rows for a name raise an exception.
 */
using System.Linq;

namespace eXPorter2DataRepo.models.user {
    public class RepoUser : RepoBase<biDataContext> {
        public RepoUser() { }
        public RepoUser(RepoBase<biDataContext> baseRepo) : base(baseRepo) { }

        /// <summary>
        /// Returns null when no row exists or when the user's CanUseLP rejects the stored name.
        /// </summary>
        public string GetLastUsedLPName(string username) {
            var ulpu = dataContext.UserLastLPUseds.SingleOrDefault(u => u.UserName == username);
            if(ulpu != null) {
                var lpName = ulpu.LPName;
                return ulpu.User.CanUseLP(lpName) ? lpName : null;
            }
            return null;
        }

        /// <summary>
        /// Creates a row and queues its insert when none exists. Neither path submits, so a caller
        /// must call Save afterwards.
        /// </summary>
        public void SetLastUsedLPName(string username, string lpName) {
            var ulpu = dataContext.UserLastLPUseds.SingleOrDefault(u => u.UserName == username);
            if(ulpu == null) {
                ulpu = new UserLastLPUsed { UserName = username };
                dataContext.UserLastLPUseds.InsertOnSubmit(ulpu);
            }
            ulpu.LPName = lpName;
        }
    }
}
