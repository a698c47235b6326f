/*
 * Loads the scene named by the string that a UI event passes in.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadExamples : MonoBehaviour
{
    public void LoadExample(string level)
    {
        SceneManager.LoadScene(level);
    }
}
