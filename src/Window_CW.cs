using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The notice window: each call puts its message in the window's text.
/// </summary>
public class Window_CW : MonoBehaviour
{
    public Text m_Text;

    void Awake()
    {
        m_Text = gameObject.AddComponent<Text>();
    }

    public void ShowADMaxConfirm()
    {
        m_Text.text = "You have watched all the ads there are for now.";
    }

    public void ShowAdNotReady()
    {
        m_Text.text = "No ad is ready yet, please try again later.";
    }

    public void GoShop()
    {
        m_Text.text = "Not enough tips. Get more in the shop?";
    }

    public void ShowReward(int value)
    {
        m_Text.text = "You got " + value + " tips!";
    }
}
