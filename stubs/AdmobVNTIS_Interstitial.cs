// Stand-in for the AdMob interstitial plug-in (a store asset that talks to the ad service): shows no ad,
// counts and prints each interstitial that the game asks for.
using UnityEngine;

public class AdmobVNTIS_Interstitial : MonoBehaviour {
	public static int shown;

	public static void _showInterstitialImmediately() {
		shown++;
		Debug.Log("ad: interstitial shown");
	}
}
