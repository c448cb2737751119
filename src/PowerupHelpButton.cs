/*
 * Opens an OK dialog showing the powerup description; setId must be called before a click.
 */
using UnityEngine;

public class PowerupHelpButton : MonoBehaviour {

	public OkDialog dialog;
	private string powerupId;

	public void setId(string id) {
		powerupId = id;
	}
	
	private void OnClick(){
		Powerup p = Powerup.get(powerupId);
		OkDialog d = (OkDialog) Instantiate(dialog);
		string helpText = p.description;
		d.setText(helpText, Loc.t("btn_confirm"));

		GenericDialog.show(d);
	}
}
