using System.Collections.Generic;

/// <summary>
/// Runs the queued auto-test cases one after another from the Lua frame update: OnBegin, OnUpdate
/// each frame until the case finishes or its TestTimeout passes, then OnDispose.
/// </summary>
public class WELLANOAutoTestMgr
{
    Queue<WELLANOTestCaseBase> mCases = new Queue<WELLANOTestCaseBase>();
    WELLANOTestCaseBase mCurCase = null;

    public void AddTestCase(WELLANOTestCaseBase testCase)
    {
        mCases.Enqueue(testCase);
    }

    public void OnUpdate(float deltaTime)
    {
        if (mCurCase == null)
        {
            if (mCases.Count == 0)
            {
                return;
            }
            mCurCase = mCases.Dequeue();
            mCurCase.PassedTime = 0;
            WELLANOLog.LogImpt("AutoTest begin " + mCurCase.TestID + " " + mCurCase.TestDesc);
            mCurCase.OnBegin();
        }

        mCurCase.PassedTime += deltaTime;
        mCurCase.OnUpdate(deltaTime);
        if (!mCurCase.IsFinishOrError && mCurCase.PassedTime > mCurCase.TestTimeout)
        {
            mCurCase.HasError = true;
            mCurCase.IsFinishOrError = true;
        }

        if (mCurCase.IsFinishOrError)
        {
            mCurCase.OnDispose();
            WELLANOLog.LogImpt("AutoTest end " + mCurCase.TestID + (mCurCase.HasError ? " failed" : " passed") + " in " + mCurCase.PassedTime + "s");
            mCurCase = null;
        }
    }
}
