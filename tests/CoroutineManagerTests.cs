/*
 * Checks named coroutines (replacing and removing one by name) and deferred actions, by frame or
 * by game time. The shared m_Ticks counter records each resume of a Tick body.
 */
using System.Collections;
using Xunit;

public class CoroutineManagerTests : GameTest
{
    private int m_Ticks;

    private IEnumerator Tick(int step)
    {
        while (true)
        {
            // Runs until removed by name, adding step on each resume, so the total shows which
            // coroutines advanced.
            m_Ticks += step;
            yield return null;
        }
    }

    [Fact]
    public void AddCoroutine_UnderARunningName_StopsTheOldOneFirst()
    {
        CoroutineManager.Instance.AddCoroutine("tick", Tick(1));
        CoroutineManager.Instance.AddCoroutine("tick", Tick(100));
        Frames(1);
        // Each add runs its body to the first yield at once, giving 1 and then 100, and one frame
        // adds 100 more to reach 201; a surviving old coroutine would make it 202.
        Assert.Equal(201, m_Ticks);
        CoroutineManager.Instance.RemoveCoroutine("tick");
    }

    [Fact]
    public void RemoveCoroutine_StopsIt()
    {
        CoroutineManager.Instance.AddCoroutine("tick", Tick(1));
        CoroutineManager.Instance.RemoveCoroutine("tick");
        Frames(1);
        Assert.Equal(1, m_Ticks);
    }

    [Fact]
    public void DelayStart_RunsTheActionOnTheNextFrame()
    {
        bool ran = false;
        CoroutineManager.Instance.DelayStart(() => ran = true);
        Assert.False(ran);
        Frames(1);
        Assert.True(ran);
    }

    [Fact]
    public void DelayStart_WithSeconds_RunsOnceThatMuchGameTimeHasRun()
    {
        bool ran = false;
        CoroutineManager.Instance.DelayStart(2f, () => ran = true);
        // Three half-second frames give 1.5 seconds, short of the 2-second delay; the fourth
        // reaches 2.
        Frames(3, 0.5f);
        Assert.False(ran);
        Frames(1, 0.5f);
        Assert.True(ran);
    }
}
