/*
 * The bag window makes its bottom banner placeholder and a Text; RefreshTipCount writes
 * GameDataManager.TipCount into that Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Window_Bag : MonoBehaviour
{
    public AdPanel m_DownAd;
    public Text m_TipCount;

    void Awake()
    {
        m_DownAd = AdPanel.Create("DownAd");
        m_TipCount = gameObject.AddComponent<Text>();
    }

    public void RefreshTipCount()
    {
        m_TipCount.text = GameDataManager.TipCount.ToString();
    }
}
