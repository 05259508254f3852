using System;
using System.Linq;
using System.Runtime.Serialization;

namespace GarbeVia.BusinessLayer
{
    /// <summary>
    /// Lets the formatter build only the types a saved TransferOrder holds: this program's own, the
    /// entity framework's keys and relationships that stored records carry, and the lists, sets and
    /// event handler holders they are kept in. Any other type stops the load with a
    /// SerializationException before an object of it is made.
    /// </summary>
    public class TransferOrderBinder : SerializationBinder
    {
        private static readonly string[] frameworkTypeNames =
        {
            "System.Guid", "System.Collections.Generic.List`1", "System.Collections.Generic.HashSet`1",
            "System.DelegateSerializationHolder", "System.DelegateSerializationHolder+DelegateEntry",
            "System.Reflection.MemberInfoSerializationHolder"
        };

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName, true);
            if (!IsOrderType(type))
                throw new SerializationException(typeName);
            return type;
        }

        private static bool IsOrderType(Type type)
        {
            if (type.IsArray)
                return IsOrderType(type.GetElementType());
            if (type.IsGenericType && !type.IsGenericTypeDefinition)
                return IsOrderType(type.GetGenericTypeDefinition()) && type.GetGenericArguments().All(IsOrderType);

            string assembly = type.Assembly.GetName().Name;
            return type.IsPrimitive || type == typeof(string) || assembly.StartsWith("GarbeVia") || assembly == "EntityFramework"
                || frameworkTypeNames.Contains(type.FullName);
        }
    }
}
