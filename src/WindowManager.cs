using System.Collections.Generic;
using UnityEngine;

public class WindowManager : Singleton<WindowManager>
{
    private Dictionary<WindowName, MonoBehaviour> m_Windows = new Dictionary<WindowName, MonoBehaviour>();

    /// <summary>
    /// Makes the window the first time, as a GameObject named after it, and shows it.
    /// </summary>
    public T OpenWindow<T>(WindowName name) where T : MonoBehaviour
    {
        T window = GetWindow<T>(name);
        if (window == null)
        {
            window = new GameObject(name.ToString()).AddComponent<T>();
            m_Windows.Add(name, window);
        }
        window.gameObject.SetActive(true);
        return window;
    }

    /// <summary>
    /// Null until the window is first opened.
    /// </summary>
    public T GetWindow<T>(WindowName name) where T : MonoBehaviour
    {
        MonoBehaviour window;
        m_Windows.TryGetValue(name, out window);
        return window as T;
    }
}
