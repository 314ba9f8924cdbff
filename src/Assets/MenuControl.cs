/*
 * Shows and hides an upgrade canvas. Start hides it, and each OpenPress flips it between shown and
 * hidden, turning upgrade1 off and on in turn; tabC1 records which state comes next.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuControl : MonoBehaviour {

	public Canvas upgradeMenu;
	public Button upgrade1;
	public Button upgrade2;
	public bool tabC1 = true;
	public bool tabC2 = false;


	// Use this for initialization
	void Start () {
		upgradeMenu = upgradeMenu.GetComponent<Canvas>();
		upgrade1 = upgrade1.GetComponent<Button> ();
		upgradeMenu.enabled = false;
	}



	public void OpenPress () {
		if (tabC1){
			upgradeMenu.enabled = true;
			upgrade1.enabled = false;
			tabC1 = false;
		} else if (tabC1 == false){
			upgradeMenu.enabled = false;
			upgrade1.enabled = true;
			tabC1 = true;
		}
	}


	void Update () {
	}
}
