/*
 * A type converter that reports property support and returns the value's own properties, letting a
 * property grid expand the object into sub-properties.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Zalvevik.WinControl
{
	internal class zalvevikButtonConverter:TypeConverter
	{
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, System.Attribute[] filter)
		{
			return TypeDescriptor.GetProperties (value, filter);
		}

		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
	}
}
