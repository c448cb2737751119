/*
 * Opens a new copy of the assigned dialog on click.
 */
using UnityEngine;

public class PopDialogButton : MonoBehaviour {

	public GenericDialog dialog;

	private void OnClick(){
		GenericDialog d = (GenericDialog) Instantiate(dialog);
		GenericDialog.show(d);
	}
}
