/*
 * Holds experience, level and level-up target for six countries and one secret region. Levels and
 * experience are static and shared, while targets are inspector values that saved ones replace.
 * Start loads all three from PlayerPrefs, and Update saves experience every three seconds.
 * ExperienceCheck handles each region whose canvas is enabled: it fills the bar and shows the
 * level, and on reaching the target it plays the level-up effects, raises the level, grows the
 * target, saves both and resets experience, with level 10 as the cap.
 */
using UnityEngine;
using UnityEngine.UI;
public class CountryLevels : MonoBehaviour
{

    /// <summary>
    /// Static, so every script reads and changes the same values for the whole run; a missing
    /// PlayerPrefs key leaves the current value, 0 at first launch.
    /// </summary>
    public static int ChinaLevel, EgyptLevel, SpainLevel, EnglandLevel, AmericaLevel, RussiaLevel, SecretLevel;
    /// <summary>
    /// Experience earned toward the next level in each region.
    /// </summary>
    public static int ChinaExp, ChinaExpTotal, EgyptExp, EgyptExpTotal, SpainExp, SpainExpTotal, EnglandExp, EnglandExpTotal, AmericaExp, AmericaExpTotal, RussiaExp, RussiaExpTotal, SecretExp, SecretExpTotal;
    /// <summary>
    /// Experience needed for the next level; the inspector value is the starting target until a
    /// level-up saves a new one.
    /// </summary>
    public int ChinaExpTarget, EgyptExpTarget, SpainExpTarget, EnglandExpTarget, AmericaExpTarget, RussiaExpTarget, SecretExpTarget;

    /// <summary>
    /// These arrays are indexed by region in the order China, Egypt, Spain, England, America,
    /// Russia, Secret (0 to 6), so each needs seven entries.
    /// </summary>
    public EnergyBar[] LevelBars;
    public Text[] LevelTexts;
    public Animator[] LevelUPs;
    public Canvas[] CountryCanvas;
    public AudioSource[] AS;

    float timer;
    // Use this for initialization
    void Start()
    {             
        // Load order does not matter, since each loader only overwrites fields whose key exists.
        GetLevelPrefs();
        GetExpPrefs();
        GetExpTargetPrefs();
    }

    // Update is called once per frame
    void Update()
    {
        ExperienceCheck();

        // Experience is written in one batch every three seconds, so gains since the last write
        // are not yet saved; levels and targets are saved at the moment of a level-up.
        if(timer >= 3)
        {
            PlayerPrefs.SetInt("ChinaExp", ChinaExp);
            PlayerPrefs.SetInt("EgyptExp", EgyptExp);
            PlayerPrefs.SetInt("SpainExp", SpainExp);
            PlayerPrefs.SetInt("EnglandExp", EnglandExp);
            PlayerPrefs.SetInt("AmericaExp", AmericaExp);
            PlayerPrefs.SetInt("RussiaExp", RussiaExp);
            PlayerPrefs.SetInt("SecretExp", SecretExp);

            // Resetting to 0 drops the time past three seconds.
            timer = 0;

        }
        else
        {
            timer += Time.deltaTime;
        }
    }

    /// <summary>
    /// A region is checked only while its canvas is enabled, so a level-up is detected only while
    /// that region's canvas is showing.
    /// </summary>
    void ExperienceCheck()
    {
        if (CountryCanvas[0].enabled == true)
        {
            // The bar shows progress toward the current target.
            LevelBars[0].valueCurrent = ChinaExp;
            LevelBars[0].valueMax = ChinaExpTarget;

            // Below level 10 the number is shown and a level-up can happen; at 10 or more the
            // region shows Max.
            if (ChinaLevel < 10)
            {
                // The text is set before any increase below, so a new level appears on the next
                // call.
                LevelTexts[0].text = ChinaLevel.ToString();

                // At most one level is gained per call, and experience beyond the target is
                // discarded when it resets to 0.
                if (ChinaExp >= ChinaExpTarget)
                {
                    // The trigger name must match a parameter on each Animator in LevelUPs.
                    LevelUPs[0].SetTrigger("LevelUp");
                    AS[0].Play();
                    ChinaLevel+=1;
                    PlayerPrefs.SetInt("ChinaLevel", ChinaLevel);
                    
                    // The new target is the old one plus (int)(1.2 × old): 100 becomes 100 + 120 =
                    // 220, and 220 becomes 220 + 264 = 484. A target of 0 stays 0.
                    ChinaExpTarget += (int)(ChinaExpTarget + (0.2f * ChinaExpTarget));
                    PlayerPrefs.SetInt("ChinaExpTarget", ChinaExpTarget);
                    
                    ChinaExp = 0;
                }
            }
            else
            {
                // Pinning experience to the target keeps the bar full at the cap.
                ChinaExp = ChinaExpTarget;
                LevelTexts[0].text = "Max";
            }
        }

        // Egypt through Secret repeat the China block with indexes 1 to 6, so changing one
        // region's rule means changing all seven.
        if (CountryCanvas[1].enabled == true)
        {
            LevelBars[1].valueCurrent = EgyptExp;
            LevelBars[1].valueMax = EgyptExpTarget;

            if (EgyptLevel < 10)
            {
                LevelTexts[1].text = EgyptLevel.ToString();

                if (EgyptExp >= EgyptExpTarget)
                {
                    LevelUPs[1].SetTrigger("LevelUp");
                    AS[1].Play();
                    EgyptLevel+=1;
                    PlayerPrefs.SetInt("EgyptLevel", EgyptLevel);

                    EgyptExpTarget += (int)(EgyptExpTarget +(0.2f * EgyptExpTarget));
                    PlayerPrefs.SetInt("EgyptExpTarget", EgyptExpTarget);
                    EgyptExp = 0;
                }
            }
            else
            {
                EgyptExp = EgyptExpTarget;
                LevelTexts[1].text = "Max";
            }
        }

        if (CountryCanvas[2].enabled == true)
        {
            LevelBars[2].valueCurrent = SpainExp;
            LevelBars[2].valueMax = SpainExpTarget;

            if (SpainLevel < 10)
            {
                LevelTexts[2].text = SpainLevel.ToString();

                if (SpainExp >= SpainExpTarget)
                {
                    LevelUPs[2].SetTrigger("LevelUp");
                    AS[2].Play();
                    SpainLevel+=1;
                    PlayerPrefs.SetInt("SpainLevel", SpainLevel);

                    SpainExpTarget += (int)(SpainExpTarget + (0.2f * SpainExpTarget));
                    PlayerPrefs.SetInt("SpainExpTarget", SpainExpTarget);
                    SpainExp = 0;
                }  
            }
            else
            {
                SpainExp = SpainExpTarget;
                LevelTexts[2].text = "Max";
            }
        }

        if (CountryCanvas[3].enabled == true)
        {
            LevelBars[3].valueCurrent = EnglandExp;
            LevelBars[3].valueMax = EnglandExpTarget;

            if (EnglandLevel < 10)
            {
                LevelTexts[3].text = EnglandLevel.ToString();

                if (EnglandExp >= EnglandExpTarget)
                {
                    LevelUPs[3].SetTrigger("LevelUp");
                    AS[3].Play();
                    EnglandLevel+=1;
                    PlayerPrefs.SetInt("EnglandLevel", EnglandLevel);

                    EnglandExpTarget += (int)(EnglandExpTarget + (0.2f * EnglandExpTarget));
                    PlayerPrefs.SetInt("EnglandExpTarget", EnglandExpTarget);
                    EnglandExp = 0;
                }
            }
            else
            {
                EnglandExp = EnglandExpTarget;
                LevelTexts[3].text = "Max";
            }
        }

        if (CountryCanvas[4].enabled == true)
        {
            LevelBars[4].valueCurrent = AmericaExp;
            LevelBars[4].valueMax = AmericaExpTarget;

            if (AmericaLevel < 10)
            {
                LevelTexts[4].text = AmericaLevel.ToString();

                if (AmericaExp >= AmericaExpTarget)
                {
                    LevelUPs[4].SetTrigger("LevelUp");
                    AS[4].Play();
                    AmericaLevel+=1;
                    PlayerPrefs.SetInt("AmericaLevel", AmericaLevel);

                    AmericaExpTarget += (int)(AmericaExpTarget + (0.2f * AmericaExpTarget));
                    PlayerPrefs.SetInt("AmericaExpTarget", AmericaExpTarget);
                    AmericaExp = 0;
                }
            }
            else
            {
                AmericaExp = AmericaExpTarget;
                LevelTexts[4].text = "Max";
            }
        }

        if (CountryCanvas[5].enabled == true)
        {
            LevelBars[5].valueCurrent = RussiaExp;
            LevelBars[5].valueMax = RussiaExpTarget;

            if (RussiaLevel < 10)
            {
                LevelTexts[5].text = RussiaLevel.ToString();

                if (RussiaExp >= RussiaExpTarget)
                {
                    LevelUPs[5].SetTrigger("LevelUp");
                    AS[5].Play();
                    RussiaLevel+=1;
                    PlayerPrefs.SetInt("RussiaLevel", RussiaLevel);

                    RussiaExpTarget += (int)(RussiaExpTarget + (0.2f * RussiaExpTarget));
                    PlayerPrefs.SetInt("RussiaExpTarget", RussiaExpTarget);
                    RussiaExp = 0;
                }
            }
            else
            {
                RussiaExp = RussiaExpTarget;
                LevelTexts[5].text = "Max";
            }
        }

        if (CountryCanvas[6].enabled == true)
        {
            LevelBars[6].valueCurrent = SecretExp;
            LevelBars[6].valueMax = SecretExpTarget;

            if (SecretLevel < 10)
            {
                LevelTexts[6].text = SecretLevel.ToString();

                if (SecretExp >= SecretExpTarget)
                {
                    LevelUPs[6].SetTrigger("LevelUp");
                    AS[6].Play();
                    SecretLevel++;
                    PlayerPrefs.SetInt("SecretLevel", SecretLevel);

                    SecretExpTarget += (int)(SecretExpTarget + (0.2f * SecretExpTarget));
                    PlayerPrefs.SetInt("SecretExpTarget", SecretExpTarget);
                    SecretExp = 0;
                }
            }
            else
            {
                SecretExp = SecretExpTarget;
                LevelTexts[6].text = "Max";
            }
        }

    }

    /// <summary>
    /// Keys are read only when present, so a fresh install keeps level 0.
    /// </summary>
    void GetLevelPrefs()
    {
        if (PlayerPrefs.HasKey("ChinaLevel"))
        {
            ChinaLevel = PlayerPrefs.GetInt("ChinaLevel");
        }

        if (PlayerPrefs.HasKey("EgyptLevel"))
        {
            EgyptLevel = PlayerPrefs.GetInt("EgyptLevel");
        }

        if (PlayerPrefs.HasKey("SpainLevel"))
        {
            SpainLevel = PlayerPrefs.GetInt("SpainLevel");
        }

        if (PlayerPrefs.HasKey("EnglandLevel"))
        {
            EnglandLevel = PlayerPrefs.GetInt("EnglandLevel");
        }

        if (PlayerPrefs.HasKey("AmericaLevel"))
        {
            AmericaLevel = PlayerPrefs.GetInt("AmericaLevel");
        }

        if (PlayerPrefs.HasKey("RussiaLevel"))
        {
            RussiaLevel = PlayerPrefs.GetInt("RussiaLevel");
        }

        if (PlayerPrefs.HasKey("SecretLevel"))
        {
            SecretLevel = PlayerPrefs.GetInt("SecretLevel");
        }
    }

    /// <summary>
    /// Same pattern for experience; a fresh install starts at 0.
    /// </summary>
    void GetExpPrefs()
    {
        if (PlayerPrefs.HasKey("ChinaExp"))
        {
            ChinaExp = PlayerPrefs.GetInt("ChinaExp");
        }

        if (PlayerPrefs.HasKey("EgyptExp"))
        {
            EgyptExp = PlayerPrefs.GetInt("EgyptExp");
        }

        if (PlayerPrefs.HasKey("SpainExp"))
        {
            SpainExp = PlayerPrefs.GetInt("SpainExp");
        }

        if (PlayerPrefs.HasKey("EnglandExp"))
        {
            EnglandExp = PlayerPrefs.GetInt("EnglandExp");
        }

        if (PlayerPrefs.HasKey("AmericaExp"))
        {
            AmericaExp = PlayerPrefs.GetInt("AmericaExp");
        }

        if (PlayerPrefs.HasKey("RussiaExp"))
        {
            RussiaExp = PlayerPrefs.GetInt("RussiaExp");
        }

        if (PlayerPrefs.HasKey("SecretExp"))
        {
            SecretExp = PlayerPrefs.GetInt("SecretExp");
        }
    }

    /// <summary>
    /// Same pattern for targets; a fresh install keeps the inspector values.
    /// </summary>
    void GetExpTargetPrefs()
    {
        if (PlayerPrefs.HasKey("ChinaExpTarget"))
        {
            ChinaExpTarget = PlayerPrefs.GetInt("ChinaExpTarget");
        }

        if (PlayerPrefs.HasKey("EgyptExpTarget"))
        {
            EgyptExpTarget = PlayerPrefs.GetInt("EgyptExpTarget");
        }

        if (PlayerPrefs.HasKey("SpainExpTarget"))
        {
            SpainExpTarget = PlayerPrefs.GetInt("SpainExpTarget");
        }

        if (PlayerPrefs.HasKey("EnglandExpTarget"))
        {
            EnglandExpTarget = PlayerPrefs.GetInt("EnglandExpTarget");
        }

        if (PlayerPrefs.HasKey("AmericaExpTarget"))
        {
            AmericaExpTarget = PlayerPrefs.GetInt("AmericaExpTarget");
        }

        if (PlayerPrefs.HasKey("RussiaExpTarget"))
        {
            RussiaExpTarget = PlayerPrefs.GetInt("RussiaExpTarget");
        }

        if (PlayerPrefs.HasKey("SecretExpTarget"))
        {
            SecretExpTarget = PlayerPrefs.GetInt("SecretExpTarget");
        }
    }

}
