using System.IO;
using AlveFen;
using Xunit;

namespace Tests
{
    public class AlveFenTests
    {
        [Fact]
        public void LoggerWritesSeverityLinesAndBackup()
        {
            string sLog = Path.Combine(TestSupport.NewFolder(), "test.log");
            string sOld = CLogger.GetFileName();
            CLogger.SetFileName(sLog);
            try
            {
                CLogger.LogMessage(CLogger.ELogSeverity.Info, "first");
                CLogger.LogMessage(CLogger.ELogSeverity.Error, "disk full");
                CLogger.LogMessage(CLogger.ELogSeverity.Error, "Error 5 seen");
                Assert.Equal(new[] { "Info: first", "Error: disk full", "Error 5 seen" }, File.ReadAllLines(sLog));

                CLogger.CreateBackupFile();
                Assert.False(File.Exists(sLog));
                Assert.Equal(3, File.ReadAllLines(sLog + "backup").Length);
            }
            finally
            {
                CLogger.SetFileName(sOld);
            }
        }
    }
}
