using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuUi : MonoBehaviour
{ 
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Each button loads its build index and saves it under "scene", which UiControl.ReStart reads
    /// to reload the same level.
    /// </summary>
    public void Scene1()
    {
        SceneManager.LoadScene(1);
        // LoadScene finishes on the next frame, so this line still runs after the call above.
        PlayerPrefs.SetInt("scene", 1);
    }

    public void Scene2()
    {
        SceneManager.LoadScene(2);
        PlayerPrefs.SetInt("scene", 2);
    }

    public void Scene3()
    {
        SceneManager.LoadScene(3);
        PlayerPrefs.SetInt("scene", 3);
    }
}
