/*
 * Opens a modal GraphPpg dialog to edit a component whose runtime type name is Graph, and returns
 * whether it handled the edit.
 */
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace Dratalin.GI
{
    public class GraphEditor : System.ComponentModel.ComponentEditor
    {

        public GraphEditor()
            : base()
        {
        }

        public override bool EditComponent(System.ComponentModel.ITypeDescriptorContext context, object comp)
        {
            // The match is on the simple type name only, so a class named Graph in any namespace
            // qualifies.
            if (comp.GetType().Name == "Graph")
            {
                GraphPpg graphPpg = new GraphPpg();
                graphPpg.Graph = comp;

                graphPpg.ShowDialog();
                graphPpg.Dispose();

                return true;
            }
            return false;
        }

    }
}
