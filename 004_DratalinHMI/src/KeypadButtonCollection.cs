using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Dratalin.HMI
{
	/// <summary>
	/// This strongly typed collection holds various object to be drawn on the keypad control.
	/// </summary>
	[TypeConverter("\r\n\t\t\tSystem.ComponentModel.CollectionConverter, System,\r\n\t\t\tVersion=2.0.0.0, Culture=neutral,\r\n\t\t\tPublicKeyToken=b77a5c561934e089\r\n\t\t")]
	public partial class KeypadButtonCollection
	{
		private List<KeypadButton> data = new List<KeypadButton>();
		private int count;
		private bool isSynchronized;

		/// <summary>
		/// Adds a button at the end of the collection and returns its index.
		/// </summary>
		public int Add(KeypadButton value)
		{
			data.Add(value);
			OnChanged();
			return count - 1;
		}

		/// <summary>
		/// Updates the count and raises Changed after every change.
		/// </summary>
		private void OnChanged()
		{
			count = data.Count;
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		/// <summary>
		/// Gets the number of items contained in the collection.
		/// </summary>
		public int Count
		{
			get
			{
				// Count returns the stored count field, which every change updates.
				return count;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the object is synchronized.
		/// </summary>
		public bool IsSynchronized
		{
			get
			{
				return isSynchronized;
			}
		}

		/// <summary>
		/// Gets an object that can be used to synchronize the collection.
		/// </summary>
		public object SyncRoot
		{
			get
			{
				// The list itself is the object callers lock on.
				return data;
			}
		}

		/// <summary>
		/// Gets the reference to the strongly typed Keypad item at the specified index
		/// </summary>
		public virtual KeypadButton this[int index]
		{
			get
			{
				return data[index];
			}
			set
			{
				// The indexer writes straight to data with no bounds check of its own and raises
				// Changed like every other change.
				data[index] = value;
				OnChanged();
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is of fixed size.
		/// </summary>
		public bool IsFixedSize
		{
			get
			{
				// This reports a growable, writable list; Insert, Remove and Clear must match
				// that.
				return false;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is read only.
		/// </summary>
		public bool IsReadOnly
		{
			get
			{
				return false;
			}
		}


		/// <summary>
		/// The Changed event can be attached to by users of the KeypadCollection object to 
		/// perform actions (such as invalidate) every time the collection changes on itself.
		/// </summary>
		public event EventHandler Changed;

		/// <summary>
		/// Copy the collection of objects to another array object
		/// </summary>
		/// <param name="array">Destination array object</param>
		/// <param name="arrayIndex">Index within array to start copying objects to</param>
		public void CopyTo(Array array, int arrayIndex)
		{
			data.ToArray().CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// Removes the specified object from the list.
		/// </summary>
		/// <param name="value"></param>
		public void Remove(object value)
		{
			data.Remove((KeypadButton)value);
			OnChanged();
		}
		
		/// <summary>
		/// Inserts the specified element at a specified position
		/// </summary>
		/// <param name="index">The index to position the value at</param>
		/// <param name="value">The object whose value is to be inserted</param>
		public void Insert(int index, object value)
		{
			data.Insert(index, (KeypadButton)value);
			OnChanged();
		}

		/// <summary>
		/// Clear's the collection of all added Keypad objects
		/// </summary>
		public void Clear()
		{
			data.Clear();
			OnChanged();
		}
		
		/// <summary>
		/// Remove's the item at the specified index in the KeypadButton list
		/// </summary>
		/// <param name="index">Index of Keypad button to remove</param>
		public void RemoveAt(int index)
		{
			data.RemoveAt(index);
			OnChanged();
		}
	}
}
