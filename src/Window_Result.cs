/*
 * The result window makes its own centre banner placeholder when Awake runs.
 */
using UnityEngine;

public class Window_Result : MonoBehaviour
{
    public AdPanel m_MedAd;

    void Awake()
    {
        m_MedAd = AdPanel.Create("MedAd");
    }
}
