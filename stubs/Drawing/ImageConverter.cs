// Stand-in for System.Drawing.ImageConverter where Mono's differs from the .NET Framework's: the
// Framework turns no picture (null) into an empty byte array, Mono into the text "(none)", which
// the code's byte[] cast refuses (the ledger's logo and watermark). Pictures go to the runtime's
// own converter.
using System.ComponentModel;
using System.Globalization;

namespace System.Drawing
{
    public class ImageConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value == null && destinationType == typeof(byte[])) return new byte[0];
            return TypeDescriptor.GetConverter(typeof(Image)).ConvertTo(context, culture, value, destinationType);
        }
    }
}
