// Stand-in for Telerik UI for WinForms (namespace Telerik.WinControls.RadControlSpy): a debug window
// that shows the controls of the open forms and the properties of the one picked.
using System.Windows.Forms;

namespace Telerik.WinControls.RadControlSpy
{
    public class RadControlSpyForm : Form
    {
        public RadControlSpyForm()
        {
            Text = "Control spy";
            Size = new System.Drawing.Size(800, 600);
            var proprieta = new PropertyGrid { Dock = DockStyle.Fill };
            var albero = new TreeView { Dock = DockStyle.Left, Width = 320 };
            albero.AfterSelect += (s, e) => proprieta.SelectedObject = e.Node.Tag;
            foreach (Form form in Application.OpenForms)
            {
                if (form != this) albero.Nodes.Add(Nodo(form));
            }
            Controls.Add(proprieta);
            Controls.Add(albero);
        }

        private static TreeNode Nodo(Control pControllo)
        {
            var nodo = new TreeNode(pControllo.Name + " (" + pControllo.GetType().Name + ")") { Tag = pControllo };
            foreach (Control figlio in pControllo.Controls) nodo.Nodes.Add(Nodo(figlio));
            return nodo;
        }
    }
}
