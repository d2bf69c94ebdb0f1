public class MissionManager : Singleton<MissionManager>
{
    // The mission being played, set by whoever starts it.
    public Mission m_MissionNow;
}
