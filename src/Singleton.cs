using UnityEngine;

/// <summary>
/// Scene-wide object: Instance is the live T in the scene, found again once the old one is
/// destroyed, or a new object carrying T where there is none.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<T>();
                if (instance == null)
                {
                    instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
            }
            return instance;
        }
    }
}
