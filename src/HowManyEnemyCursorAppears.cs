/*
 * At start, reads the selected level from PlayerPrefs and walks the Eneimes array. Objects named
 * in that level's list are counted into static HowManyEnemies. Every other object has the arrow
 * turned off on its KGFMapIcon child named KGFMapIcon_player_sidescroller. Levels 1 to 5 each have
 * their own name list; any other value, including a missing key read as 0, leaves the count at
 * zero and changes no icons.
 */
using UnityEngine;

public class HowManyEnemyCursorAppears : MonoBehaviour
{
    /// <summary>
    /// Filled in the inspector; every element must be non-null, since each one is read by name.
    /// </summary>
    public GameObject[] Eneimes;
    /// <summary>
    /// Static so other scripts can read the count; it keeps its value across scene loads, which is
    /// why Start zeroes it.
    /// </summary>
    public static int HowManyEnemies = 0;
	// Use this for initialization
	void Awake ()
	{
    }
	void Start ()
	{
	    HowManyEnemies = 0;

        if (PlayerPrefs.GetInt("LevelSelected") == 1)
        {
            for (int i = 0; i < Eneimes.Length; i++)
            {
                // Level 1 counts Enemy1 and Enemy2: an array of six objects with both present
                // yields 2 and turns off four arrows.
                if (Eneimes[i].gameObject.name != "Enemy1" && Eneimes[i].gameObject.name != "Enemy2")
                {
                    // Enumerating a Transform visits only direct children, so an icon object
                    // nested deeper is not found.
                    foreach (Transform child in Eneimes[i].transform)
                    {
                        if (child.gameObject.name == "KGFMapIcon_player_sidescroller")
                        {
                            // The matched child must carry a KGFMapIcon, or this line throws.
                            child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
                            // Stops at the first child with that name.
                            break;
                        }

                    }
                }
                else
                {
                    // Counts array entries, so the same object listed twice is counted twice.
                    HowManyEnemies++;
                }
            }
            print(HowManyEnemies);
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 2)
        {
            print("YAHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOO");
            for (int i = 0; i < Eneimes.Length; i++)
            {
                // Level 2 counts three names: Enemy3, Enemy4 and Enemy9.
                if (Eneimes[i].gameObject.name != "Enemy3" && Eneimes[i].gameObject.name != "Enemy4" && Eneimes[i].gameObject.name != "Enemy9")
                {
                    foreach (Transform child in Eneimes[i].transform)
                    {
                        if (child.gameObject.name == "KGFMapIcon_player_sidescroller")
                        {
                            child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
                            break;
                        }

                    }
                }
                else
                {
                    HowManyEnemies++;
                }
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 3)
        {
            for (int i = 0; i < Eneimes.Length; i++)
            {
                // Level 3 counts five names; Enemy15 also appears in level 5's list.
                if (Eneimes[i].gameObject.name != "Enemy13" && Eneimes[i].gameObject.name != "Enemy11" && Eneimes[i].gameObject.name != "Enemy12" && Eneimes[i].gameObject.name != "Enemy14" && Eneimes[i].gameObject.name != "Enemy15")
                {
                    foreach (Transform child in Eneimes[i].transform)
                    {
                        if (child.gameObject.name == "KGFMapIcon_player_sidescroller")
                        {
                            child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
                            break;
                        }

                    }
                }
                else
                {
                    HowManyEnemies++;
                }
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 4)
        {
            for (int i = 0; i < Eneimes.Length; i++)
            {
                // Level 4 counts eight names: Enemy16 through Enemy22, plus Enemy33.
                if (Eneimes[i].gameObject.name != "Enemy16" && Eneimes[i].gameObject.name != "Enemy17" && Eneimes[i].gameObject.name != "Enemy18" && Eneimes[i].gameObject.name != "Enemy33" && Eneimes[i].gameObject.name != "Enemy19" && Eneimes[i].gameObject.name != "Enemy20" && Eneimes[i].gameObject.name != "Enemy21" && Eneimes[i].gameObject.name != "Enemy22")
                {
                    foreach (Transform child in Eneimes[i].transform)
                    {
                        if (child.gameObject.name == "KGFMapIcon_player_sidescroller")
                        {
                            child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
                            break;
                        }

                    }
                }
                else
                {
                    HowManyEnemies++;
                }
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelected") == 5)
        {
            for (int i = 0; i < Eneimes.Length; i++)
            {
                // Level 5 counts ten names. An entry whose name is not listed only loses its
                // arrow, so a renamed enemy drops out of the count.
                if (Eneimes[i].gameObject.name != "Enemy27" && Eneimes[i].gameObject.name != "Enemy25" && Eneimes[i].gameObject.name != "Enemy26" && Eneimes[i].gameObject.name != "Enemy29" && Eneimes[i].gameObject.name != "Enemy31" && Eneimes[i].gameObject.name != "Enemy10" && Eneimes[i].gameObject.name != "Enemy30" && Eneimes[i].gameObject.name != "Enemy15" && Eneimes[i].gameObject.name != "Enemy32" && Eneimes[i].gameObject.name != "Enemy6")
                {

                    foreach (Transform child in Eneimes[i].transform)
                    {
                        if (child.gameObject.name == "KGFMapIcon_player_sidescroller")
                        {
                            child.gameObject.GetComponent<KGFMapIcon>().itsDataMapIcon.itsUseArrow = false;
                            break;
                        }

                    }
                    
                }
                else
                {
                    HowManyEnemies++;
                }
            }
        }




	}
	
	// Update is called once per frame
	void Update ()
	{
        

	}
}
