/*
 * When this object's Button is clicked, spawns a pooled effect at the element's position, sized to
 * its width and height, under the front canvas that TouchEffectManager shares. Those statics have
 * to be set before Start runs here.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class TouchEffect : MonoBehaviour {
    Image selfImage;
    RectTransform selfRect;
	Button selfButton;
    float w, h;
    // Use this for initialization
    void Start () {
        if (GetComponent<Image>())
            selfImage = GetComponent<Image>();
        if(GetComponent<RectTransform>())
            selfRect = GetComponent<RectTransform>();
		if(GetComponent<Button>()) {
			selfButton = GetComponent<Button>();
            selfButton.onClick.AddListener(() => { TouchButton(); });
        }
       
        // The size is read once in Start, so later resizing is not reflected. This throws if there
        // is no RectTransform.
        w = selfRect.rect.width;
        h = selfRect.rect.height;
        TouchEffectManager.TouchEffectPrefab.CreatePool();
    }

    public void TouchButton()
    {
        CreateUI(TouchEffectManager.frontcanvasstatic, transform.position, new Vector2(w, h));
    }

    public void CreateUI(Transform panel, Vector3 position, Vector2 size)
    {
        Transform uiEffect = TouchEffectManager.TouchEffectPrefab.Spawn();
        uiEffect.position = position;
        // SetParent keeps the world position by default, so the position set above survives the
        // reparenting.
        uiEffect.SetParent(panel);
        RectTransform uiEffectRect = uiEffect.GetComponent<RectTransform>();
        uiEffectRect.sizeDelta = size;
    }
}
