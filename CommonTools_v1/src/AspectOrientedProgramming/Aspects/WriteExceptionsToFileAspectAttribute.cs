/*
 * Writes the exception of a failed intercepted call to a text file. The file path comes from the
 * class-level attribute's Path. When the aspect was selected through a method's marker attribute,
 * the marker's Path is used instead.
 */
using System;
using System.IO;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.AspectOrientedProgramming.Aspects
{
    public class WriteExceptionsToFileAspectAttribute : AspectAttribute
    {
        public string Path { get; set; }

        public WriteExceptionsToFileAspectAttribute(enumAspectTarget aspectTarget)
            : base(typeof(WriteExceptionsToFileAspectAttribute), typeof(WriteExceptionsToFileAspect), aspectTarget, typeof(UseWriteExceptionsToFileAspectAttribute))
        {
        }

        public class WriteExceptionsToFileAspect : AspectBase
        {
            public WriteExceptionsToFileAspect(IMessageSink next, Type remoteObjectType, enumAspectTarget aspectTarget, AspectAttribute theAttribute, Type targetMethodAttributeType)
                : base(next, remoteObjectType, aspectTarget, theAttribute, targetMethodAttributeType)
            {
            }

            protected override void Failed(IMethodCallMessage msg, ref IMethodReturnMessage returnMessage, Attribute methodDecorationAttribute)
            {
                var path = ((WriteExceptionsToFileAspectAttribute)Attribute).Path;
                // This is non-null only under OnlyDecoratedMethods, so with AllMethods the
                // class-level Path is always used.
                if (methodDecorationAttribute != null)
                {
                    path = ((UseWriteExceptionsToFileAspectAttribute)methodDecorationAttribute).Path;
                }

                // WriteAllText overwrites the file, so only the latest exception remains. If the
                // write throws, AspectBase returns that exception to the caller instead of the
                // original one.
                File.WriteAllText(path, returnMessage.Exception.ToString());
            }
        }
    }
}
