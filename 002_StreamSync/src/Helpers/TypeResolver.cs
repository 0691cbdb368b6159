/*
 * Finds a type by name for query mapping. It tries Type.GetType case-insensitively first, then
 * scans every loaded assembly for a class whose simple name matches ignoring case. The scan can be
 * limited to one exact namespace. The first match wins, and blank names return null.
 */
using System.Reflection;

namespace StreamSync.Helpers;

public static class TypeResolver
{
    public static Type? ResolveByName(string typeName, string? @namespace = null)
    {
        if (string.IsNullOrWhiteSpace(typeName))
        {
            return null;
        }

        Type? type = Type.GetType(typeName, throwOnError: false, ignoreCase: true);
        if (type is not null)
        {
            return type;
        }

        foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
        {
            Type? match = assembly.GetTypes()
                .FirstOrDefault(x =>
                    x.IsClass &&
                    x.Name.Equals(typeName, StringComparison.OrdinalIgnoreCase) &&
                    (@namespace is null || string.Equals(x.Namespace, @namespace, StringComparison.Ordinal)));

            if (match is not null)
            {
                return match;
            }
        }

        return null;
    }
}
