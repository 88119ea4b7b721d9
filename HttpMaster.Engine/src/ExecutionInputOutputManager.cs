/*
 * Saves and restores a whole execution run. WritePrimaryExecutionFile and ReadPrimaryExecutionFile
 * keep a summary of each executed item in a .hmprimary file inside ExecutionFolder. SaveExecution
 * and OpenExecution pack that folder into the HmexFile archive or unpack it again.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using HttpMaster.Data;
using HttpMaster.Global;

#endregion

namespace HttpMaster.Engine
{
    public class ExecutionInputOutputManager
    {
        #region Public Properties

        public string ExecutionFolder { get; set; }
        public string HmexFile { get; set; }
        public List<ExecutingItem> ExecutedItems { get; set; }

        #endregion

        #region Public Methods

        public void WritePrimaryExecutionFile()
        {
            // The file is named after the last path segment of ExecutionFolder: a folder ending in
            // hmex_ plus a GUID gives that same name with .hmprimary.
            var exFolder = ExecutionFolder.Split(Path.DirectorySeparatorChar).Last();
            var filename = Path.Combine(ExecutionFolder, exFolder + ".hmprimary");

            using (var writer = new OutputFileWriter())
            {
                writer.Create(filename);
                // Marker byte at the start of the file; the reader skips it before the records.
                writer.Write((byte)'G');

                // Each item takes seven values, with the status stored as an int; the reader's
                // initializer must keep the same order.
                foreach (var item in ExecutedItems)
                {
                    writer.Write(item.Id);
                    writer.Write(item.Name);
                    writer.Write((int)item.ExecutionStatus);
                    writer.Write(item.ExecutionCount);
                    writer.Write(item.CurrentExecutionCount);
                    writer.Write(item.FailedCount);
                    writer.Write(item.MostRecentError);
                }
            }

        }

        public void ReadPrimaryExecutionFile()
        {
            // Takes the first file whose name ends with "hmprimary", ignoring case. When none is
            // found, ExecutedItems stays an empty list rather than null.
            var filename = Directory.GetFiles(ExecutionFolder).FirstOrDefault(x => x.EndsWith("hmprimary", StringComparison.OrdinalIgnoreCase));
            ExecutedItems = new List<ExecutingItem>();

            if (filename == null)
                return;

            using (var reader = new OutputFileReader())
            {
                reader.Initialize(filename);
                // Reads and discards the marker byte before the records.
                reader.ReadByte();

                while (!reader.IsAtTheEnd)
                {
                    var executingItem = new ExecutingItem
                    {
                        Id = reader.ReadString(),
                        Name = reader.ReadString(),
                        ExecutionStatus = (GlobalValues.ExecutionStatusEnum)reader.ReadInteger(),
                        ExecutionCount = reader.ReadInteger(),
                        CurrentExecutionCount = reader.ReadInteger(),
                        FailedCount = reader.ReadInteger(),
                        MostRecentError = reader.ReadString()
                    };

                    ExecutedItems.Add(executingItem);
                }
            }
        }

        public void SaveExecution()
        {
            // The existing archive is deleted first because CreateFromDirectory won't overwrite
            // it. Entries are stored uncompressed and without the folder itself as a root entry,
            // so they sit at the top of the archive.
            if (File.Exists(HmexFile))
                File.Delete(HmexFile);

            ZipFile.CreateFromDirectory(ExecutionFolder, HmexFile, CompressionLevel.NoCompression, false);
        }

        public void OpenExecution()
        {
            // This ExtractToDirectory overload doesn't overwrite files and throws IOException if
            // one already exists, so ExecutionFolder should be a new or empty folder.
            ZipFile.ExtractToDirectory(HmexFile, ExecutionFolder);
        }

        #endregion

      
    }
}
