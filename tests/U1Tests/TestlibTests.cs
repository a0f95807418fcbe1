using Xunit;

public class TestlibTests
{
    [Fact]
    public void DoSomeThingFlipsSignOnOddCounts()
    {
        int a = testlib.ILRunTimeTestPerf.DoSomeThing(0, 2);
        Assert.Equal(1, System.Math.Abs(a));
        // the type is not used; the value carries over between calls
        Assert.Equal(a, testlib.ILRunTimeTestPerf.DoSomeThing(5, 4));
        Assert.Equal(-a, testlib.ILRunTimeTestPerf.DoSomeThing(0, 1));
        Assert.Equal(a, testlib.ILRunTimeTestPerf.DoSomeThing(0, 3));
    }
}
