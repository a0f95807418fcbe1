using Xunit;

public class TestlibTests
{
    [Fact]
    public void DoSomeThingFlipsSignOnOddCounts()
    {
        int a = testlib.ILRunTimeTestPerf.DoSomeThing(0, 2);
        Assert.Equal(a, testlib.ILRunTimeTestPerf.DoSomeThing(0, 2));
        Assert.Equal(-a, testlib.ILRunTimeTestPerf.DoSomeThing(0, 1));
    }
}
