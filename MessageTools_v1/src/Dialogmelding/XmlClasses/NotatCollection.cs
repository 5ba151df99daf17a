namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding.XmlClasses
{
    /// <summary>
    /// A collection that stores <see cref="Notat"/> objects.
    /// </summary>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class NotatCollection : System.Collections.ArrayList
	{
	    /// <summary>
	    /// Adds the specified object to the collection.
	    /// </summary>
	    /// <param name="obj">The <see cref="Notat"/> object to add to the collection.</param>
	    /// <returns>Returns the same <see cref="Notat"/> object is was provided with.</returns>
		public Notat Add(Notat obj)
		{
            // ArrayList accepts null and duplicates, so both can end up in the list.
            base.Add(obj);
		    return obj;
		}

	    /// <summary>
	    /// Creates a new instance of the <see cref="Notat"/> class and adds it to the collection.
	    /// </summary>
	    /// <returns>Returns a new instance of the <see cref="Notat"/> class.</returns>
		public Notat Add()
		{
			// Creates a new Notat with its date unset, adds it, and returns it so the caller can
			// fill it in.
			return this.Add(new Notat());
		}

		public void Insert(int index, Notat obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(Notat obj)
		{
			base.Remove(obj);
		}

		/// <summary>
		/// The getter throws InvalidCastException if an item of another type was added through the
		/// base ArrayList methods.
		/// </summary>
		public new Notat this[int index]
		{
			get
			{
				return (Notat)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
