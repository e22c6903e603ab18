/*
 * These tests check the ClassGlobal helpers and SimulateVal through fixed inputs and expected
 * outputs. Covered are number formatting by magnitude, snapping doubles near whole numbers,
 * sorting strings numerically or case-insensitively, first-occurrence replacement, path
 * shortening, and reading a leading number.
 */
using Xunit;

public class ClassGlobalTests
{
    /// <summary>
    /// Decimals shrink as the value grows: 3.14159265 keeps four, 1234.567 keeps two, and 123456.7
    /// keeps none. 0.00000001 prints as 0.
    /// </summary>
    [Theory]
    [InlineData(0, "0")]
    [InlineData(0.00000001, "0")]
    [InlineData(0.5, "0.5")]
    [InlineData(-0.25, "-0.25")]
    [InlineData(3.14159265, "3.1416")]
    [InlineData(1234.567, "1234.57")]
    [InlineData(123456.7, "123457")]
    public void FormatSingleKeepsDecimalsByMagnitude(double dValue, string sExpected)
    {
        Assert.Equal(sExpected, ClassGlobal.sFctFormatSingle(dValue));
    }

    [Theory]
    [InlineData(2.99999, 3)]
    [InlineData(4.00001, 4)]
    [InlineData(4.5, 4.5)]
    [InlineData(0.99999, 1)]
    [InlineData(0.9, 0.9)]
    public void CorrectDoubleSnapsOnlyNearWholeNumbers(double dValue, double dExpected)
    {
        Assert.Equal(dExpected, ClassGlobal.dFctCorrectDouble(dValue));
    }

    [Fact]
    public void SortOrdersNumbersByValueAndTextIgnoringCase()
    {
        // A plain string sort would put "10" before "2.5"; the numeric flag orders by value
        // instead.
        string[] sNumbers = { "10", "9", "2.5", "100" };
        ClassGlobal.gSubSortStringList(ref sNumbers, 4, true);
        Assert.Equal(new[] { "2.5", "9", "10", "100" }, sNumbers);

        string[] sTexts = { "steel", "Aluminum", "brass" };
        ClassGlobal.gSubSortStringList(ref sTexts, 3, false);
        Assert.Equal(new[] { "Aluminum", "brass", "steel" }, sTexts);

        // an item count of 0 sorts the whole array
        string[] sAll = { "3", "1", "2" };
        ClassGlobal.gSubSortStringList(ref sAll, 0, true);
        Assert.Equal(new[] { "1", "2", "3" }, sAll);
    }

    [Fact]
    public void ReplaceStringChangesOnlyTheFirstOccurrence()
    {
        // Only the first "__X__" is replaced; text without the pattern stays unchanged.
        string s = "a__X__b__X__c";
        ClassGlobal.SubReplaceStringWithinString(ref s, "1", "__X__");
        Assert.Equal("a1b__X__c", s);

        string sAbsent = "abc";
        ClassGlobal.SubReplaceStringWithinString(ref sAbsent, "1", "__X__");
        Assert.Equal("abc", sAbsent);
    }

    [Fact]
    public void ShortPathKeepsBothEnds()
    {
        // The long path keeps its start and its file name joined by "...", while a path within the
        // limit of 20 is returned as it is.
        Assert.Equal("/home/us...file.mdd", ClassGlobal.sFctGetShortPath("/home/user/documents/axes/file.mdd", 20));
        Assert.Equal("/a/b.mdd", ClassGlobal.sFctGetShortPath("/a/b.mdd", 20));
    }

    [Fact]
    public void ValReadsTheLeadingNumber()
    {
        // Text without a leading number reads as 0, and "True" passed as an object reads as -1.
        Assert.Equal(12.5, SimulateVal.Val("12.5mm"));
        Assert.Equal(0, SimulateVal.Val("mm"));
        Assert.Equal(-1, SimulateVal.Val((object)"True"));
        Assert.Equal(7, SimulateVal.Val('7'));
        Assert.Equal(0, SimulateVal.Val('-'));
    }
}
