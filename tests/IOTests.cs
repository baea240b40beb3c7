/*
 * Checks that MyIO.GetAppPath is the test assembly's folder. It checks that IsFileInUse turns true
 * only while another handle holds the file open. It also checks that ExplorerFile accepts both a
 * missing file and an existing folder without throwing.
 */
using System;
using System.IO;
using Xunit;

namespace Stone.Common.Tests
{
    public class IOTests
    {
        [Fact]
        public void AppPathAndFileInUse()
        {
            Assert.Equal(Path.GetDirectoryName(typeof(MyIO).Assembly.Location), MyIO.GetAppPath());
            string file = Path.GetTempFileName();
            // The temp file exists but no handle is open yet, so it must read as free.
            Assert.False(MyIO.IsFileInUse(file));
            using (FileStream fs = File.OpenWrite(file))
            {
                Assert.True(MyIO.IsFileInUse(file));
            }
            File.Delete(file);
        }

        [Fact]
        public void ExplorerFileOpensFolders()
        {
            string path = Environment.GetEnvironmentVariable("PATH");
            // Four levels up from the build output folder is taken as the repository root; its
            // stubs folder goes first on PATH while ExplorerFile runs, and the finally restores
            // the old PATH for the other tests.
            string stubs = Path.GetFullPath(Path.Combine(MyIO.GetAppPath(), "../../../../stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + path);
            try
            {
                MyIO.ExplorerFile(Path.Combine(Path.GetTempPath(), "没有这个文件"));
                MyIO.ExplorerFile(Path.GetTempPath());
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
