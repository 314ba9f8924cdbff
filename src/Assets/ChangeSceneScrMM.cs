/*
 * Does the same scene loading and AdMob setup as ChangeSceneScr, but puts the medium-rectangle
 * banner at top centre.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using admob;

public class ChangeSceneScrMM : MonoBehaviour {
	
	//change scene by scene's name
	public void ChangeSceneO (string sceneLoad){
		SceneManager.LoadScene(sceneLoad);
	}

	void Start(){
		Admob.Instance().initAdmob("ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_UNIT_ID", "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_UNIT_ID");
		Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_CENTER, 5, "defaultBanner");
		Admob.Instance().loadInterstitial();
	}
	
	public void ShowVideo(){
		{
			// The interstitial is shown only when it is ready; otherwise the press is ignored.
			if(Admob.Instance().isInterstitialReady()) {
				Admob.Instance().showInterstitial();
			}
		}
	}
}
