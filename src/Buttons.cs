using UnityEngine;
using UnityEngine.SceneManagement;

public class Buttons : MonoBehaviour
{

    /// <summary>
    /// Loads the scene by name, so the scene must be in the build settings under exactly this name.
    /// </summary>
    public void Restart() 
    {
        //this restarts the game, on the main scene -> "Mirautaki"
        SceneManager.LoadScene("Mirautaki");
    }

    public void OnApplicationQuit()
    {
        //this quits the application/game
        Application.Quit();
    }
}
