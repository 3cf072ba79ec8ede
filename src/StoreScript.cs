/*
 * Store menu. Start fills each price label from PlayerPrefs, keyed by the matching SKU id and
 * defaulting to "BUY". It then scales in the offer buttons with staggered delays and enables five
 * of their Animators after 2 s. ButtonActions maps each offer to a skus index and starts the
 * purchase. Back swaps panels after a click sound.
 */
using UnityEngine;

public class StoreScript : MonoBehaviour 
{
	public GameObject[] TotalObjects; 
	public GameObject NoAds;
	public GameObject Pack1;
	public GameObject Pack2;
	public GameObject Pack3;
	public GameObject Pack4;
	public GameObject Pack5;
	public GameObject Pack6;
	public UnityEngine.UI.Text[] BuyPrices;

	public GameObject MoreFreeGames;

	void Start () 
	{
		// BuyPrices[a] pairs with skus[a], so skus must have at least as many entries as
		// BuyPrices.
		for(int a=0;a<BuyPrices.Length;a++)
		{
			BuyPrices[a].text=PlayerPrefs.GetString(GirlGameConfigs.mee.skus[a],"BUY");
		}
		iTween.ScaleFrom(NoAds.gameObject,iTween.Hash("x",0,"y",0,"time",0.8f,"easeType",iTween.EaseType.easeOutCubic));
		// Delays run NoAds 0, Pack1 0.2, Pack2 0.4, Pack3 0.6, Pack4 0.8, Pack5 1.0 and Pack6 1.2
		// s. With 0.8 s each, the last ends at 2.0 s, when the Animators are enabled.
		iTween.ScaleFrom(Pack4.gameObject,iTween.Hash("x",0,"y",0,"delay",0.8f,"time",0.8f,"easeType",iTween.EaseType.easeOutCubic));
		iTween.ScaleFrom(Pack1.gameObject,iTween.Hash("x",0,"y",0,"delay",0.2f,"time",0.8f,"easeType",iTween.EaseType.easeOutCubic));
		iTween.ScaleFrom(Pack2.gameObject,iTween.Hash("x",0,"y",0,"delay",0.4f,"time",0.8f,"easeType",iTween.EaseType.easeOutCubic));
		iTween.ScaleFrom(Pack3.gameObject,iTween.Hash("x",0,"y",0,"delay",0.6f,"time",0.8f,"easeType",iTween.EaseType.easeOutCubic));
		iTween.ScaleFrom(Pack5.gameObject,iTween.Hash("x",0,"y",0,"delay",1f,"time",0.8f,"easeType",iTween.EaseType.easeOutCubic));
		iTween.ScaleFrom(Pack6.gameObject,iTween.Hash("x",0,"y",0,"delay",1.2f,"time",0.8f,"easeType",iTween.EaseType.easeOutCubic));
		
		Invoke("MakeAllAnimatorsTrue",2f);

		iTween.PunchScale(MoreFreeGames,iTween.Hash("x",0.4f,"y",0.4f,"time",2f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.easeInOutElastic));
		iTween.PunchRotation(MoreFreeGames,iTween.Hash("z",6,"time",2f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.easeInOutElastic));

	
	}
	
	/// <summary>
	/// Only NoAds and Pack1 to Pack4 are enabled here; Pack5 and Pack6 are not touched.
	/// </summary>
	void MakeAllAnimatorsTrue()
	{
		NoAds.gameObject.GetComponent<Animator>().enabled=true;
		Pack1.gameObject.GetComponent<Animator>().enabled=true;
		Pack2.gameObject.GetComponent<Animator>().enabled=true;
		Pack3.gameObject.GetComponent<Animator>().enabled=true;
		Pack4.gameObject.GetComponent<Animator>().enabled=true;
	}
	void Update () 
	{

	}

	public void ButtonActions(string ClickedButton)
	{
		// Index mapping: NoAds is 0 and PackN is N. Pack5 shares index 5 with "UnLockAllLevels" in
		// the other menus.
		if(ClickedButton=="NoAds")
		{
			Prime31.GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[0]);
		}
		if(ClickedButton=="Pack1")
		{
			Prime31.GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[1]);
		}
		if(ClickedButton=="Pack2")
		{
			Prime31.GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[2]);
		}
		if(ClickedButton=="Pack3")
		{
			Prime31.GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[3]);
		}
		if(ClickedButton=="Pack4")
		{
			Prime31.GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[4]);
		}
		if(ClickedButton=="Pack5")
		{
			Prime31.GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[5]);
		}
		if(ClickedButton=="Pack6")
		{
			Prime31.GoogleIAB.purchaseProduct(GirlGameConfigs.mee.skus[6]);
		}
		if(ClickedButton=="BackBtn")
		{
			
			SoundController.Static.ButtonSound1Fun();
			Invoke("BackBTnAction",0.5f);
		}
	}
	
	/// <summary>
	/// Hides the store (element 0) and shows element 1.
	/// </summary>
	void BackBTnAction()
	{
		TotalObjects[0].gameObject.SetActive(false);
		TotalObjects[1].gameObject.SetActive(true);
	}
}
