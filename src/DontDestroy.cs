/*
 * Keeps the attached game object alive when later scenes load.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour
{
    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }
}
