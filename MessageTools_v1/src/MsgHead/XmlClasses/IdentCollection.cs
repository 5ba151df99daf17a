namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.XmlClasses
{
    using System;
    using System.Collections;

    /// <summary>
    /// Untyped ArrayList with typed wrappers; the base members still accept any object, and a
    /// non-Ident element makes the typed indexer throw.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [Serializable]
    public class IdentCollection : ArrayList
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
        public new Ident Add(Ident obj)
        {
            // Null is accepted and stored, as ArrayList allows it.
            base.Add(obj);
            return obj;
        }

        /// <summary> 
        ///     Adds a Ident object to the collection and the returns added object.
        /// </summary>
        /// <returns>
        ///     The added object is returned.
        /// </returns>
        public Ident Add()
        {
            return Add(new Ident());
        }

        /// <summary> 
        ///     Typed Insert method that calls the base method.
        /// </summary>
        /// <param name="obj">
        ///     The object to add.
        /// </param>
        public new void Insert(int index, Ident obj)
        {
            // Same index rules as ArrayList.Insert: index must be from 0 to Count, or it throws.
            base.Insert(index, obj);
        }

        /// <summary> 
        ///     Typed Remove method that calls the base method.
        /// </summary>
        /// <param name="obj">
        ///     The object to remove.
        /// </param>
        public new void Remove(Ident obj)
        {
            // Removes the first element equal to obj; does nothing if it is not found.
            base.Remove(obj);
        }

        /// <summary> 
        ///     Typed indexer property that works for both get and set.
        /// </summary>
        public new Ident this[int index]
        {
            get
            {
                // Casting fails if a non-Ident was added through the untyped base members.
                return (Ident)base[index];
            }

            set
            {
                base[index] = value;
            }
        }
    }
}
