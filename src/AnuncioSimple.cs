/*
 * Shows a Unity Ads video when one is ready; if none is ready, the call does nothing.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class AnuncioSimple : MonoBehaviour {

	public void ShowAd()
	{
		if (Advertisement.IsReady())
			Advertisement.Show();
	}

}
