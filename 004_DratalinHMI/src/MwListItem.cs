/*
 * A name and value pair for one list entry: Name is the text shown and Value is any object, null
 * included. Both properties store and return exactly what they are given, with no checks.
 */
namespace Dratalin.HMI {

using System;
using System.ComponentModel;
using Microsoft.CompactFramework.Design;

[DesignTimeVisible(true)]
[TypeConverter("\r"+
	       "\n\t\t\tDratalin.HMI.MwListItemTypeConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r"+
	       "\n\t\t")]
[DesktopCompatible(true)]
public class MwListItem
{
    private string name;
    private object value;

    [Description("Name of item. This will be displayed in the list")]
    [NotifyParentProperty(true)]
    [Browsable(true)]
    public string Name
    {
        get { return name; }
        set { name = value; }
    }

    [Description("Value associated with item. May be null.")]
    [NotifyParentProperty(true)]
    [Browsable(true)]
    [TypeConverter("\r\n"+
		   "\t\t\t\tDratalin.HMI.SimpleObjectConverter, ObteVoEditor, Version=5.0.0.0, Culture=neutral, PublicKeyToken=9F7959BCAA86B17A\r"+
		   "\n\t\t\t")]
    public object Value
    {
        // this.value names the field; the bare value in the setter is the incoming argument.
        get { return this.value; }
        set { this.value = value; }
    }
};

}
