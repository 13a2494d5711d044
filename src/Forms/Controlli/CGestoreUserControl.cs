/*
 * Shows user controls one at a time in the main form's rendering zone, keeping every opened one in
 * a stack list. ShowUserControl hides the current top, pushes the new control, docks it, and
 * disables or enables the main form's commands from its Modale flag. GoBackToPreviousUserControl
 * pops the top, shows the one beneath and enables the commands.
 */
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Controlli;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace TestScrapingLauncher.Forms.Controlli
{
	public class CGestoreUserControl
	{
		private IFrmPrincipale _formRef;
		private UcBase CurrentUserControl => userControlStack.LastOrDefault();

		private List<UcBase> userControlStack { get; set; } = new List<UcBase>();

		public CGestoreUserControl(IFrmPrincipale pFormRef)
		{
			this._formRef = pFormRef;
		}
		public void ShowUserControl(UcBase newControl)
		{
			if (CurrentUserControl != null)
			{
				CurrentUserControl.Visible = false;
			}
			userControlStack.Add(newControl);

			newControl.Dock = DockStyle.Fill;
			newControl.Visible = true;
			_formRef.RenderingZone.Controls.Add(newControl);
			newControl.PerformLayout();
			_formRef.RenderingZone.PerformLayout();

			//Gesto qui il blocco del form principale perch usato anche come notifica per qualsiasi UC
			if (newControl.Modale)
			{
				_formRef.AbilitaDisabilitaComandiInterfaccia(false);
			}
			else
			{
				_formRef.AbilitaDisabilitaComandiInterfaccia(true);
			}
		}

		public void GoBackToPreviousUserControl()
		{

			// With one or zero controls nothing is popped; only the commands are re-enabled.
			if (userControlStack.Count > 1)
			{
				var temp = CurrentUserControl;
				userControlStack.Remove(temp);
				CurrentUserControl.Visible = true;
				_formRef.RenderingZone.Controls.Remove(temp);
			}
			_formRef.AbilitaDisabilitaComandiInterfaccia(true);
		}
	}
}
