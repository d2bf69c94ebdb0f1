/*
 * Adds a Canvas on Awake, which puts it on the GameManager object where Singleton adds UIRoot.
 */
using UnityEngine;

public class UIRoot : Singleton<UIRoot>
{
    public Canvas m_Canvas;

    void Awake()
    {
        m_Canvas = gameObject.AddComponent<Canvas>();
    }
}
