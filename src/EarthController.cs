/*
 * Chooses the Earth and Mars appearance from achievement state. Start hides Mars, subscribes
 * OnComplete to five achievements that are still locked, and calls SetMap. Any of those
 * completions calls SetMap again. SetMap starts from the early material and glow colour, then
 * applies each unlocked stage in order. Mars becomes visible on either of two stages, and opening
 * Mars also moves the Earth holder to a fixed transform's position.
 */
using UnityEngine;


public class EarthController : MonoBehaviour
{

    public Texture2D map1000Marect;
    public Texture2D map600Marect;
    public Texture2D map300Marect;
    public Texture2D mapMordern;
    public Texture2D mapMarsFinished;

    public MeshRenderer marsR;
    public GameObject holderEarth;
    public GameObject holderMars;
    public MeshRenderer r;



    public Material matHaden;
    public Material mat1000MarectAndAfter;



    // Use this for initialization
    void Start ()
    {
        holderMars.SetActive(false);

        AddAchievementEvent("achievement_building_blocks_of_life");
        AddAchievementEvent("achievement_leave_ocean_floor");
        AddAchievementEvent("achievement_first_human");
        AddAchievementEvent("gs_open_mars");
        AddAchievementEvent("gs_ter_comp");
        SetMap();

    }

    void OnComplete()
    {
        SetMap();

    }

    /// <summary>
    /// Only locked achievements get the handler. Ones already unlocked are reflected by the SetMap
    /// call in Start.
    /// </summary>
    void AddAchievementEvent(string achievementId)
    {
        Achievement achievement = Achievement.findAchievement(achievementId);
        if (!achievement.isAchievementUnlocked())
        {
            achievement.OnAchievementComplete += OnComplete;
        }
    }


    public SpriteRenderer glow;
    public SpriteRenderer glowMars;


    public Transform tanzEarthAfterMars;




    public Color colHaden;
    public Color colBlue;
    public Color colMarsfinish;

    void SetMap()
    {
        // This reset runs on every call, so the later checks decide the final look from scratch
        // each time.
        r.material = matHaden;        
        glow.color = colHaden;


        // The checks are not exclusive, and a later unlocked stage overwrites the texture set by
        // an earlier one. For example, if the building-blocks stage and gs_first_human are both
        // unlocked, the Earth ends with mapMordern.
        if (Achievement.findAchievement("achievement_building_blocks_of_life").isAchievementUnlocked())
        {            
            r.material = mat1000MarectAndAfter;
            r.material.mainTexture = map600Marect;


            glow.enabled = true;
            glow.color = colBlue;

        }

        if (Achievement.findAchievement("gs_dry_land_bg").isAchievementUnlocked())
        {
            r.material = mat1000MarectAndAfter;
            r.material.mainTexture = map300Marect;

            glow.enabled = true;
            glow.color = colBlue;

        }

        if (Achievement.findAchievement("gs_first_human").isAchievementUnlocked())
        {
            r.material = mat1000MarectAndAfter;
            r.material.mainTexture = mapMordern;

            glow.enabled = true;
            glow.color = colBlue;


        }

        if (Achievement.findAchievement("gs_ter_comp").isAchievementUnlocked())
        {
            holderMars.SetActive(true);
            marsR.material.mainTexture = mapMarsFinished;
            glowMars.color = colMarsfinish;

        }


        // This check runs after the terraforming check, so the Earth holder moves whenever Mars is
        // opened, whether or not terraforming is complete.
        if (Achievement.findAchievement("gs_open_mars").isAchievementUnlocked())
        {
            holderMars.SetActive(true);
            holderEarth.transform.position = tanzEarthAfterMars.position;
        }


    }
}
