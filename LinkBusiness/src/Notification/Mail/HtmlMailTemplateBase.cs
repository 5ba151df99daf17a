using System.Net;
using System.Text;

namespace Galbemex.Samhandling.Link.LinkBusiness.Notification.Mail
{
    /// <summary>
    /// Base MVC HTML template for simplified rendering.
    /// </summary>
    /// <remarks>
    /// Usage sample:
    /// <code><![CDATA[
    /// // HtmlMailTemplateBase template;
    /// template.Title = "Sample title";
    /// template.Messages = messages.ToArray();
    /// template.Execute();
    /// var html = template.StringBuilder.ToString();
    /// ]]></code>
    /// </remarks>
    public abstract class HtmlMailTemplateBase
    {
        /// <summary>
        /// Page string builder
        /// </summary>
        private readonly StringBuilder _sb = new StringBuilder();

        /// <summary>
        /// Templating engine
        /// </summary>
        public abstract void Execute();

        /// <summary>
        /// Generated html string builder
        /// </summary>
        public StringBuilder StringBuilder
        {
            // Exposes the same builder every call, so output accumulates across Execute calls on
            // one instance.
            get { return _sb; }
        }

        /// <summary>
        /// Gets or sets mail title
        /// </summary>
        public string Title { get; set; }


        /// <summary>
        /// Gets or sets messages
        /// </summary>
        public INotificationMsg[] Messages { get; set; }

        /// <summary>
        /// Write HTML-encoded value to <see cref="StringBuilder"/>
        /// </summary>
        /// <param name="value">value</param>
        public virtual void Write(object value)
        {
            // Encodes before delegating, so subclasses overriding WriteLiteral still receive
            // already-escaped text from Write.
            WriteLiteral(value == null ? null : WebUtility.HtmlEncode(value.ToString()));
        }

        /// <summary>
        /// Write literal value to <see cref="StringBuilder"/> (no escaping)
        /// </summary>
        /// <param name="value">value</param>
        public virtual void WriteLiteral(object value)
        {
            // Appends as-is with no escaping; only pass markup that is meant to be emitted
            // verbatim. A null value appends nothing.
            _sb.Append(value);
        }
    }
}
