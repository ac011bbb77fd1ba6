// Stand-in for UnityScript.Lang.UnityRuntimeServices: late-bound property reads by name through reflection (static members when the target is a Type).
using System;
using System.Reflection;

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        public static object GetProperty(object target, string name)
        {
            if (target == null) throw new NullReferenceException("Cannot read '" + name + "' from null.");
            Type type = target as Type;
            object instance = target;
            BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;
            if (type == null)
            {
                type = target.GetType();
                flags = BindingFlags.Public | BindingFlags.Instance;
            }
            else
            {
                instance = null;
            }
            PropertyInfo property = type.GetProperty(name, flags);
            if (property != null && property.CanRead && property.GetIndexParameters().Length == 0)
                return property.GetValue(instance, null);
            FieldInfo field = type.GetField(name, flags);
            if (field != null) return field.GetValue(instance);
            throw new MissingMemberException(type.FullName, name);
        }
    }
}
