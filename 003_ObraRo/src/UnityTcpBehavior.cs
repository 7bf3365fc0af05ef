/*
 * Provides a lazily created, hidden MonoBehaviour singleton that survives scene loads and hosts
 * coroutines such as the session stall timer.
 */
using UnityEngine;

public class UnityTcpBehavior : MonoBehaviour
{
    //Singleton
    private static UnityTcpBehavior _instance = null;
    public static UnityTcpBehavior Instance
    {
        get
        {
            // HideAndDontSave keeps the created object out of the hierarchy and out of saved
            // scenes.
            if (_instance == null)
            {
                _instance = new GameObject("UnityTcpBehavior", typeof(UnityTcpBehavior)).GetComponent<UnityTcpBehavior>();
                _instance.hideFlags = HideFlags.HideAndDontSave;
            }
            return _instance;
        }
    }

    // Use this for initialization
    void Awake()
    {
        // Keeps the object alive when a new scene loads.
        DontDestroyOnLoad(this.transform.gameObject);
    }
}
