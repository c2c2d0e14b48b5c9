/*
 * Caches the result of the worker's compatibility-pack check in static fields for five minutes, so
 * repeated reads of IsInstalled reuse the cached value.
 */
using System;
using eXPorter2Utils;
using Microsoft.Win32;
using System.Security.Principal;

namespace eXPorter2OfficeServer.helpers {
  class ExcelCompatibilityPack {
    static bool isInstalled = false;
    static DateTime? lastChecked = null;
    static readonly TimeSpan keepResultInBuffer = new TimeSpan(hours: 0, minutes: 5, seconds: 0);
    public static bool IsInstalled {
      get {
        // A null timestamp means no check has run yet. A result 5 minutes and 1 second old is
        // checked again, while one exactly 5 minutes old is still reused because the comparison is
        // strict.
        if(lastChecked == null || DateTime.Now - lastChecked > keepResultInBuffer) {
          using(new FakeImpersonator()) {
            ExcelCompatibilityPackWorker worker = new ExcelCompatibilityPackWorker();
            isInstalled = worker.CheckForCompatibilityPack();
          }
          lastChecked = DateTime.Now;
        }
        return isInstalled;
      }
    }
  }
}
