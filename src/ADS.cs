/*
 * On a click, may play the "video" ad, but only while this object is active and the ad is ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ADS : MonoBehaviour
{

    private float random;

    public void OnClick()
    {
        // The int arguments give a value from 0 to 99, so 51 of the 100 possible values pass the
        // check below.
        random = Random.Range(0, 100);
        if (this.gameObject.activeSelf == true && random <= 50)
        {
            if (Advertisement.IsReady("video"))
            {
                Advertisement.Show("video");
            }
        }
    }
}
