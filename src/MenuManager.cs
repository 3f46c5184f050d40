/*
 * Switches between the "Menu" and "MyDinoScene" scenes, and isClick picks the direction from the
 * active scene's name. The game scene loads asynchronously and stays inactive until OverAnimation
 * allows activation.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuManager : MonoBehaviour
{
    static AsyncOperation asyncOperation;

    public void isClick()
    {
        if (SceneManager.GetActiveScene().name == "MyDinoScene") GoToMenu();
        else if (SceneManager.GetActiveScene().name == "Menu") GoToGame();
    }

    private void GoToMenu()
    {
        SceneManager.LoadScene("Menu");
    }

    private void GoToGame()
    {
        asyncOperation = SceneManager.LoadSceneAsync("MyDinoScene");
        asyncOperation.allowSceneActivation = false;
    }

    /// <summary>
    /// GoToGame must run first, because asyncOperation is only assigned there.
    /// </summary>
    public void OverAnimation()
    {
        asyncOperation.allowSceneActivation = true;
    }

    private void Start()
    {

    }
}
