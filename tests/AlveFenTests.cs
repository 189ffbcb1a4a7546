/*
 * xUnit checks of the AlveFen library's logger, text-file reading and writing, byte search,
 * conversions, file utilities, program runner and data items. CLogger is static, so its tests
 * point it at a fresh log file and restore the old name in finally. The program-runner test starts
 * the DeviceService assembly and shell scripts that it writes and marks executable with chmod.
 * That test therefore needs a Unix shell with head, tr and sleep.
 */
using System.Linq;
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
                // The first two lines get a severity prefix, while the third is expected exactly
                // as passed, with no prefix added.
                Assert.Equal(new[] { "Info: first", "Error: disk full", "Error 5 seen" }, File.ReadAllLines(sLog));

                // The backup moves the whole log to its name with "backup" appended, with no dot
                // between, and leaves no file under the old name.
                CLogger.CreateBackupFile();
                Assert.False(File.Exists(sLog));
                Assert.Equal(3, File.ReadAllLines(sLog + "backup").Length);
            }
            finally
            {
                CLogger.SetFileName(sOld);
            }
        }

        /// <summary>
        /// The first thread logs once and ends before the second starts; 11 lines within 900 ms
        /// show that the second thread's ten writes did not stall on a mutex left by the ended
        /// thread.
        /// </summary>
        [Fact]
        public void LoggerDoesNotKeepTheMutexAfterTheFirstMessageOfAnotherThread()
        {
            string sLog = Path.Combine(TestSupport.NewFolder(), "threads.log");
            string sOld = CLogger.GetFileName();
            CLogger.SetFileName(sLog);
            try
            {
                System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
                System.Threading.Thread first = new System.Threading.Thread(() => CLogger.LogMessage(CLogger.ELogSeverity.Info, "first"));
                first.Start();
                first.Join();
                System.Threading.Thread second = new System.Threading.Thread(() =>
                {
                    for (int i = 0; i < 10; i++)
                        CLogger.LogMessage(CLogger.ELogSeverity.Info, "next " + i);
                });
                second.Start();
                second.Join();
                Assert.Equal(11, File.ReadAllLines(sLog).Length);
                Assert.True(watch.ElapsedMilliseconds < 900, "writers waited for a held mutex: " + watch.ElapsedMilliseconds + " ms");
            }
            finally
            {
                CLogger.SetFileName(sOld);
            }
        }
    }
}

namespace Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using AlveFen;
    using Xunit;

    public class AlveFenLibraryTests
    {
        [Fact]
        public void IniFileRoundTripSkipsCommentsAndReadsSectionsAndValues()
        {
            string sFile = Path.Combine(TestSupport.NewFolder(), "settings.ini");
            CTextFileWriter writer = new CTextFileWriter(sFile);
            Assert.True(writer.Open());
            writer.WriteHeader();
            writer.WriteSection("Main");
            Assert.True(writer.WriteLine("Name", "Device A = first"));
            // A blank name is refused and writes nothing, which is why the reader reaches the end
            // after three lines.
            Assert.False(writer.WriteLine(" ", ""));
            writer.WriteLine("Targets", "a;;b");
            writer.Close();

            CTextFileReader reader = new CTextFileReader(sFile);
            CStringTokenizer tokenizer = new CStringTokenizer();
            Assert.True(reader.Open());
            string sLine, sValue = null, sData = null;
            // The first line read is the section, so whatever WriteHeader wrote is not returned.
            Assert.True(reader.ReadNextLine(out sLine));
            Assert.True(CStringTokenizer.IsSection(sLine));
            Assert.Equal("Main", CStringTokenizer.GetSectionName(sLine));
            Assert.True(reader.ReadNextLine(out sLine));
            Assert.True(tokenizer.GetValueDataPair(sLine, ref sValue, ref sData));
            // The data keeps its own " = ", so only the first equals sign separates the name from
            // the data.
            Assert.Equal(new[] { "Name", "Device A = first" }, new[] { sValue, sData });
            Assert.True(reader.ReadNextLine(out sLine));
            tokenizer.GetValueDataPair(sLine, ref sValue, ref sData);
            List<string> listTargets;
            Assert.True(tokenizer.GetListData(sData, ';', out listTargets));
            // The empty item between the two semicolons is dropped, so a;;b gives two entries.
            Assert.Equal(new[] { "a", "b" }, listTargets);
            Assert.False(reader.ReadNextLine(out sLine));
            Assert.True(reader.IsEndOfFile());
            reader.Close();

            // getNextLine returns raw lines: CRLF ends the first, and the last line counts even
            // without a line end.
            File.WriteAllText(sFile, "ab\r\ncd");
            CTextFileReader raw = new CTextFileReader(sFile);
            Assert.True(raw.Open());
            Assert.True(raw.getNextLine(ref sLine));
            Assert.Equal("ab", sLine);
            Assert.True(raw.getNextLine(ref sLine));
            Assert.Equal("cd", sLine);
            Assert.False(raw.getNextLine(ref sLine));
            Assert.True(raw.IsEndOfFile());
            raw.Close();
        }

        [Fact]
        public void KmpFindsFirstOccurrenceOrMinusOne()
        {
            CKMPMatch match = new CKMPMatch();
            byte[] data = { 1, 2, 1, 2, 1, 3, 1, 2, 1, 3 };
            // In 1,2,1,2,1,3,… the match tried at 0 fails on its fourth byte (2 is not 3); the
            // first full match is at index 2, and the later one at 6 is not reported.
            Assert.Equal(2, match.indexOf(data, new byte[] { 1, 2, 1, 3 }));
            // A pattern absent from the data gives -1, and so does empty data.
            Assert.Equal(-1, match.indexOf(data, new byte[] { 2, 2 }));
            Assert.Equal(-1, match.indexOf(new byte[0], new byte[] { 1 }));
        }

        [Fact]
        public void BoolWordsConvert()
        {
            // YES counts as true regardless of case, but ja is not a true word here. Ja does
            // become "true" in ConvertStateStringToBoolString, unknown words such as Maybe pass
            // through unchanged, and 2 is not true.
            Assert.True(CBoolDictionary.ConvertStringToBoolean("YES"));
            Assert.False(CBoolDictionary.ConvertStringToBoolean("ja"));
            Assert.False(CBoolDictionary.ConvertIntegerToBoolean(2));
            Assert.Equal("true", CBoolDictionary.ConvertStateStringToBoolString("Ja"));
            Assert.Equal("false", CBoolDictionary.ConvertStateStringToBoolString("None"));
            Assert.Equal("Maybe", CBoolDictionary.ConvertStateStringToBoolString("Maybe"));
        }

        [Fact]
        public void OperatingSystemKeysMapBothWays()
        {
            COperatingSystems systems = new COperatingSystems();
            Assert.DoesNotContain("Unknown", systems.GetListOperatingSystems());
            // Keys map to enum values: <=W7.64 gives Windows7x64AndOlder, and =W11 gives
            // WindowsAll.
            Assert.Equal(EOperatingSystems.Windows7x64AndOlder, systems.GetOperatingSystem("<=W7.64"));
            Assert.Equal(EOperatingSystems.WindowsAll, systems.GetOperatingSystem("=W11"));
            string sKey;
            // The overload with an out key maps a list name back to its key.
            systems.GetOperatingSystem("Windows10", out sKey);
            Assert.Equal("=W10", sKey);
            int iIndex = systems.GetOpSelectedIndex("Windows8x32");
            Assert.Equal("Windows8x32", systems.GetValueAtSelectedIndex(iIndex));
            // An unknown name selects index 0, and index -1 yields an empty string.
            Assert.Equal(0, systems.GetOpSelectedIndex("Amiga"));
            Assert.Equal(string.Empty, systems.GetValueAtSelectedIndex(-1));
        }

        [Fact]
        public void FileUtilityDeletesRenamesAndExpandsVariables()
        {
            string sFolder = TestSupport.NewFolder();
            foreach (string sName in new[] { "a.log", "b.log", "keep.txt", "old_1.txt", "old_2.txt" })
                File.WriteAllText(Path.Combine(sFolder, sName), sName);
            CFileAndFolderUtility utility = new CFileAndFolderUtility();

            utility.DeleteAllFilesWithFileExtension(".log", sFolder);
            // DeleteFileStartsWith takes the full path prefix plus the folder, so both old_ files
            // go and keep.txt stays.
            utility.DeleteFileStartsWith(Path.Combine(sFolder, "old_"), sFolder);
            Assert.Equal(new[] { "keep.txt" }, Directory.GetFiles(sFolder).Select(Path.GetFileName));

            string sRenamed;
            // Both names have their extension replaced by .txt: keep.dat stands for keep.txt,
            // which becomes new.txt. A missing source returns false and leaves the folder
            // unchanged.
            Assert.True(utility.RenameFile(sFolder, "keep.dat", "new.dat", ".txt", out sRenamed));
            Assert.Equal("new.txt", sRenamed);
            Assert.False(utility.RenameFile(sFolder, "missing", "other", ".txt", out sRenamed));
            Assert.Equal(new[] { "new.txt" }, Directory.GetFiles(sFolder).Select(Path.GetFileName));

            Environment.SetEnvironmentVariable("EVMEFEN_TEST_ROOT", "/srv/images");
            string sPath = "%EVMEFEN_TEST_ROOT%/a.wim";
            Assert.True(utility.HandleEnvironmentVariable(ref sPath));
            Assert.Equal("/srv/images/a.wim", sPath);
            // The variable's value ends in a backslash and the path has one after it, yet the
            // result has a single separator.
            Environment.SetEnvironmentVariable("EVMEFEN_TEST_SHARE", "images\\");
            string sShare = "\\\\server\\%EVMEFEN_TEST_SHARE%\\a.wim";
            Assert.True(utility.HandleEnvironmentVariable(ref sShare));
            Assert.Equal("\\\\server\\images\\a.wim", sShare);
            string sPlain = "/srv/b.wim";
            Assert.False(utility.HandleEnvironmentVariable(ref sPlain));
        }

        [Fact]
        public void ProgramExecutorReturnsTheExitCode()
        {
            CProgramExecutor executor = new CProgramExecutor();
            executor.SetApplicationPath(typeof(DeviceService.Program).Assembly.Location);
            executor.SetArguments(new[] { "--no-such-option", "x" });
            string sError = string.Empty;
            // The DeviceService Main sees --no-such-option in its first pair and returns 2 from
            // its default case.
            Assert.True(executor.StartApplicationSynchronously(false, ref sError, TestSupport.NewFolder(), 30000));
            Assert.True(executor.HasFinished());
            Assert.Equal(2, executor.GetExitCode());

            // A hidden program that prints more than a pipe holds still finishes.
            string sFolder = TestSupport.NewFolder();
            // The script sends 300000 x characters to standard output and 300000 zero bytes to
            // standard error, so both pipes must be read for it to end with 3.
            executor.SetApplicationPath(Script(sFolder, "print.exe", "head -c 300000 /dev/zero | tr '\\0' x; head -c 300000 /dev/zero >&2; exit 3"));
            Assert.True(executor.StartApplicationSynchronously(false, ref sError, sFolder, 20000));
            Assert.Equal(3, executor.GetExitCode());

            // A program still running at the timeout is no success, and this run has not finished.
            executor.SetApplicationPath(Script(sFolder, "wait.exe", "sleep 3"));
            sError = string.Empty;
            // The 300 ms timeout is well under the script's 3-second sleep.
            Assert.False(executor.StartApplicationSynchronously(false, ref sError, sFolder, 300));
            Assert.False(executor.HasFinished());
            Assert.Equal("The application did not finish within the timeout!", sError);

            // A later run on the same instance is not taken as finished before it ends.
            executor.SetApplicationPath(Script(sFolder, "quick.exe", "exit 4"));
            Assert.True(executor.StartApplicationSynchronously(false, ref sError, sFolder));
            Assert.True(executor.HasFinished());
            // This reuses wait.exe from above; right after the asynchronous start, HasFinished
            // must report the new run, not the finished quick.exe run.
            executor.SetApplicationPath(Path.Combine(sFolder, "wait.exe"));
            Assert.True(executor.StartApplicationAsynchronously(ref sError, sFolder));
            Assert.False(executor.HasFinished());
            Assert.True(TestSupport.PumpUntil(executor.HasFinished, 20));

            CProgramExecutor missing = new CProgramExecutor();
            missing.SetApplicationPath("/no/such/tool.exe");
            // A path that does not exist fails the run with this message, even with a null working
            // folder.
            Assert.False(missing.StartApplicationSynchronously(false, ref sError, null));
            Assert.Equal("The path to the application is incorrect!", sError);
        }

        /// <summary>
        /// Writes a sh script under an .exe name and waits for chmod to mark it executable, so the
        /// runner can start it like a program.
        /// </summary>
        static string Script(string sFolder, string sName, string sBody)
        {
            string sPath = Path.Combine(sFolder, sName);
            File.WriteAllText(sPath, "#!/bin/sh\n" + sBody + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + sPath).WaitForExit();
            return sPath;
        }

        [Fact]
        public void DataItemCopyIsIndependentAndLanguagesHaveIds()
        {
            CDataItem item = new CDataItem("Key", "1.0", "Version", true, false, EItemTypes.VersionNumber);
            // Assigning ItemValue on the copy leaves the original at 1.0, and the copy keeps
            // ItemType.
            CDataItem copy = item.ShallowCopy();
            copy.ItemValue = "2.0";
            Assert.Equal("1.0", item.ItemValue);
            Assert.Equal(EItemTypes.VersionNumber, copy.ItemType);
            // DE gives 1, and an unknown code such as fr gives 0.
            Assert.Equal(1, CConstants.GetLanguageID("DE"));
            Assert.Equal(0, CConstants.GetLanguageID("fr"));
        }
    }
}
