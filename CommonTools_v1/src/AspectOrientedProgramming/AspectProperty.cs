/*
 * Acts as the context property that carries an aspect's settings into the new remoting context.
 * Through IContributeObjectSink, GetObjectSink builds an instance of the aspect type by
 * reflection. It passes the next sink plus the target type, targeting mode, attribute and marker
 * type, so every call to the object passes through that sink. VerifyAspectTypeObject checks
 * beforehand that this construction can succeed.
 */
using System;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Messaging;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.AspectOrientedProgramming
{
    public class AspectProperty : IContextProperty, IContributeObjectSink
    {
        readonly string _propertyName;
        readonly Type _aspectType;
        readonly Type _remoteObjectType;
        private readonly enumAspectTarget _aspectTarget;
        private readonly Type _targetMethodAttributeType;
        private readonly AspectAttribute _theAttribute;

        public AspectProperty(string propertyName, Type aspectType, Type remoteObjectType, enumAspectTarget aspectTarget, Type targetMethodAttributeType, AspectAttribute theAttribute)
        {
            // Checked here as well as in AspectAttribute, so a property created directly also
            // fails early on an unusable aspect type.
            VerifyAspectTypeObject(aspectType);
            _propertyName = propertyName;
            _aspectType = aspectType;
            _remoteObjectType = remoteObjectType;
            _aspectTarget = aspectTarget;
            _targetMethodAttributeType = targetMethodAttributeType;
            _theAttribute = theAttribute;
        }

        public IMessageSink GetObjectSink(MarshalByRefObject o, IMessageSink next)
        {
            // The argument order must match the five-parameter constructor that
            // VerifyAspectTypeObject requires, otherwise CreateInstance fails at object creation.
            return (IMessageSink)Activator.CreateInstance(_aspectType, new object[] { next, _remoteObjectType, _aspectTarget, _theAttribute, _targetMethodAttributeType });
        }

        public string Name
        {
            get
            {
                return _propertyName;
            }
        }

        public void Freeze(Context newContext)
        {
        }

        /// <summary>
        /// Accepts every context unconditionally.
        /// </summary>
        public bool IsNewContextOK(Context newCtx)
        {
            return true;
        }

        /// <summary>
        /// Verifies that an aspect type implements IMessageSink and has a constructor with the signature (IMessageSink next, Type remoteObjectType, enumAspectTarget aspectTarget, AspectAttribute theAttribute, Type targetMethodAttribute).
        /// </summary>
        public static void VerifyAspectTypeObject(Type aspectType)
        {
            if (!typeof(IMessageSink).IsAssignableFrom(aspectType))
            {
                throw new Exception("The aspect type must implement interface IMessageSink.");
            }

            // GetConstructor with a type array finds only public constructors, and only the
            // five-parameter one counts; AspectBase's four-parameter constructor does not satisfy
            // it.
            if (aspectType.GetConstructor(new[] { typeof(IMessageSink), typeof(Type), typeof(enumAspectTarget), typeof(AspectAttribute), typeof(Type) }) == null)
            {
                throw new Exception("The aspect type must have a constructor with a signature of (IMessageSink next, Type remoteObjectType, enumAspectTarget aspectTarget, AspectAttribute theAttribute, Type targetMethodAttribute).");
            }
        }
    }
}
