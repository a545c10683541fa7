// Stand-in for DevExpress.Skins.SkinManager (DevExpress is served by no registry): keeps the skin names
// that registered skin assemblies declare (a class with a string[] SkinInfo… property whose first entry
// is the skin name, as 027/028/030 have) and answers whether a name is one of them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace DevExpress.Skins
{
    public class SkinManager
    {
        public const string DefaultSkinName = "DevExpress Style";
        readonly HashSet<string> skinNames = new HashSet<string> { DefaultSkinName };

        public static SkinManager Default { get; } = new SkinManager();

        /// <summary>Whether forms draw their title bars with the skin (set by EnableFormSkins).</summary>
        internal static bool AllowFormSkins { get; private set; }

        public static void EnableFormSkins() => AllowFormSkins = true;

        public void RegisterAssembly(Assembly assembly)
        {
            foreach (var type in assembly.GetExportedTypes().Where(t => t.IsClass && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null))
            {
                var infos = type.GetProperties().Where(p => p.Name.StartsWith("SkinInfo", StringComparison.Ordinal) && p.PropertyType == typeof(string[])).ToList();
                if (infos.Count == 0) continue;
                var instance = Activator.CreateInstance(type);
                foreach (var info in infos)
                    if (info.GetValue(instance) is string[] values && values.Length > 0 && !string.IsNullOrEmpty(values[0]))
                        skinNames.Add(values[0]);
            }
        }

        /// <summary>The name itself when a registered skin has it, else the default skin's name.</summary>
        public string GetValidSkinName(string name) => name != null && skinNames.Contains(name) ? name : DefaultSkinName;
    }
}
