// Stand-in for TabOrderManager: sets the tab order of a container's controls from where they sit.
using System.Linq;
using System.Windows.Forms;

namespace TestScrapingLauncher.Classi
{
    public class TabOrderManager
    {
        private readonly Control _container;

        public TabOrderManager(Control pContainer)
        {
            _container = pContainer;
        }

        public enum TabScheme
        {
            AcrossFirst
        }

        /// <summary>
        /// AcrossFirst: left to right along each row, rows from top to bottom, then the same inside
        /// each control.
        /// </summary>
        public void SetTabOrder(TabScheme pScheme) => Ordina(_container);

        private static void Ordina(Control pContainer)
        {
            int indice = 0;
            foreach (var controllo in pContainer.Controls.Cast<Control>().OrderBy(c => c.Top).ThenBy(c => c.Left).ToList())
            {
                controllo.TabIndex = indice++;
                Ordina(controllo);
            }
        }
    }
}
