// Stand-in for Microsoft.VisualBasic.PowerPacks (not served): the shapes the program's forms draw,
// as plain controls, and the printing namespaces its forms import.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape : Control
    {
        public Color BorderColor { get; set; }
    }

    public class RectangleShape : Shape { }

    public class ShapeCollection : List<Shape>
    {
        private readonly ShapeContainer owner;
        internal ShapeCollection(ShapeContainer owner) { this.owner = owner; }
        public new void AddRange(IEnumerable<Shape> shapes)
        {
            foreach (Shape s in shapes) { Add(s); owner.Controls.Add(s); }
        }
    }

    public class ShapeContainer : UserControl
    {
        public ShapeContainer() { Shapes = new ShapeCollection(this); }
        public ShapeCollection Shapes { get; private set; }
    }
}

// The printing namespaces, which the code imports but whose classes it does not use.
namespace Microsoft.VisualBasic.PowerPacks.Printing
{
}

namespace Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6
{
}
