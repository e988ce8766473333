/*
 * Picks a two-letter code from the device's system language in Awake, falling back to "EN" for any
 * language not listed. In Start, it turns on the child object with that code as its name, or the
 * "EN" child if there is none. Refresh repeats the same lookup after hiding the whole hierarchy,
 * so only the chosen child stays visible.
 */
using UnityEngine;

public class Languages : MonoBehaviour
{
	private GameObject[] Translations;
	private string Lang;
	
	/// <summary>
	/// Awake runs before Start, so Lang is always set before either lookup reads it.
	/// </summary>
	void Awake(){
	Lang = "EN";
	switch(Application.systemLanguage){
	case SystemLanguage.English:
	Lang =  "EN";
	break;
	
	case SystemLanguage.Portuguese :
	Lang =  "PT";
	break;
	
	case SystemLanguage.Spanish :
	Lang =  "ES";
	break;
	
	case SystemLanguage.Italian :
	Lang =  "IT";
	break;
	
	case SystemLanguage.French :
	Lang =  "FR";
	break;
	
	case SystemLanguage.German:
	Lang =  "DE";
	break;
	
	case SystemLanguage.Swedish:
	Lang =  "SV";
	break;
	
	case SystemLanguage.Danish:
	Lang =  "DA";
	break;
	
	case SystemLanguage.Korean:
	Lang =  "KO";
	break;
	
	case SystemLanguage.Japanese:
	Lang =  "JA";
	break;
	
	case SystemLanguage.Chinese:
	Lang =  "CH";
	break;
	
	case SystemLanguage.Polish:
	Lang =  "PO";
	break;
	
	case SystemLanguage.Russian:
	Lang =  "RU";
	break;
	
	case SystemLanguage.Vietnamese:
	Lang =  "VT";
	break;
	
	case SystemLanguage.Greek:
	Lang =  "GR";
	break;
	
	case SystemLanguage.Dutch:
	Lang =  "NL";
	break;
	
	case SystemLanguage.Ukrainian:
	Lang =  "UK";
	break;
	
	default:
	Lang =  "EN";
	break;
	}
	
}


  void  Start (){
	//find the child that corresponds to the detected language
	Transform child = transform.FindChild ( Lang );
	if (child == null){
	 child = transform.FindChild("EN");
	 }

	child.gameObject.active = true;

  }

	public void Refresh () {
		// Deactivating recursively also switches this object off, so it is turned back on before
		// only the matching child is re-enabled.
		gameObject.SetActiveRecursively(false);
		gameObject.active = true;
	
	//find the child that corresponds to the detected language
	Transform child = transform.FindChild ( Lang );
	if (child == null){
	 child = transform.FindChild("EN");
	 }

	child.gameObject.active = true;
	}
}
