/*
 * Checks that EventLogger.AssemblyVersion equals the AssemblyFileVersion attribute on
 * EventLogger's own assembly, even while the current directory points somewhere else, so the
 * version it reports cannot depend on the working directory.
 */
using System;
using System.IO;
using System.Reflection;
using VirtualPerformer.Common;
using Xunit;

namespace VirtualPerformer.Tests
{
    /// <summary>
    /// The About window shows the program's version, read from the program's own file.
    /// </summary>
    public class AboutWindowTests
    {
        [Fact]
        public void ProgramVersionIsReadFromItsOwnFolderWhateverTheCurrentDirectory()
        {
            string strStartDirectory = Environment.CurrentDirectory;
            try
            {
                // Moving the working directory to the temp folder is the condition under test. The
                // finally block puts it back so later code in the same process sees the starting
                // directory.
                Environment.CurrentDirectory = Path.GetTempPath();

                string strFileVersion = typeof(EventLogger).Assembly.GetCustomAttribute<AssemblyFileVersionAttribute>().Version;
                Assert.Equal(strFileVersion, EventLogger.AssemblyVersion);
            }
            finally
            {
                Environment.CurrentDirectory = strStartDirectory;
            }
        }
    }
}
