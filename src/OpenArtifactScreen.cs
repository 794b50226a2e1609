/*
 * Opens the artifact screen for one country. Start hooks the first Button on this object or its
 * children to ShowScreen. ShowScreen copies the country chosen in the Inspector into
 * WhichCountryDesc's static country field, activates the WCD panel and titles it with the enum
 * name, such as EGYPT.
 */
using UnityEngine;
using UnityEngine.UI;

public class OpenArtifactScreen : MonoBehaviour
{
    public enum WhichCountry
    {
        CHINA,
        EGYPT,
        SPAIN,
        ENGLAND,
        AMERICA,
        RUSSIA,
        PERU,
        GREECE,
        ITALY,
        SKULL,
        DINOLAND,
        RETRO,
    }

    public WhichCountry country;
    Button button;

    public WhichCountryDesc WCD;

    void Start()
    {
        button = GetComponentInChildren<Button>();

        button.onClick.AddListener(()=> { ShowScreen(); });


    }

    public void ShowScreen()
    {

        // Each case maps to the same-named member of WhichCountryDesc.WhichCountry. A country
        // added to the enum needs a case here, or the static field keeps its previous value while
        // the title shows the new name.
        switch (country)
        {
            case WhichCountry.CHINA:
                WhichCountryDesc.country = WhichCountryDesc.WhichCountry.CHINA;
                break;

            case WhichCountry.EGYPT:
                WhichCountryDesc.country = WhichCountryDesc.WhichCountry.EGYPT;
                break;

            case WhichCountry.SPAIN:
                WhichCountryDesc.country = WhichCountryDesc.WhichCountry.SPAIN;

                break;

            case WhichCountry.ENGLAND:
                WhichCountryDesc.country = WhichCountryDesc.WhichCountry.ENGLAND;

                break;

            case WhichCountry.AMERICA:
                WhichCountryDesc.country = WhichCountryDesc.WhichCountry.AMERICA;

                break;


            case WhichCountry.RUSSIA:
                WhichCountryDesc.country = WhichCountryDesc.WhichCountry.RUSSIA;

                break;


            case WhichCountry.PERU:
                WhichCountryDesc.country = WhichCountryDesc.WhichCountry.PERU;

                break;

            case WhichCountry.GREECE:
                WhichCountryDesc.country = WhichCountryDesc.WhichCountry.GREECE;

                break;
            case WhichCountry.ITALY:
                WhichCountryDesc.country = WhichCountryDesc.WhichCountry.ITALY;

                break;
            case WhichCountry.SKULL:
                WhichCountryDesc.country = WhichCountryDesc.WhichCountry.SKULL;

                break;

            case WhichCountry.DINOLAND:
                WhichCountryDesc.country = WhichCountryDesc.WhichCountry.DINOLAND;

                break;

            case WhichCountry.RETRO:
                WhichCountryDesc.country = WhichCountryDesc.WhichCountry.RETRO;

                break;
        }

        // The static country is already set when the panel is activated and titled.
        WCD.gameObject.SetActive(true);

        WCD.Title.text = country.ToString();


    }

}
