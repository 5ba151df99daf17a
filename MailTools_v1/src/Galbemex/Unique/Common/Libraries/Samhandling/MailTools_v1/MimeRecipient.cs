namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1
{
    /// <summary>
    /// The structure defining a mime recipient
    /// </summary>
    public class MimeRecipient
    {
        /// <summary>
        /// Name of the mime recipient
        /// </summary>
        public string Name;

        /// <summary>
        /// The e-mail address for the mime recipient
        /// </summary>
        public string Address;

        /// <summary>
        /// Initializes a new instance of the <see cref="MimeRecipient"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="address">The address.</param>
        public MimeRecipient(string name, string address)
        {
            // Both fields stay public and writable, so DisplayName reflects any later change to
            // them.
            Name = name;
            Address = address;
        }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <value>The display name.</value>
        public string DisplayName
        {
            get
            {
                // A null or empty Name falls back to Address, which is returned as is even when it
                // is also null or empty.
                if (string.IsNullOrEmpty(Name))
                    return Address;
                return Name;
            }
        }
    }
}
