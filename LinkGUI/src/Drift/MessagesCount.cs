/*
 * Holds one named row of inbound and outbound message counts.
 */
namespace Galbemex.Samhandling.Link.LinkGUI.Drift
{
    public class MessagesCount
    {
        public string Name { get; set; }

        public int MessagesIn { get; set; }

        public int MessagesOut { get; set; }

        /// <summary>
        /// Computed on each read, so 3 in and 4 out give 7.
        /// </summary>
        public int AllMessages
        {
            get { return MessagesIn + MessagesOut; }
        }
    }
}
