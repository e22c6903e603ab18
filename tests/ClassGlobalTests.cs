using Xunit;

public class ClassGlobalTests
{
    [Fact]
    public void Placeholder() { Assert.Equal("0", ClassGlobal.sFctFormatSingle(0)); }
}
