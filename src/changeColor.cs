/*
 * Copies the color of the clicked UI Image onto the shared material of the renderer tagged
 * CarMain, then passes that material to the persistent carColizer on the object tagged
 * carColorTransfer. Because sharedMaterial is edited, every renderer using it changes color.
 * Update finds the CarMain renderer again each frame, so target follows whichever object carries
 * the tag.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class changeColor : MonoBehaviour
{
    public Renderer target;
    private Texture2D selectColor;
    private GameObject _self;

    public void onClick ()
    {
		Debug.Log("changeColor.onClick calisti");
		_self = EventSystem.current.currentSelectedGameObject;
        UnityEngine.UI.Image unityColor = _self.GetComponent<UnityEngine.UI.Image>();
        Color color = unityColor.color;
        target.sharedMaterial.color = color;
        target.sharedMaterial.SetColor("_Color", color);
        GameObject.FindGameObjectWithTag("carColorTransfer").GetComponent<carColizer>().changeMaterial(target.sharedMaterial);
    }
	// Use this for initialization
	void Start ()
	{
		Debug.Log("changeColor.Start calisti");
		target = GameObject.FindGameObjectWithTag("CarMain").renderer;
		GameObject.FindGameObjectWithTag("carColorTransfer").GetComponent<carColizer>().changeMaterial(target.sharedMaterial);
	}
	
	void Update()
	{
		Debug.Log("changeColor.Update calisti");
		target = GameObject.FindGameObjectWithTag("CarMain").renderer;
	}
}
