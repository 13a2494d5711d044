using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace TestScrapingLauncher.Controlli
{
    /// <summary>
    /// Bottone della finestra principale: resta cliccabile anche quando l'operazione non è concessa,
    /// sono i gestori del click a controllare OperazioneConcessa.
    /// </summary>
    public class TMaxRadButton : RadButton
    {
        private bool _operazioneConcessa = true;

        public bool OperazioneConcessa
        {
            get { return _operazioneConcessa; }
            set
            {
                _operazioneConcessa = value;
                this.Cursor = value ? Cursors.Hand : Cursors.No;
            }
        }

        /// <summary>
        /// Icon shown for the operation in the screens' titles, in place of the button's own SvgImage.
        /// </summary>
        public RadSvgImage SvgImagePos { get; set; }
    }
}
