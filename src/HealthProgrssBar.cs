/*
 * Draws a health frame and a bar sized from screen width, with the bar's length tracking
 * HealthScript.LookHp against HealthScript.MaxHealth. The object destroys itself at zero health.
 * Start relies on HealthScript's Awake having set MaxHealth first.
 */
using UnityEngine;

public class HealthProgrssBar : MonoBehaviour
{
    private int maxHealth;
    private int curHealth;
    private float healthBarLength;
    // Use this for initialization
	void Start ()
	{
        healthBarLength = WidthOfTheHealthBar;
	    maxHealth = HealthScript.MaxHealth;
        curHealth = HealthScript.MaxHealth;
	}
	
	// Update is called once per frame
	void Update ()
	{
	    if (HealthScript.LookHp > 0)
	    {
	        AddjustCurrentHealth(HealthScript.LookHp);
	    }
	    else
	    {
            Destroy(gameObject);
	    }
	  
	}

    public Texture lifeRemainingBehindTexture;
    public Texture lifeRemainingTexture;
    float difference = 1f;
    public Texture HealthFrameTexture;
    float WidthOfTheHealthBar = 81f;

    void OnGUI()
    {
        if (curHealth > 0)
        {
            // Scale relative to a 900-pixel-wide screen: at 1800 pixels it is 2, so every size
            // doubles.
            difference = Screen.width / 9f / 100f;

            // Screen.width / Screen.width is integer division giving 1, so the frame's x is just
            // difference.
            GUI.DrawTexture(new Rect(Screen.width / Screen.width * difference, 52 * difference, (WidthOfTheHealthBar + 150) * difference, 70 * difference), HealthFrameTexture);
            GUI.DrawTexture(new Rect((90) * difference, (90) * difference, healthBarLength * difference * 1.69f, 14 * difference), lifeRemainingTexture);
        }
        else
        {
            this.transform.GetComponent<HealthProgrssBar>().enabled = false;
            Destroy(gameObject);
        }
    }
    public void AddjustCurrentHealth(int adj)
    {
        curHealth = adj;

        if (curHealth > maxHealth)
            curHealth = maxHealth;

        // With 3 of 5 health, 81 * 0.6 gives 48.6 before OnGUI scales it.
        healthBarLength = WidthOfTheHealthBar * ((float)curHealth / (float)maxHealth);
    }

}
