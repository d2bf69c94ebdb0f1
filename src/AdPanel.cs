using UnityEngine;

/// <summary>
/// The in-game placeholder that a window shows where a banner is missing.
/// </summary>
public class AdPanel : MonoBehaviour
{
    public static AdPanel Create(string name)
    {
        return new GameObject(name).AddComponent<AdPanel>();
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
