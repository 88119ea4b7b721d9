/*
 * Writes an ExecutionResultData object to ExportFile as XML or JSON through Serializer, in utf-8
 * and optionally compact. All four properties are set before Save is called.
 */
using HttpMaster.Data;
using HttpMaster.Global;
using System.IO;
using System.Text.Json;
using System.Xml.Serialization;

namespace HttpMaster.Engine
{
    public class ExecutionResultWriter
    {
        public ExecutionResultData ExecutionResultData { private get; set; }
        public string ExportFile { private get; set; }
        public GlobalValues.ExecutionResultExportTypeEnum ResultExportType { private get; set; }
        public bool WriteCompact { private get; set; }

        public void Save()
        {
            // An existing file is removed first; otherwise a missing parent folder is created,
            // since an existing file implies its folder exists.
            if (File.Exists(ExportFile))
            {
                File.Delete(ExportFile);
            }
            else
            {
                var fileDirectory = Path.GetDirectoryName(ExportFile);
                if (!string.IsNullOrEmpty(fileDirectory) && !Directory.Exists(fileDirectory))
                {
                    Directory.CreateDirectory(fileDirectory);
                }
            }
            // Export types other than XML and JSON write nothing.
            switch (ResultExportType)
            {
                case GlobalValues.ExecutionResultExportTypeEnum.XML:
                    {
                        var xmlSerializer = new Serializer
                        {
                            FileName = ExportFile,
                            SerializingObject = ExecutionResultData,
                            SerializingEncoding = "utf-8",
                            WriteCompact = WriteCompact
                        };
                        xmlSerializer.SerializeXml();
                        break;
                    }
                case GlobalValues.ExecutionResultExportTypeEnum.JSON:
                    {
                        var jsonSerializer = new Serializer
                        {
                            FileName = ExportFile,
                            SerializingObject = ExecutionResultData,
                            SerializingEncoding = "utf-8",
                            WriteCompact = WriteCompact
                        };
                        jsonSerializer.SerializeJson();
                        break;
                    }
            }
        }
    }
}
