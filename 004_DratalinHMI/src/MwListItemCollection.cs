namespace Dratalin.HMI {
using System;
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
    public virtual MwListItem this[int index]
    {
        set {}
    }

    public int Count
    {
	get;
    }

    public bool IsReadOnly
    {
	get;
    }

    public bool IsFixedSize
    {
	get;
    }

    public bool IsSynchronized
    {
	get;
    }

    public object SyncRoot
    {
	get;
    }

    public void CopyTo(Array array, int index)
    {
    }

    /// <summary>
    /// Remove and Insert take object rather than MwListItem, following the non-generic IList shape.
    /// </summary>
    public void Remove(object value)
    {
    }

    public void Insert(int index, object value)
    {
    }

    public void Clear()
    {
    }

    public void RemoveAt(int index)
    {
    }

    /// <summary>
    /// Occurs when an item is added to or removed from a collection.
    /// </summary>
    public event EventHandler CollectionChanged;
};

}
