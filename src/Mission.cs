public enum MissionName
{
    Mission1 = 1,
    Mission2,
    Mission3
}

public class Mission
{
    public MissionName m_MissionName;
    public int m_StepMax;
    // Indexed by step, 1 to m_StepMax; index 0 is unused.
    public bool[] m_StepComplete;

    public Mission(MissionName missionName, int stepMax)
    {
        m_MissionName = missionName;
        m_StepMax = stepMax;
        m_StepComplete = new bool[stepMax + 1];
    }
}
