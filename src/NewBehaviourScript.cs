/*
 * Stores the text typed into ifeld under the PlayerPrefs key "name", reads it back into newText
 * and shows that text. reset only logs the stored value.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class NewBehaviourScript : MonoBehaviour
{
    public InputField ifeld;
    public Text newText;

    private string myName;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void butt()
    {
       myName = ifeld.text;
       PlayerPrefs.SetString("name",myName);
        newText.text = PlayerPrefs.GetString("name");
        newText.gameObject.SetActive(true);
    }
    public void reset()
    {
        Debug.Log(PlayerPrefs.GetString("name"));
    }
}
