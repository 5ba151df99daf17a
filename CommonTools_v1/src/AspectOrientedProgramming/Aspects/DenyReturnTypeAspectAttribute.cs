using System;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Messaging;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.AspectOrientedProgramming.Aspects
{
    /// <summary>
    /// This aspect checks to make sure a method does not return a certain type or a type that is from a certain namespace or assembly.<br/>
    /// This is useful if you do not want to make public properties/methods that return data access layer types because should a change<br/>
    /// occur in the underlying database it could result in a massive amount of changes if these types are publicly available. Instead, you<br/>
    /// should return business objects defined only as containers for data. This way only business layer needs to handle the mapping to<br/>
    /// underlying data layer types.<br/>
    ///
    /// Add the <see cref="UseDenyReturnTypeAspectAttribute"/> attribute to methods that need checking before returning<br/>
    /// a type. Then give it its necessary checks, such as specifying types to deny, namespaces to deny (denies all<br/>
    /// types that resides in that namespace) and assemblies to deny (denies all types that resides in that<br/>
    /// assembly). If no method level attribute is specified then the type, namespace, or assembly to deny is read from the top<br/>
    /// level <see cref="DenyReturnTypeAspectAttribute"/> attribute.<br/>
    /// </summary>
    public class DenyReturnTypeAspectAttribute : AspectAttribute, IDenyReturnTypeAspectAttribute
    {
        // Implement the IDenyReturnTypeAspectAttribute interface so the attribute can actually be used on the aspect.
        public Type[] DenyTypes { get; set; }
        /// <summary>
        /// The namespace of each listed type is denied, compared case-insensitively with the
        /// returned type's namespace.
        /// </summary>
        public Type[] DenyNamespaceFromTypes { get; set; }
        /// <summary>
        /// The assembly of each listed type is denied, matched by full assembly name,
        /// case-insensitive.
        /// </summary>
        public Type[] DenyAssembliesFromTypes { get; set; }

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        /// <param name="aspectTarget">Whether the aspect applies to all methods or only to methods decorated with <see cref="UseDenyReturnTypeAspectAttribute"/>.</param>
        public DenyReturnTypeAspectAttribute(enumAspectTarget aspectTarget)
            : base(typeof(DenyReturnTypeAspectAttribute), typeof(DenyReturnTypeAspect), aspectTarget, typeof(UseDenyReturnTypeAspectAttribute))
        {
        }

        /// <summary>
        /// Sink that checks the runtime type of the returned value after a successful call. Null
        /// return values always pass.
        /// </summary>
        public class DenyReturnTypeAspect : AspectBase
        {
            public DenyReturnTypeAspect(IMessageSink next, Type remoteObjectType, enumAspectTarget aspectTarget, AspectAttribute theAttribute, Type targetMethodAttributeType)
                : base(next, remoteObjectType, aspectTarget, theAttribute, targetMethodAttributeType)
            {
            }

            protected override void End(IMethodCallMessage msg, ref IMethodReturnMessage returnMessage, Attribute methodDecorationAttribute)
            {
                if (msg == null)
                {
                    return;
                }
                if (returnMessage.ReturnValue == null)
                {
                    return;
                }

                // Settings on the method attribute fully replace the class attribute's settings;
                // the two are not merged.
                if (methodDecorationAttribute != null)
                {
                    // Use method decorated attribute.
                    CheckReturnType((IDenyReturnTypeAspectAttribute)methodDecorationAttribute, msg, ref returnMessage);
                }
                else
                {
                    // Use top level attribute.
                    CheckReturnType((IDenyReturnTypeAspectAttribute)Attribute, msg, ref returnMessage);
                }
            }

            /// <summary>
            /// Checks run in the order types, namespaces, assemblies, and the first match replaces
            /// the result with an exception. A null list skips its check.
            /// </summary>
            private static void CheckReturnType(IDenyReturnTypeAspectAttribute a, IMethodCallMessage msg, ref IMethodReturnMessage returnMessage)
            {
                var returnedType = returnMessage.ReturnValue.GetType();
                Exception exception;

                // Have we set specific types that should not be returned? Check them...
                if (a.DenyTypes != null)
                {
                    foreach (Type t in a.DenyTypes)
                    {
                        // IsAssignableFrom means a derived type or an implementing class is also
                        // denied, not only the exact type.
                        if (t.IsAssignableFrom(returnedType))
                        {
                            exception = new Exception(
                                string.Format("Return type ({0}) denied by aspect because it can be assigned to the denied type ({1}).",
                                returnedType, t
                            ));
                            returnMessage = new ReturnMessage(exception, msg);
                            return;
                        }
                    }
                }

                // Have we set a namespace that should not be returned, and does the returned type reside in the denied namespace?
                if (a.DenyNamespaceFromTypes != null)
                {
                    var returnedNamespace = returnedType.Namespace;
                    foreach (Type t in a.DenyNamespaceFromTypes)
                    {
                        if (string.Compare(returnedNamespace, t.Namespace, true) == 0)
                        {
                            exception = new Exception(
                                string.Format("Return type ({0}) denied by aspect because it resides in the denied namespace ({1}).",
                                returnedType, t
                            ));
                            returnMessage = new ReturnMessage(exception, msg);
                            return;
                        }
                    }
                }

                // Have we set an assembly from which return types should not be returned, and does the returned type reside in the denied assembly?
                if (a.DenyAssembliesFromTypes != null)
                {
                    var returnedTypesAssemblyFullName = returnedType.Assembly.FullName;
                    foreach (Type t in a.DenyAssembliesFromTypes)
                    {
                        if (string.Compare(returnedTypesAssemblyFullName, t.Assembly.FullName, true) == 0)
                        {
                            exception = new Exception(
                                string.Format("Return type ({0}) denied by aspect because it is in the denied assembly ({1}).",
                                returnedType, t.Assembly.GetName().Name
                            ));
                            returnMessage = new ReturnMessage(exception, msg);
                            return;
                        }
                    }
                }

                // The return type is allowed head on back to the caller...
            }
        }
    }

    /// <summary>
    /// Method marker used by DenyReturnTypeAspectAttribute when it targets only decorated methods.
    /// Its deny lists are used in place of the class ones.
    /// </summary>
    public class UseDenyReturnTypeAspectAttribute : Attribute, IDenyReturnTypeAspectAttribute
    {
        // Implement the IDenyReturnTypeAspectAttribute interface so the attribute can actually be used on the aspect.
        public Type[] DenyTypes { get; set; }
        public Type[] DenyNamespaceFromTypes { get; set; }
        public Type[] DenyAssembliesFromTypes { get; set; }
    }
}
