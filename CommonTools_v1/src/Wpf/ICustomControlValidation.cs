namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// A control that validates itself; WindowValidator asks it when it validates the form the
    /// control is in.
    /// </summary>
    public interface ICustomControlValidation
    {
        bool Validate();
    }
}
