using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The Instance property is declared here, but nothing in this class ever assigns it.
/// </summary>
public class UIManagerScript : MonoBehaviour
{
    //UI Elements
    public Animator contentPanel;
    public Animator gearImage;
    private GameObject _self;

    //Singleton
    public static UIManagerScript Instance
    {
        get;
        private set;
    }
    void Start()
    {
		Debug.Log("UIManagerScript.Start calisti");
		// This pushes the panel up by its own height at startup, so it begins off screen until the
		// animator slides it in.
		RectTransform _rect = (contentPanel.gameObject.transform as RectTransform);
        Vector2 pos = _rect.anchoredPosition;
        pos.y += _rect.rect.height;
        _rect.anchoredPosition = pos;
    }
    public void ToggleMenu()
    {
		Debug.Log("UIManagerScript.ToggleMenu calisti");
		//Get the button who called this method.
		_self = EventSystem.current.currentSelectedGameObject;
		//If the gear button pressed
		if (_self.name == "btn_slide")
        {
            // The animator is re-enabled before the flag is flipped, so the toggle works even if
            // the animator was switched off.
            contentPanel.enabled = true;
            bool isHidden = contentPanel.GetBool("isHidden");
            contentPanel.SetBool("isHidden", !isHidden);
			
			//If Gear button has animation (Sprite Swap Option)
			if(gearImage != null)
			{
				gearImage.enabled = true;
				gearImage.SetBool("isHidden", !isHidden);
			}
        }
    }
}
