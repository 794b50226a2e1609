/*
 * Keeps a UI Text showing the string for localizedKey in the current language. It fills the text
 * once at start and again on every language change, and it unsubscribes on destroy so a
 * LanguageManager that outlives it stops calling into it.
 */
using UnityEngine;
using SmartLocalization;
using UnityEngine.UI;
using MadLevelManager;

public class LocalizedText : MonoBehaviour
{
    private Text textObject;
    public string localizedKey = "INSERT_KEY_HERE";

    private void Start()
    {
        textObject = GetComponent<Text>();

        LanguageManager languageManager = LanguageManager.Instance;
        languageManager.OnChangeLanguage += OnChangeLanguage;

        OnChangeLanguage(languageManager);
    }

    void OnDestroy()
    {
        if (LanguageManager.HasInstance)
        {
            LanguageManager.Instance.OnChangeLanguage -= OnChangeLanguage;
        }
    }

    void OnChangeLanguage(LanguageManager languageManager)
    {
        textObject.text = LanguageManager.Instance.GetTextValue(localizedKey);
    }
}
