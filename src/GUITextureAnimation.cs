/*
 * Flips this object's GUIText between blue and red every half second. Update schedules ColorMethod
 * only while RunUpdate is set, and ColorMethod sets it again, so one call is pending at a time.
 */
using UnityEngine;

public class GUITextureAnimation : MonoBehaviour
{
    private bool RunUpdate = true;
    private bool ChangeColor;
    int ColorChanges;

    float HowMuchTimePassed;
	void Start()
	{
	    ColorChanges = 0;
	}

	void Update()
	{
        HowMuchTimePassed += Time.deltaTime;
	    if (RunUpdate)
	    {
	        Invoke("ColorMethod", 0.5f);
	        RunUpdate = false;
	    }

	}


    void ColorMethod()
    {
        // Counts the flips; Deactivate resets the count to zero.
        ColorChanges++;
        if (!ChangeColor)
        {
            transform.gameObject.GetComponent<GUIText>().color = Color.blue;
            ChangeColor = true;
        }
        else
        {
            transform.gameObject.GetComponent<GUIText>().color = Color.red;
            ChangeColor = false;
        }

        RunUpdate = true;
    }

    void Deactivate()
    {
        transform.gameObject.SetActive(false);
        ColorChanges = 0;
    }
    


}
