using UnityEngine;

public class GUIText_Score : MonoBehaviour
{

    public Texture TwoStar;
    public Texture OneStar;
	// Use this for initialization
	void Awake ()
	{
	
	}
	/// <summary>
	/// WhichLevel 0 leaves the texture as set. Scores 1–9 get OneStar and 10–99 TwoStar, while 0 or 100
	/// and above keep the default texture.
	/// </summary>
	void Start ()
	{
        if (PlayerPrefs.GetInt("WhichLevel") == 0)
        {

        }
        else if (CoinCollection.HowMuchScore > 0 && CoinCollection.HowMuchScore < 10)
        {
            GetComponent<GUITexture>().texture = OneStar;
        }
        else if (CoinCollection.HowMuchScore >= 10 && CoinCollection.HowMuchScore < 100)
        {
            GetComponent<GUITexture>().texture = TwoStar;
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
