/*
 * Intercepts method-call messages bound for an object and runs a before/after pipeline around
 * them. SyncProcessMessage decides whether the aspect applies, calls Begin, and forwards the call
 * to the next sink. It then calls End on success or Failed when the target threw, and Finally in
 * every case. Subclasses override only these hooks, and each hook may swap the call or return
 * message through its ref parameter.
 */
using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.AspectOrientedProgramming
{
    public abstract class AspectBase : IMessageSink
    {
        /// <summary>
        /// Next sink in the chain; every call, intercepted or not, ends up here.
        /// </summary>
        readonly IMessageSink _next;
        /// <summary>
        /// Type searched by CheckMethodDecoration for the invoked method's MethodInfo.
        /// </summary>
        private readonly Type _remoteObjectType;
        private readonly enumAspectTarget _enumAspectTarget;
        private readonly Type _targetMethodAttributeType;

        /// <summary>
        /// Passes a null marker type, so with OnlyDecoratedMethods the first method call makes
        /// CheckMethodDecoration throw.
        /// </summary>
        protected AspectBase(IMessageSink next, Type remoteObjectType, enumAspectTarget enumAspectTarget, AspectAttribute theAttribute)
            : this(next, remoteObjectType, enumAspectTarget, theAttribute, null)
        {
        }

        protected AspectBase(IMessageSink next, Type remoteObjectType, enumAspectTarget enumAspectTarget, AspectAttribute theAttribute, Type targetMethodAttributeType)
        {
            _next = next;
            _remoteObjectType = remoteObjectType;
            _enumAspectTarget = enumAspectTarget;
            _targetMethodAttributeType = targetMethodAttributeType;
            Attribute = theAttribute;
        }

        /// <summary>
        /// Attribute instance that created this sink; subclasses read class-level settings from it.
        /// </summary>
        public AspectAttribute Attribute { get; private set; }

        public IMessageSink NextSink
        {
            get
            {
                return _next;
            }
        }

        public virtual IMessage SyncProcessMessage(IMessage msg)
        {
            // Messages that are not IMethodCallMessage skip every hook and go straight to the next
            // sink.
            bool executeAspect = msg is IMethodCallMessage;

            Attribute methodDecorationAttribute = null;
            if (executeAspect)
            {
                switch (_enumAspectTarget)
                {
                    case enumAspectTarget.AllMethods:
                        break;
                    case enumAspectTarget.OnlyDecoratedMethods:
                        // Under OnlyDecoratedMethods the aspect runs only if the invoked method
                        // carries the marker attribute, and that attribute instance is passed to
                        // every hook. Exceptions from this lookup are not wrapped and leave
                        // SyncProcessMessage directly.
                        methodDecorationAttribute = CheckMethodDecoration((IMethodMessage)msg);
                        executeAspect = methodDecorationAttribute != null;
                        break;
                    default:
                        // Thrown directly to the caller, not wrapped in a ReturnMessage.
                        throw new ArgumentOutOfRangeException(string.Format("Unknown enumAspectTarget value ({0})", _enumAspectTarget));
                }
            }

            if (!executeAspect)
            {
                return _next.SyncProcessMessage(msg);
            }

            IMethodCallMessage call = (IMethodCallMessage)msg;

            // Before...
            try
            {
                // Begin may replace call, and the replacement is what gets forwarded. If Begin
                // throws, the target is never invoked, none of End, Failed or Finally run, and the
                // caller receives the exception.
                Begin(ref call, methodDecorationAttribute);
            }
            catch (Exception ex)
            {
                return new ReturnMessage(ex, call);
            }

            // Actual call...
            IMethodReturnMessage returnMsg = (IMethodReturnMessage)_next.SyncProcessMessage(call);

            // An exception from End, Failed or Finally replaces the whole result with a
            // ReturnMessage carrying that exception, discarding the target's return value.
            try
            {
                try
                {
                    // After...
                    if (returnMsg.Exception == null)
                    {
                        // End may swap returnMsg, for example to turn a successful result into an
                        // exception message.
                        End(call, ref returnMsg, methodDecorationAttribute);
                    }
                    else
                    {
                        Failed(call, ref returnMsg, methodDecorationAttribute);
                    }
                }
                finally
                {
                    // Runs even when End or Failed throws, so cleanup in Finally always happens
                    // once the target has been called.
                    Finally(call, ref returnMsg, methodDecorationAttribute);
                }
            }
            catch (Exception ex)
            {
                return new ReturnMessage(ex, call);
            }

            // Whatever message the hooks left, which may differ from the one the next sink
            // returned.
            return returnMsg;
        }

        public IMessageCtrl AsyncProcessMessage(IMessage msg, IMessageSink replySink)
        {
            // Not used in current version
            throw new InvalidOperationException();
        }

        /// <summary>
        /// The hooks do nothing by default; subclasses override only the stages they need.
        /// </summary>
        protected virtual void Begin(ref IMethodCallMessage msg, Attribute methodDecorationAttribute)
        {
        }

        protected virtual void End(IMethodCallMessage msg, ref IMethodReturnMessage returnMsg, Attribute methodDecorationAttribute)
        {
        }

        protected virtual void Failed(IMethodCallMessage msg, ref IMethodReturnMessage returnMsg, Attribute methodDecorationAttribute)
        {
        }

        protected virtual void Finally(IMethodCallMessage msg, ref IMethodReturnMessage returnMsg, Attribute methodDecorationAttribute)
        {
        }

        /// <summary>
        /// Returns the first marker attribute declared directly on the invoked method, with
        /// inherited ones ignored, or null when there is none.
        /// </summary>
        private Attribute CheckMethodDecoration(IMethodMessage msg)
        {
            if (_targetMethodAttributeType == null)
            {
                throw new Exception("Unable to check method decoration. No attribute type for method decoration has been specified. Use the AspectAttribute.TargetMethodAttributeType property to specify what attribute you will decorate your methods with to have them implement the aspect.");
            }
            
            // Matching on name plus parameter types picks the exact overload that was called;
            // GetMethod with this overload searches only public methods.
            MethodInfo methodInfo = _remoteObjectType.GetMethod(msg.MethodName, (Type[])msg.MethodSignature);
            if (methodInfo == null)
            {
                throw new Exception(string.Format("Error while searching for aspect attribute on method. Unable to find invoked method ({0}) on object of class ({1}).", msg.MethodName, _remoteObjectType.Name));
            }

            foreach (object attribute in methodInfo.GetCustomAttributes(_targetMethodAttributeType, false))
            {
                if (attribute.GetType().IsInstanceOfType(attribute))
                {
                    return (Attribute)attribute;
                }
            }

            return null;
        }
    }
}
