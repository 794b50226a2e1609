/*
 * Caps a UI element's preferred height and width at set maxima, in edit mode as well, by rewriting
 * its LayoutElement whenever its RectTransform reports a change. Below the cap the preference is
 * left unset, so the natural size applies.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(LayoutElement))]
[ExecuteInEditMode]
public class LayoutElementMaxSize : MonoBehaviour
{
    LayoutElement layoutElement;
    ContentSizeFitter contentSizeFitter;

    RectTransform rectransform;

    public bool controllWidth;
    public bool controllHeight;

    public float maxHight;
    public float maxWidth;

    void Start()
    {
        layoutElement = GetComponent<LayoutElement>();
        rectransform = GetComponent<RectTransform>();
    }

    public void Update()
    {
        if (rectransform.hasChanged)
        {
            rectransform.hasChanged = false;
            if (controllHeight)
            {
                // Setting -1 clears the override, so the recalculation and GetPreferredHeight
                // report the content's natural height. For example, with maxHight 300, content
                // wanting 420 ends at 300, while content wanting 200 leaves -1.
                layoutElement.preferredHeight = -1;
                layoutElement.CalculateLayoutInputHorizontal();
                layoutElement.CalculateLayoutInputVertical();
                if (LayoutUtility.GetPreferredHeight(rectransform) >= maxHight)
                {
                    layoutElement.preferredHeight = maxHight;
                }
            }

            if (controllWidth)
            {
                layoutElement.preferredWidth = -1;
                if (LayoutUtility.GetPreferredWidth(rectransform) >= maxWidth)
                {
                    layoutElement.preferredWidth = maxWidth;
                }
                else
                {
                    layoutElement.preferredWidth = -1;
                }
            }
        }


    }
}
