/*
 * Checks that an elevated run reports each standard-output line through ProgressChanged and fails
 * on error output.
 */
using JALNEDOR.InGenious.Installer.UI.Combined;
using System.Collections.Generic;
using Xunit;

namespace JALNEDOR.InGenious.Installer.UI.Tests
{
    public class ProcessHelperTests
    {
        [Fact]
        public void ExecuteAsAdminReportsEachLineAndFailsOnErrorOutput()
        {
            var lines = new List<string>();
            var processHelper = new ProcessHelper();
            processHelper.ProgressChanged += msg =>
            {
                // The lock stops concurrent handler calls from corrupting the list.
                lock (lines)
                {
                    lines.Add(msg);
                }
            };

            Assert.True(processHelper.ExecuteAsAdmin("/bin/sh", "-c \"echo one; echo two\""));
            Assert.Equal(new[] { "one", "two" }, lines);

            lines.Clear();
            // The shell still exits with status 0, so this failure comes from the error output,
            // and that line is also reported.
            Assert.False(processHelper.ExecuteAsAdmin("/bin/sh", "-c \"echo one; echo failed >&2\""));
            Assert.Contains("failed", lines);
        }
    }
}
