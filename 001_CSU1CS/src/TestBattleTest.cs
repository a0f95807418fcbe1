/*
 * Runs UI test 1 (with 5000 passed) as a test case, finishing once UITest reports it is done, with
 * a one-hour timeout.
 */
using UnityEngine;

class TestBattleTest : WELLANOTestCaseBase
{
    public override void OnBegin()
    {
        UITest.startTest(1, 5000);
        TestTimeout = 3600.0f;
    }

    public override void OnUpdate(float deltaTime)
    {
        UITest.onUpdate(deltaTime);
        if (UITest.isFinished())
        {
            this.IsFinishOrError = true;
        }
    }

    public override void OnDispose()
    {
        UITest.endTest();
    }
}
