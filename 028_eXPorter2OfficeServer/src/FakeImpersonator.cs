/*
 * A disposable type whose constructor and Dispose do no work, letting callers wrap code in using
 * blocks.
 */
using System;
using System.Security.Principal;

namespace eXPorter2OfficeServer {
    class FakeImpersonator : IDisposable {
        public FakeImpersonator() {
        }
        #region IDisposable Members
        public void Dispose() {
        }
        #endregion
    }
}
