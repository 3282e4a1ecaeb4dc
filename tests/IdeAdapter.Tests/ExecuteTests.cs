/*
 * Checks how IdeConfiguration.Execute launches its executable. host.MakeTool gives a tool that
 * records its launch in the output path, and TestHost.WaitForLaunch reads that record back. The
 * first entry of the record is matched against the folder passed to Execute, and the rest against
 * the arguments.
 */
using torneTec.SystemDesk.Components.IdeAdapter.Internal;
using Xunit;

namespace IdeAdapter.Tests
{
    public class ExecuteTests
    {
        [Fact]
        public void MatlabGetsTheArgumentsAsTheyAre()
        {
            using (TestHost host = new TestHost())
            {
                string output;
                IdeConfiguration configuration = new IdeConfiguration("Lab", string.Empty, "MATLAB", host.MakeTool(out output), "-r");
                configuration.Execute(host.Folder, "run.m");
                // For the MATLAB category, the command is followed by the file name exactly as
                // given, not joined to the folder.
                Assert.Equal(new[] { host.Folder, "-r", "run.m" }, TestHost.WaitForLaunch(output));
            }
        }

        [Fact]
        public void OtherCategoriesGetTheArgumentsQuotedUnderTheWorkingDirectory()
        {
            using (TestHost host = new TestHost())
            {
                string output;
                IdeConfiguration configuration = new IdeConfiguration("Ed", string.Empty, "Others", host.MakeTool(out output), "-n");
                configuration.Execute(host.Folder, "a b.c");
                // For other categories, the file is joined to the folder with a backslash. It
                // arrives as one argument even though it contains a space.
                Assert.Equal(new[] { host.Folder, "-n", host.Folder + "\\a b.c" }, TestHost.WaitForLaunch(output));
            }
        }

        [Fact]
        public void MissingExecutableIsReported()
        {
            using (TestHost host = new TestHost())
            {
                // The executable is missing, and null is passed for both folder and file. Execute
                // returns without throwing, and the host records exactly one message, with code
                // 1000.
                new IdeConfiguration("Ed", string.Empty, "Others", host.Folder + "/missing", string.Empty).Execute(null, null);
                Assert.Equal(new[] { 1000 }, host.MessageCodes);
            }
        }
    }
}
