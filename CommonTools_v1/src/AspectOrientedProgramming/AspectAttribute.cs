/*
 * Makes a class-level attribute that puts the decorated class's objects into a remoting context
 * carrying one aspect. The constructor checks the aspect type and the targeting settings up front.
 * When the runtime builds the new context it calls GetPropertiesForNewContext, which adds an
 * AspectProperty holding this attribute. That property later creates the aspect sink which
 * intercepts calls.
 */
using System;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Contexts;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.AspectOrientedProgramming
{
    [AttributeUsage(AttributeTargets.Class)]
    public abstract class AspectAttribute : ContextAttribute
    {
        readonly Type _aspectType;
        readonly enumAspectTarget _enumAspectTarget;
        private readonly Type _targetMethodAttributeType;

        protected AspectAttribute(Type attributeType, Type aspectType, enumAspectTarget enumAspectTarget, Type targetMethodAttributeType = null)
            : base(attributeType.Name)
        {
            AspectProperty.VerifyAspectTypeObject(aspectType);
            _aspectType = aspectType;
            _enumAspectTarget = enumAspectTarget;
            _targetMethodAttributeType = targetMethodAttributeType;

            // OnlyDecoratedMethods needs a marker attribute type, because the sink finds methods
            // by that type.
            if (enumAspectTarget == enumAspectTarget.OnlyDecoratedMethods)
            {
                if (targetMethodAttributeType == null)
                {
                    throw new Exception("Cannot specify enumAspectTarget.OnlyDecoratedMethods without specifying a TargetMethodAttributeType.");
                }
            }
        }

        public override void GetPropertiesForNewContext(IConstructionCallMessage ccm)
        {
            // The property name is this attribute's Name plus "Property"; ActivationType is the
            // class being constructed, and the sink looks up methods on it.
            ccm.ContextProperties.Add(new AspectProperty(Name + "Property", _aspectType, ccm.ActivationType, _enumAspectTarget, _targetMethodAttributeType, this));
        }
    }
}
