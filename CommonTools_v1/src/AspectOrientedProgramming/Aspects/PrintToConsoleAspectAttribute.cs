/*
 * Provides a demonstration aspect that prints one console line at each stage of an intercepted
 * call. On success the order is Begin, End, Finally; when the target throws it is Begin, Failed,
 * Finally. The nested aspect class is created per object by AspectProperty, and
 * UsePrintToConsoleAspectAttribute marks the methods to intercept when the target mode is
 * OnlyDecoratedMethods.
 */
using System;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.AspectOrientedProgramming.Aspects
{
    public class PrintToConsoleAspectAttribute : AspectAttribute
    {
        /// <summary>
        /// Registers UsePrintToConsoleAspectAttribute as the marker that OnlyDecoratedMethods looks
        /// for.
        /// </summary>
        public PrintToConsoleAspectAttribute(enumAspectTarget aspectTarget)
            : base(typeof(PrintToConsoleAspectAttribute), typeof(PrintToConsoleAspect), aspectTarget, typeof(UsePrintToConsoleAspectAttribute))
        {
        }

        public class PrintToConsoleAspect : AspectBase
        {
            public PrintToConsoleAspect(IMessageSink next, Type remoteObjectType, enumAspectTarget aspectTarget, AspectAttribute theAttribute, Type targetMethodAttributeType)
                : base(next, remoteObjectType, aspectTarget, theAttribute, targetMethodAttributeType)
            {
            }

            protected override void Begin(ref IMethodCallMessage msg, Attribute methodDecorationAttribute)
            {
                Console.WriteLine("Begin call PrintToConsoleAspect");
            }

            protected override void End(IMethodCallMessage msg, ref IMethodReturnMessage returnMessage, Attribute methodDecorationAttribute)
            {
                Console.WriteLine("Done with call PrintToConsoleAspect");
            }

            protected override void Failed(IMethodCallMessage msg, ref IMethodReturnMessage returnMessage, Attribute methodDecorationAttribute)
            {
                // Exception is non-null here because AspectBase calls Failed only when the target
                // threw.
                Console.WriteLine(string.Format("Failed in PrintToConsoleAspect: {0}", returnMessage.Exception.Message));
            }

            protected override void Finally(IMethodCallMessage msg, ref IMethodReturnMessage returnMessage, Attribute methodDecorationAttribute)
            {
                Console.WriteLine("Finally in PrintToConsoleAspect");
            }
        } // class PrintToConsoleAspect
    } // class PrintToConsoleAspectAttribute

    /// <summary>
    /// The marker carries no settings; its presence alone selects a method.
    /// </summary>
    public class UsePrintToConsoleAspectAttribute : Attribute
    {}
}
