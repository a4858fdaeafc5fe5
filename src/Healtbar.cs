/*
 * Thin wrapper over a UI slider. SetMaxHealth also fills the slider, so the bar starts full.
 */
using UnityEngine;
using UnityEngine.UI;

public class Healtbar : MonoBehaviour
{
    public Slider slider;
    public void SetHealt(int health)
    {
        slider.value=health;
    }
    public void SetMaxHealth(int health)
    {
        slider.maxValue=health;
        slider.value= health;
    }
}
