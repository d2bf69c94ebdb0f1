using UnityEngine;

/// <summary>
/// Created on first access as a component on the GameManager object, as AdManager and
/// CoroutineManager are, so it shares that object's lifetime.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : Singleton<T>
{
    private static T m_Instance;

    public static T Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = GameManager.Instance.gameObject.AddComponent<T>();
            }
            return m_Instance;
        }
    }
}
