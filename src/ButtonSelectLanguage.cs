/*
 * Each call to IsClick flips the engRus object between shown and hidden. It starts hidden, and
 * onButtonEnable always matches its current visibility.
 */
using UnityEngine;

public class ButtonSelectLanguage : MonoBehaviour
{
    public GameObject engRus;

    private bool onButtonEnable;

    private void Start()
    {
        onButtonEnable = false;
        engRus.SetActive(false);

    }

    public void IsClick()
    {
        if (onButtonEnable == false)
        {
            engRus.SetActive(true);
            onButtonEnable = true;
        }
        else
        {
            engRus.SetActive(false);
            onButtonEnable = false;
        }
    }
}
