using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zalvevik.Conversion;

namespace Zalvevik.WinControl
{
	#region Class zalvevikCalendarConverter

	/// <summary>
	/// This converter class changes the extended properties from Local
	/// to Global. This allows use to use the normally hidden subproperties 
	/// in the designer.
	/// </summary>
	internal class zalvevikCalendarConverter : TypeConverter 
	{
		// this overrides the GetProperties method and is required, it returns the propertydescriptor collection of the internal structure of the object
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] filter) 
		{
			// Returns the value's own properties, which lets the designer expand the nested
			// object.
			return TypeDescriptor.GetProperties(value, filter);
		}

		// this over rides the get properties supported method and is required
		public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			// Tells the property grid that this type has subproperties, which it then gets from
			// GetProperties.
			return (true);
		}

	}// end the class zalvevikCalendarConverter
	#endregion
}
