/*
 * Checks that Arguments reads the -name value, /name:value and --name=value switch forms from one
 * command line.
 */
using CommandLine.Utility;
using Xunit;

namespace ContactListMaker.Tests
{
    public class ArgumentsTests
    {
        [Fact]
        public void ReadsEverySwitchForm()
        {
            Arguments args = new Arguments(new[] { "-file", "\"C:\\a b=c.txt\"", "/sqlite:out.cdb", "--del=Y", "-file", "other.txt", "-sync" });

            // Once the quotes are stripped, the value keeps its space and '='. The later "-file
            // other.txt" does not replace it, so the first occurrence wins.
            Assert.Equal(@"C:\a b=c.txt", args["file"]);
            Assert.Equal("out.cdb", args["sqlite"]);
            Assert.Equal("Y", args["del"]);
            // A switch with no value reads as "true", and an absent one as null.
            Assert.Equal("true", args["sync"]);
            Assert.Null(args["setting"]);
        }
    }
}
