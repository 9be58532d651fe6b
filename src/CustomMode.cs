/*
 * Each frame, mirrors the three slider values into their labels and keeps max speed at least as
 * high as speed. While active, it also pushes the slider values into GameFunctions as life, speed
 * and maxSpeed and keeps the in-game object hidden. Three toggles show or hide the health,
 * plus-ten and slower items.
 */
using UnityEngine;
using UnityEngine.UI;

public class CustomMode : MonoBehaviour
{

    public GameFunctions gameFunctions;
    public GameObject inGame;
    public GameObject healthItem;
    public GameObject plusTenItem;
    public GameObject makeSlowerItem;
    public Slider CustomHealthSlider;
    public Slider CustomSpeedSlider;
    public Slider CustomMaxSpeedSlider;
    public Toggle CustomHealthToggle;
    public Toggle CustomSlowerToggle;
    public Toggle CustomPlusTenToggle;
    public Text speedSliderText;
    public Text maxSpeedSliderText;
    public Text healthSliderText;
    public bool custom;
    void Update()
    {

        speedSliderText.text = CustomSpeedSlider.value.ToString();
        maxSpeedSliderText.text = CustomMaxSpeedSlider.value.ToString();
        healthSliderText.text = CustomHealthSlider.value.ToString();

        // If speed is 8 and max speed is 6, max speed is raised to 8.
        if (CustomMaxSpeedSlider.value < CustomSpeedSlider.value)
        {
            CustomMaxSpeedSlider.value = CustomSpeedSlider.value;
        }

        // Because this runs every frame, GameFunctions values are overwritten continuously while
        // this menu is active, and in-game changes hold only once it is gone.
        if (this.gameObject.activeSelf == true)
        {
            gameFunctions.life = CustomHealthSlider.value;
            gameFunctions.speed = CustomSpeedSlider.value;
            gameFunctions.maxSpeed = CustomMaxSpeedSlider.value;
            Time.timeScale = 1f;
            inGame.SetActive(false);
        }

        // Each toggle has a true check and a false check, so its item always matches the toggle
        // state.
        if (CustomHealthToggle.isOn == true)
        {
            healthItem.SetActive(true);
        }

        if (CustomHealthToggle.isOn == false)
        {
            healthItem.SetActive(false);
        }

        if (CustomPlusTenToggle.isOn == true)
        {
            plusTenItem.SetActive(true);
        }

        if (CustomPlusTenToggle.isOn == false)
        {
            plusTenItem.SetActive(false);
        }

        if (CustomSlowerToggle.isOn == true)
        {
            makeSlowerItem.SetActive(true);
        }

        if (CustomSlowerToggle.isOn == false)
        {
            makeSlowerItem.SetActive(false);
        }

    }

    /// <summary>
    /// Only raises the custom flag; the values themselves are already pushed by Update.
    /// </summary>
    public void StartGame()
    {
        custom = true;
    }
}
