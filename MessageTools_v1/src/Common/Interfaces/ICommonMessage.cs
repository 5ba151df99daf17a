namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces
{
    /// <summary>
    /// Contains methods to navigate with the target stack.
    /// </summary>
    public interface ICommonMessage
    {
        /// <summary>
        /// Steps out of the current target.
        /// Makes sure Target is at the same level as it was when calling StepIn().
        /// </summary>
        void StepOut();

        /// <summary>
        /// Gets the name of the current target.
        /// </summary>
        /// <param name="name">The (fully) name of the current target.</param>
        void CurrentTargetName(out string name);

        /// <summary>
        /// Saves the target stack for further use.
        /// </summary>
        /// <param name="restoreId">The id used to identify this stack.</param>
        void SaveTargetStack(string restoreId);

        /// <summary>
        /// Restores a target stack as it was when it was saved.
        /// </summary>
        /// <param name="restoreId">The id used to identify a stack.</param>
        void RestoreTargetStack(string restoreId);
    }
}
