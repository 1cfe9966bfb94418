/*
 * A list of MwListItem objects kept in a private ArrayList. CollectionChanged is raised after each
 * change made through the indexer, Remove, Insert, Clear or RemoveAt. Inserted values are taken as
 * object, but the indexer's getter casts each element back to MwListItem.
 */
namespace Dratalin.HMI {
using System;
using System.Collections;
using System.ComponentModel;
using System.Security.Permissions;

/// <summary>
/// A collection that stores <see cref='MwListItem'/> objects.
/// </summary>
[TypeConverter("\r\n"+
	       "\t\t\tSystem.ComponentModel.CollectionConverter, System,\r\n"+
	       "\t\t\tVersion=2.0.0.0, Culture=neutral,\r\n"+
	       "\t\t\tPublicKeyToken=b77a5c561934e089\r\n"+
	       "\t\t")]
public class MwListItemCollection
{
    private ArrayList data = new ArrayList();

    public virtual MwListItem this[int index]
    {
        // An element that isn't an MwListItem throws InvalidCastException here on read, not on
        // insert; a bad index throws from the ArrayList.
        get { return (MwListItem)data[index]; }
        set { data[index] = value; OnCollectionChanged(); }
    }

    public int Count
    {
	get { return data.Count; }
    }

    public bool IsReadOnly
    {
	get { return false; }
    }

    public bool IsFixedSize
    {
	get { return false; }
    }

    public bool IsSynchronized
    {
	get { return false; }
    }

    public object SyncRoot
    {
	get { return data.SyncRoot; }
    }

    public void CopyTo(Array array, int index)
    {
	data.CopyTo(array, index);
    }

    /// <summary>
    /// ArrayList.Remove ignores a value it doesn't hold, yet CollectionChanged is raised anyway.
    /// </summary>
    public void Remove(object value)
    {
	data.Remove(value);
	OnCollectionChanged();
    }

    public void Insert(int index, object value)
    {
	data.Insert(index, value);
	OnCollectionChanged();
    }

    public void Clear()
    {
	data.Clear();
	OnCollectionChanged();
    }

    public void RemoveAt(int index)
    {
	data.RemoveAt(index);
	OnCollectionChanged();
    }

    /// <summary>
    /// With no subscribers the event field is null and nothing is raised.
    /// </summary>
    private void OnCollectionChanged()
    {
	if (CollectionChanged != null)
	    CollectionChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// Occurs when an item is added to or removed from a collection.
    /// </summary>
    public event EventHandler CollectionChanged;
};

}
