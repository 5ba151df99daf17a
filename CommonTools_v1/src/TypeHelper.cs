using System;
using System.Linq;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public static class TypeHelper
    {
        /// <summary>
        /// Used by reflection to determine if a type is implementing an interface or is a subclass of a class.
        /// </summary>
        /// <param name="child">This type will need to inherit or implement parent.</param>
        /// <param name="parent">The parent type (or interface) to check.</param>
        /// <returns>True if 'child' inherits or implements 'parent'.</returns>
        public static bool InheritsOrImplements(this Type child, Type parent)
        {
            // A closed generic parent is checked as it stands, since the loop below compares open
            // definitions only.
            if (parent.IsGenericType && !parent.IsGenericTypeDefinition)
                return parent.IsAssignableFrom(child);

            parent = ResolveGenericTypeDefinition(parent);
            
            // The child, its bases and its interfaces are reduced to open generic definitions. So
            // passing typeof(IEnumerable<>) matches any class that implements IEnumerable<T>.
            var currentChild = child.IsGenericType
                                   ? child.GetGenericTypeDefinition()
                                   : child;
            
            // The loop stops at object, so typeof(object) as parent returns false.
            while (currentChild != typeof (object))
            {
                if (parent == currentChild || HasAnyInterfaces(parent, currentChild))
                    return true;

                currentChild = currentChild.BaseType != null && currentChild.BaseType.IsGenericType
                                   ? currentChild.BaseType.GetGenericTypeDefinition()
                                   : currentChild.BaseType;
                
                // Interfaces have no base type, so an interface child checks only itself and the
                // interfaces it extends.
                if (currentChild == null)
                    return false;
            }
            return false;
        }
        
        private static bool HasAnyInterfaces(Type parent, Type child)
        {
            return child.GetInterfaces()
                .Any(childInterface =>
                     {
                         var currentInterface = childInterface.IsGenericType
                                                    ? childInterface.GetGenericTypeDefinition()
                                                    : childInterface;

                         return currentInterface == parent;
                     });
        }

        private static Type ResolveGenericTypeDefinition(Type parent)
        {
            var shouldUseGenericType = !(parent.IsGenericType && (parent.GetGenericTypeDefinition() != parent));
            if (parent.IsGenericType && shouldUseGenericType)
            {
                parent = parent.GetGenericTypeDefinition();
            }
            return parent;
        }
    }
}
