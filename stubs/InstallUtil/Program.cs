// Stand-in for Windows' InstallUtil, which cannot be had here (Mono's installutil runs no installer).
// It does InstallUtil's part of an install that this project needs: it creates each [RunInstaller(true)]
// installer of the assembly, fills its Context with the /name=value arguments and assemblypath, and
// raises AfterInstall on it and on its sub-installers. It registers no service.
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Reflection;

namespace InstallUtil
{
    static class Program
    {
        static void Main(string[] args)
        {
            var assemblyPath = Path.GetFullPath(args.Last());
            var context = new InstallContext();
            foreach (var arg in args.Take(args.Length - 1))
            {
                var pair = arg.Substring(1).Split(new[] { '=' }, 2);
                context.Parameters[pair[0]] = pair.Length > 1 ? pair[1] : string.Empty;
            }
            context.Parameters["assemblypath"] = assemblyPath;

            foreach (var type in Assembly.LoadFrom(assemblyPath).GetTypes())
            {
                var runInstaller = type.GetCustomAttribute<RunInstallerAttribute>();
                if (runInstaller != null && runInstaller.RunInstaller)
                {
                    AfterInstall((Installer)Activator.CreateInstance(type), context);
                }
            }
        }

        static void AfterInstall(Installer installer, InstallContext context)
        {
            installer.Context = context;
            foreach (Installer child in installer.Installers)
            {
                AfterInstall(child, context);
            }
            Console.WriteLine("AfterInstall: " + installer.GetType().FullName);
            typeof(Installer).GetMethod("OnAfterInstall", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(installer, new object[] { new Hashtable() });
        }
    }
}
