/*
 * Singleton component on GameManager's object that runs coroutines for code that isn't a
 * MonoBehaviour: named coroutines that replace one another, and one-shot actions run on the next
 * frame or after a delay.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CoroutineManager : MonoBehaviour {

    #region Instance
    private static CoroutineManager m_Instance;
    private Dictionary<string, Coroutine> m_Coroutines = new Dictionary<string, Coroutine>();

    public static CoroutineManager Instance
    {
        get
        {
            //创建Instance实例
            if (m_Instance == null)
            {
                m_Instance = GameManager.Instance.gameObject.AddComponent<CoroutineManager>();
            }
            return m_Instance;
        }
    }
    #endregion

    #region 协程逻辑

    /// <summary>
    /// Stops any coroutine with the same name first, so Add never meets a duplicate key. An entry
    /// stays until it is removed or replaced, even after its coroutine ends.
    /// </summary>
    public void AddCoroutine(string name, IEnumerator action)
    {
        RemoveCoroutine(name);
        Coroutine coroutine = StartCoroutine(action);
        m_Coroutines.Add(name, coroutine);
    }

    public void RemoveCoroutine(string name)
    {
        Coroutine c;
        if(m_Coroutines.TryGetValue(name,out c))
        {
            StopCoroutine(c);
            m_Coroutines.Remove(name);
        }
    }

    public void DelayStart(Action action)
    {
        StartCoroutine(Delay(action));
    }

    public void DelayStart(float seconds,Action action)
    {
        StartCoroutine(Delay(seconds,action));
    }

    private IEnumerator Delay(Action action)
    {
        // Yielding a plain value such as 1 resumes on the next frame.
        yield return 1;
        action();
    }

    private IEnumerator Delay(float seconds, Action action)
    {
        // WaitForSeconds counts scaled time, so the wait stretches with Time.timeScale and doesn't
        // advance while it is 0.
        yield return new WaitForSeconds(seconds);
        action();
    }
    #endregion
}
