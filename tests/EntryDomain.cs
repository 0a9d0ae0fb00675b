using System;
using System.Linq;
using System.Reflection;

namespace PrinoVex.Recovery.OST.Tests
{
    /// <summary>
    /// Runs a static method of the tests in a new application domain whose entry assembly is this
    /// one, as the program's own exe is: OSTEMLMapper keeps its temporary files beside the entry
    /// assembly, and the test host has none.
    /// </summary>
    public static class EntryDomain
    {
        public static int Main(string[] p_args)
        {
            MethodInfo method = typeof(EntryDomain).Assembly.GetType(p_args[0]).GetMethod(p_args[1], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return (int)method.Invoke(null, p_args.Skip(2).ToArray<object>());
        }

        internal static int Run(Type p_type, string p_strMethod, params string[] p_args)
        {
            AppDomain domain = AppDomain.CreateDomain(p_strMethod, null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                return domain.ExecuteAssembly(typeof(EntryDomain).Assembly.Location, new[] { p_type.FullName, p_strMethod }.Concat(p_args).ToArray());
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }
    }
}
