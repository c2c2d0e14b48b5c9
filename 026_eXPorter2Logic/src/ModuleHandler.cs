/*
 * Scans a folder for DLLs whose names match eXPorter2Driver*.dll, loads each one and, when it
 * contains the type voicepaper.FirstConv, stores an instance of that type together with its
 * Convert method in moduleList. The constructor does all of the work. A failure at any step drops
 * only that file, without throwing: an unreadable folder, a bad path, a load error or a missing
 * type. An exception thrown by the found type's own constructor is not caught here, so it leaves
 * the ModuleHandler constructor.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;

namespace eXPorter2Logic
{
    //for mini modules

    public class ModuleHandler
    {
        public List<ModuleInfo> moduleList = new List<ModuleInfo>();

        public ModuleHandler(string absBinFolder)
        {
            AddModulesFromDir(absBinFolder);
        }

        private void AddModulesFromDir(string absBinFolder)
        {
            string[] dllFiles;
            try
            {
                // A missing or invalid folder makes GetFiles throw; the catch returns with
                // moduleList left empty.
                dllFiles = Directory.GetFiles(absBinFolder, "eXPorter2Driver*.dll");
            }
            catch
            {
                return;
            }
            AddModulesFromFilenames(dllFiles);
        }

        private void AddModulesFromFilenames(string[] dllFiles)
        {
            foreach (string s in dllFiles)
            {
                string dllPath;
                try
                {
                    dllPath = Path.GetFullPath(s);
                }
                catch
                {
                    continue;
                }
                
                // A null result means the file could not be loaded or had no usable type, so the
                // file is skipped.
                ModuleInfo mi = BuildModuleInfo(dllPath);

                if (mi != null)
                {
                    try
                    {
                        moduleList.Add(mi);
                    }
                    catch
                    { }
                }
            }
        }

        private ModuleInfo BuildModuleInfo(string filename)
        {
            Type t = LoadDll(filename);
            if (t == null) return null;

            ModuleInfo mi = new ModuleInfo();
            mi.firstConvObj = Activator.CreateInstance(t);
            try
            {
                // GetMethod returns null when there is no public Convert, and the module is then
                // kept with a null convertMethod. It throws AmbiguousMatchException when there are
                // several public overloads, and the catch drops the module.
                mi.convertMethod = GetClassMethod(t);
            }
            catch
            {
                return null;
            }

            return mi;
        }

        private Type LoadDll(string filename)
        {
            AssemblyName an = new AssemblyName();
            Assembly a = null;
            try
            {
                // Setting CodeBase makes Assembly.Load resolve the assembly from this file path
                // rather than by display name.
                an.CodeBase = filename;

                a = Assembly.Load(an);
                Type assemType;
                // GetType(string) returns null instead of throwing when the type is absent, so
                // LoadDll yields null for such DLLs.
                assemType = a.GetType("voicepaper.FirstConv");

                return assemType;
            }
            catch
            {
                return null;
            }
        }

        private MethodInfo GetClassMethod(Type firstConvType)
        {
            MethodInfo mi = firstConvType.GetMethod("Convert");
            return mi;
        }

        public void Execute(Object sender)
        {
        }
    }
}
