namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of Resources.resx, looked up in the current UI culture.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new ResourceManager("Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Properties.Resources", typeof(Resources).Assembly);
                }
                return _resourceManager;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string ValidationHelper_and
        {
            get { return ResourceManager.GetString("ValidationHelper_and", Culture); }
        }

        internal static string ValidationHelper_EmailNotValid
        {
            get { return ResourceManager.GetString("ValidationHelper_EmailNotValid", Culture); }
        }

        internal static string ValidationHelper_PleaseEnterValue
        {
            get { return ResourceManager.GetString("ValidationHelper_PleaseEnterValue", Culture); }
        }

        internal static string ValidationHelper_PleaseEnterValueBetween
        {
            get { return ResourceManager.GetString("ValidationHelper_PleaseEnterValueBetween", Culture); }
        }

        internal static string ValidationHelper_TextTooLongMaxLengthIs
        {
            get { return ResourceManager.GetString("ValidationHelper_TextTooLongMaxLengthIs", Culture); }
        }

        internal static string ValidationHelper_UrlMustBeginWithHttpOrHttps
        {
            get { return ResourceManager.GetString("ValidationHelper_UrlMustBeginWithHttpOrHttps", Culture); }
        }
    }
}
