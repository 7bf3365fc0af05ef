/*
 * Unity message receiver whose public methods each take one string, so they can be called by name.
 * GoExitRalratia quits the application, and RalraTiaCIHide, only when the loaded scene is named
 * "logo", starts RelaxLogo.instance's ShowRelexLogo coroutine.
 */
using UnityEngine;

public class RalratiaiOSListener : MonoBehaviour {
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(gameObject);
		Destroy(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnPurchasesComplete (string strItemID)
	{

	}

	public void OnPurchasesError (string strError)
	{
		if (int.Parse(strError) == 2)
		{

		}
	}
	public void GoExitRalratia(string strError)
	{
		Application.Quit();
	}
	public void RalraTiaCIHide(string emtpy)
	{

		print("RalraTiaCIHide : " + emtpy);
		if (Application.loadedLevelName == "logo") 
		{
			print ("RalraTiaCIHide2");
			// Skipped while RelaxLogo.instance is null.
			if(RelaxLogo.instance != null) StartCoroutine(RelaxLogo.instance.ShowRelexLogo ());
		}
	}
	
	void OnApllicationQuit()
	{
	}

	public void FullBanner1_Close(string CloseID)
	{
	}
}
