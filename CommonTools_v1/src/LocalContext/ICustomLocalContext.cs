namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.LocalContext
{
    /// <summary>
    /// Store of objects for the current thread. Find and Add are limited to class types, so value
    /// types must be wrapped before they can be stored.
    /// </summary>
    public interface ICustomLocalContext
    {
        /// <summary>
        /// LocalContextManager will create new CustomLocalContext per thread if this property is true.
        /// Otherwise the CustomLocalContext will be created only if one does not exist.
        /// </summary>
        bool CreateNewContextObjects { get; }

        /// <summary>
        /// Get object from context.
        /// </summary>
        /// <typeparam name="T">Object type.</typeparam>
        /// <returns>Context object.</returns>
        T Find<T>() where T : class;

        /// <summary>
        /// Add object to context.
        /// </summary>
        /// <typeparam name="T">Object type.</typeparam>
        /// <param name="item">Object to add.</param>
        void Add<T>(T item) where T : class;
    }
}
