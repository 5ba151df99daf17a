namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.XmlClasses
{
    using System;
    using System.Collections;

    /// <summary>
    /// Untyped ArrayList with typed wrappers; objects added through the base members are not type
    /// checked.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [Serializable]
    public class OtherReceiverCollection : ArrayList
    {
        /// <summary> 
        ///     Typed Add method that calls the base method and returns the added object.
        /// </summary>
        /// <param name="obj">
        ///     The object to add.
        /// </param>
        /// <returns>
        ///     The <paramref name="obj"/> is returned.
        /// </returns>
        public new OtherReceiver Add(OtherReceiver obj)
        {
            // Null is accepted and stored, as ArrayList allows it.
            base.Add(obj);
            return obj;
        }

        /// <summary> 
        ///     Adds a OtherReceiver object to the collection and the returns added object.
        /// </summary>
        /// <returns>
        ///     The added object is returned.
        /// </returns>
        public OtherReceiver Add()
        {
            return Add(new OtherReceiver());
        }

        /// <summary> 
        ///     Typed Insert method that calls the base method.
        /// </summary>
        /// <param name="obj">
        ///     The object to add.
        /// </param>
        public new void Insert(int index, OtherReceiver obj)
        {
            // The index must be from 0 to Count, or ArrayList throws.
            base.Insert(index, obj);
        }

        /// <summary> 
        ///     Typed Remove method that calls the base method.
        /// </summary>
        /// <param name="obj">
        ///     The object to remove.
        /// </param>
        public new void Remove(OtherReceiver obj)
        {
            // Removes only the first matching element; a missing element is ignored.
            base.Remove(obj);
        }

        /// <summary> 
        ///     Typed indexer property that works for both get and set.
        /// </summary>
        public new OtherReceiver this[int index]
        {
            get
            {
                // Throws InvalidCastException if a non-OtherReceiver element was added through the
                // base members.
                return (OtherReceiver)base[index];
            }

            set
            {
                base[index] = value;
            }
        }
    }
}
