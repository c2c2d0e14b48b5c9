/*
 * Lists and runs Access macros by automating an Access instance opened hidden through
 * AccessOpener. Both public methods run inside a FakeImpersonator scope and first try to set
 * VBAWarnings to 1 in the current user's Access security keys. Their finally blocks quit Access,
 * release the COM references and call AccessKiller.Kill, whether the work succeeded or threw.
 */
using System;
using System.Runtime.InteropServices;
using eXPorter2OfficeServer.helpers;
using Microsoft.Win32;
using System.Collections.Generic;
using Module = Microsoft.Office.Interop.Access.Module;
using AccessObject = Microsoft.Office.Interop.Access.AccessObject;
using IVBComponent = Microsoft.Vbe.Interop.VBComponent;


namespace eXPorter2OfficeServer.lpExport
{
	public class AccessMacroManager
	{
		/// <summary>
		/// Checks four Office version keys under HKEY_CURRENT_USER and sets VBAWarnings to 1 in
		/// each one that exists, unless it is already 1. A missing value reads as 0 and is written.
		/// Versions without the key are skipped because OpenSubKey returns null.
		/// </summary>
		private static void ModifyAccessMacroSecuritySettings()
		{
			string[] versions = { "15.0", "14.0", "12.0", "11.0" };
			foreach (string version in versions)
			{
				string regPath = string.Format(@"Software\Microsoft\Office\{0}\Access\Security", version);
				using (RegistryKey key = Registry.CurrentUser.OpenSubKey(regPath, true))
				{
					if (key != null)
					{
						if ((int)key.GetValue("VBAWarnings", 0) != 1)
						{
							key.SetValue("VBAWarnings", 1);
						}
						key.Close();
					}
				}
			}
		}

		public List<string> GetAccessMacros(string fileName)
		{
			using (new FakeImpersonator())
			{
				// Registry failures are swallowed, so listing macros goes ahead with the security
				// settings already in place.
				try
				{
					ModifyAccessMacroSecuritySettings();
				}
				catch {}

				AccessInstanceInfo instanceInfo = null;
				List<string> result = new List<string>();
				Module oModule = null;
				AccessObject oProject = null;
				AccessObject accessObj = null;

				try
				{
					string reason = string.Format("Get Access macros from file: {0}", fileName);
					instanceInfo = AccessOpener.OpenAccess(reason, false);
					instanceInfo.oAccess.OpenCurrentDatabase(fileName, false, null);
					for (int i = 0; i < instanceInfo.oAccess.CurrentProject.AllMacros.Count; i++)
					{
						accessObj = instanceInfo.oAccess.CurrentProject.AllMacros[i];
						result.Add(accessObj.Name);
					}

					// The finally block runs before the caller receives the list, so by then
					// Access has already been quit and killed.
					return result;
				}
				finally
				{

					if (accessObj != null)
					{
						try
						{
							Marshal.ReleaseComObject(accessObj);
							accessObj = null;
						}
						catch { }
					}

					if (oModule != null)
					{
						try
						{
							Marshal.ReleaseComObject(oModule);
							oModule = null;
						}
						catch { }
					}

					if (oProject != null)
					{
						try
						{
							Marshal.ReleaseComObject(oProject);
							oProject = null;
						}
						catch { }
					}

					// Access is quit without saving, its COM reference is released and the
					// instance info is passed to AccessKiller.Kill. Each step ignores its own
					// errors, so the later steps still run.
					if (instanceInfo != null && instanceInfo.oAccess != null)
					{
						try { instanceInfo.oAccess.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveNone); }
						catch { }
						try
						{
							Marshal.ReleaseComObject(instanceInfo.oAccess);
							instanceInfo.oAccess = null;
						}
						catch { }
					}

					AccessKiller.Kill(instanceInfo);
				}
			}
		}

		public void RunAccessMacro(string filePath, string macroName)
		{
			using (new FakeImpersonator())
			{
				try
				{
					ModifyAccessMacroSecuritySettings();
				}
				catch {}

				AccessInstanceInfo instanceInfo = null;
				try
				{
					string reason = string.Format("Run Access macro. Macro name: {0}, filepath: {1}", macroName, filePath);
					instanceInfo = AccessOpener.OpenAccess(reason, false);
					instanceInfo.oAccess.OpenCurrentDatabase(filePath, false, null);
					instanceInfo.oAccess.DoCmd.RunMacro(macroName, Type.Missing, Type.Missing);
				}
				finally
				{

					if (instanceInfo != null && instanceInfo.oAccess != null)
					{
						// Unlike GetAccessMacros, this quit saves all objects, so changes the
						// macro made to the database are kept.
						try { instanceInfo.oAccess.DoCmd.Quit(Microsoft.Office.Interop.Access.AcQuitOption.acQuitSaveAll); }
						catch { }
						try
						{
							Marshal.ReleaseComObject(instanceInfo.oAccess);
							instanceInfo.oAccess = null;
						}
						catch { }
					}
					AccessKiller.Kill(instanceInfo);
				}
			}
		}
	}
}
