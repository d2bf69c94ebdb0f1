using UnityEngine;

/// <summary>
/// The start: the component that the game's first scene holds. The other managers are added to its
/// object on first access.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager Instance { get; private set; }

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        AdManager.Instance.Init();
    }

    /// <summary>
    /// 0 pauses the game while an ad plays, 1 resumes it.
    /// </summary>
    public void GameTimeScale(float scale)
    {
        Time.timeScale = scale;
    }
}
