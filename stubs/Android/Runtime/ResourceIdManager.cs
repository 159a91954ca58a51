// Stand-in of Mono.Android's ResourceIdManager: calls the app's Resource.UpdateIdValues once the app is loaded, or nothing.
using System;
using System.Reflection;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        static bool updated;

        public static void UpdateIdValues()
        {
            if (updated)
                return;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic || Array.Find(assembly.GetReferencedAssemblies(), name => name.Name == "Mono.Android") == null)
                    continue;
                foreach (Type type in assembly.GetExportedTypes())
                {
                    if (type.Name != "Resource")
                        continue;
                    MethodInfo update = type.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);
                    if (update == null)
                        continue;
                    updated = true;
                    update.Invoke(null, null);
                    return;
                }
            }
        }
    }
}
