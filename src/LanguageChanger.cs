/*
 * Sets the sprite or text of one UI element once, in Start, from the saved "Language" code.
 * langChoser picks the target: 0 changes the Image sprite and any other value replaces the Text
 * content, so the GameObject needs the component that matches. The Sprite and string for each
 * language are set in the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageChanger : MonoBehaviour 
{

	public Sprite English;   // one for each language
	public Sprite Turkish;
    public Sprite Russian;
    public Sprite Portuguese;
    public Sprite German;
    public Sprite French;
    public Sprite Spanish;
    public Sprite Italian;

	public string Turkish_Text;   // one for each language
	public string English_Text;
    public string Russian_Text;
    public string Portuguese_Text;
    public string German_Text;
    public string French_Text;
    public string Spanish_Text;
    public string Italian_Text;

    /// <summary>
    /// Zero means an image label; any other number, including a negative one, means a text label.
    /// </summary>
    public int langChoser;
	
	private int langu;   // Language 0 for english etc
    private int selectedCarIndex;

    void Start()
    {
		Debug.Log ("LanguageChanger.Start calisti");
        // GetInt returns 0 for a key that was never written, so a fresh install gets the English
        // sprite or text.
        langu = PlayerPrefs.GetInt("Language");
        if (langChoser == 0) 
		{
			// The ifs do not chain, so a code outside 0 to 7 matches none of them and the Image
			// keeps the sprite set in the editor.
			if(langu == 0)
			{
				GetComponent<Image>().sprite = English ;
			}
			if(langu == 1)
			{
				GetComponent<Image>().sprite= Turkish ;
			}
            if(langu == 2)
            {
                GetComponent<Image>().sprite = Russian;
            }
            if(langu == 3)
            {
                GetComponent<Image>().sprite = Portuguese;
            }
            if(langu == 4)
            {
                GetComponent<Image>().sprite = German;
            }
            if(langu == 5)
            {
                GetComponent<Image>().sprite = French;
            }
            if(langu == 6)
            {
                GetComponent<Image>().sprite = Spanish;
            }
            if(langu == 7)
            {
                GetComponent<Image>().sprite = Italian;
            }
		} 
		else 
		{
			// This maps the codes the same way as the sprite branch; a code that matches nothing
			// keeps the text already in the Text component.
			if(langu == 0)
			{
				GetComponent<Text>().text = English_Text;
			}
			if(langu == 1)
			{
				GetComponent<Text>().text = Turkish_Text;
			}
            if(langu == 2)
            {
                GetComponent<Text>().text = Russian_Text;
            }
            if(langu == 3)
            {
                GetComponent<Text>().text = Portuguese_Text;
            }
            if(langu == 4)
            {
                GetComponent<Text>().text = German_Text;
            }
            if(langu == 5)
            {
                GetComponent<Text>().text = French_Text;
            }
            if(langu == 6)
            {
                GetComponent<Text>().text = Spanish_Text;
            }
            if(langu == 7)
            {
                GetComponent<Text>().text = Italian_Text;
            }
		}
	}
}
