namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.XmlClasses
{
    using System;
    using System.Collections;

    /// <summary>
    /// Untyped ArrayList with typed wrappers; a non-TeleCom element added through the base members
    /// breaks the typed indexer.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [Serializable]
    public class TeleComCollection : ArrayList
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
        public new TeleCom Add(TeleCom obj)
        {
            // Null is accepted and stored, as ArrayList allows it.
            base.Add(obj);
            return obj;
        }

        /// <summary> 
        ///     Adds a TeleCom object to the collection and the returns added object.
        /// </summary>
        /// <returns>
        ///     The added object is returned.
        /// </returns>
        public TeleCom Add()
        {
            return Add(new TeleCom());
        }

        /// <summary> 
        ///     Typed Insert method that calls the base method.
        /// </summary>
        /// <param name="obj">
        ///     The object to add.
        /// </param>
        public new void Insert(int index, TeleCom obj)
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
        public new void Remove(TeleCom obj)
        {
            // Removes only the first matching element; a missing element is ignored.
            base.Remove(obj);
        }

        /// <summary> 
        ///     Typed indexer property that works for both get and set.
        /// </summary>
        public new TeleCom this[int index]
        {
            get
            {
                // Throws InvalidCastException if the slot holds something other than a TeleCom.
                return (TeleCom)base[index];
            }

            set
            {
                base[index] = value;
            }
        }
    }
}
