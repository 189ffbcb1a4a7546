// Example caller of AlveFen: writes and reads back an INI-style file, runs a program and uses the
// library's small helpers. Usage: AlveFenExample.exe <work folder> [program.exe [arguments]]
using System;
using System.IO;
using System.Text;
using AlveFen;

namespace AlveFenExample
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With no argument, the file goes into the temp folder.
            string sFolder = args.Length > 0 ? args[0] : Path.GetTempPath();
            string sFile = Path.Combine(sFolder, "example.ini");

            CTextFileWriter writer = new CTextFileWriter(sFile);
            writer.Open();
            writer.WriteHeader();
            writer.WriteSection("Device");
            writer.WriteLine("Name", "Device-A");
            writer.WriteLine("Systems", "=W10;<=W7.64");
            // The writer is closed before the reader below opens the same file.
            writer.Close();

            CTextFileReader reader = new CTextFileReader(sFile);
            CStringTokenizer tokenizer = new CStringTokenizer();
            COperatingSystems systems = new COperatingSystems();
            reader.Open();
            // sKey and sValue are passed by ref and live outside the loop, so the Systems check
            // below sees whatever they last held, even on a section line.
            string sLine, sKey = null, sValue = null;
            while (reader.ReadNextLine(out sLine))
            {
                if (CStringTokenizer.IsSection(sLine))
                    Console.WriteLine("section " + CStringTokenizer.GetSectionName(sLine));
                else if (tokenizer.GetValueDataPair(sLine, ref sKey, ref sValue))
                    Console.WriteLine("  " + sKey + " = " + sValue);
                System.Collections.Generic.List<string> listSystems;
                // The value written above holds two entries separated by ';'. Each entry is shown
                // with the name the library gives it.
                if (sKey == "Systems" && tokenizer.GetListData(sValue, ';', out listSystems))
                    listSystems.ForEach(s => Console.WriteLine("    " + s + " -> " + systems.GetOperatingSystem(s)));
            }
            reader.Close();

            byte[] data = File.ReadAllBytes(sFile);
            // Searches the raw file bytes for the ASCII bytes of the name, so the result is a byte
            // offset into the file, not a line number.
            Console.WriteLine("'Device-A' at byte " + new CKMPMatch().indexOf(data, Encoding.ASCII.GetBytes("Device-A")));
            Console.WriteLine("'ja' is " + CBoolDictionary.ConvertStateStringToBoolString("ja"));

            CFileAndFolderUtility utility = new CFileAndFolderUtility();
            string sRenamed;
            // sRenamed receives the name the file has after the rename.
            utility.RenameFile(sFolder, "example", "renamed", ".ini", out sRenamed);
            string sHome = "%HOME%/" + sRenamed;
            // Passed by ref, so the call can replace the placeholder in the string itself.
            utility.HandleEnvironmentVariable(ref sHome);
            Console.WriteLine("renamed to " + sRenamed + ", in the home folder it would be " + sHome);
            // This also removes the renamed file, because it keeps the .ini extension.
            utility.DeleteAllFilesWithFileExtension(".ini", sFolder);

            if (args.Length > 1)
            {
                CProgramExecutor executor = new CProgramExecutor();
                executor.SetApplicationPath(args[1]);
                // The program's own arguments start at index 2. With exactly two arguments the
                // count is 0 and the join gives an empty string.
                executor.SetArguments(string.Join(" ", args, 2, args.Length - 2));
                // Filled by ref when the start fails.
                string sError = string.Empty;
                if (!executor.StartApplicationSynchronously(false, ref sError, sFolder))
                    Console.WriteLine("could not run " + args[1] + ": " + sError);
                else
                    Console.WriteLine(Path.GetFileName(args[1]) + " exited with " + executor.GetExitCode());
            }
            // Returns 0 even when the program could not be run.
            return 0;
        }
    }
}
