/*
 * Declares one generic method, ConvertToType, whose caller picks the result type T.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces
{
    public interface IConvertToType
    {
        T ConvertToType<T>();
    }
}
