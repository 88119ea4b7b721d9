/*
 * Turns a text description of form fields into a multipart/form-data request body.
 * ParseMultiPartData splits Body into one MultiPartItem per line and marks an item as a file
 * upload when its value resolves to a path under BasePath. PrepareMultiPartData then encodes the
 * items into BodyArray using RequestEncoding and FormBoundary, skipping commented ones when
 * HandleComments is set. MultiPartData must first be filled by parsing or by the caller, and
 * RequestEncoding must name an encoding that Encoding.GetEncoding knows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using HttpMaster.Data;
using HttpMaster.Global;

namespace HttpMaster.Engine
{
    public class MultiPartDataManager
    {
        /// <summary>
        /// Multi-part data separates its lines with CR LF on every platform.
        /// </summary>
        private const string CrLf = "\r\n";

        public string Body { get; set; }
        public List<MultiPartItem> MultiPartData { get; set; }
        public string RequestEncoding { get; set; }
        public string FormBoundary { get; set; }
        public string BasePath { get; set; }
        public bool HandleComments { get; set; }
        public byte[] BodyArray { get; set; }

        public void ParseMultiPartData()
        {
            string[] requestRows = Body.Split([Environment.NewLine], StringSplitOptions.RemoveEmptyEntries);
            
            MultiPartData = [];
            
            foreach (string requestRow in requestRows)
            {
                MultiPartItem item = new MultiPartItem();
                
                if (String.IsNullOrEmpty(requestRow.Trim())) continue;
                
                // The first = and the first | decide among four row forms: name, name=value,
                // name|type and name=value|type. For example, "doc = a.pdf | application/pdf"
                // gives Name "doc", Value "a.pdf" and ContentType "application/pdf".
                int equalsIndex = requestRow.IndexOf("=", StringComparison.OrdinalIgnoreCase);
                int pipeIndex = requestRow.IndexOf("|", StringComparison.OrdinalIgnoreCase);
                
                if (equalsIndex == -1 && pipeIndex == -1)
                {
                    item.Name = requestRow.Trim();
                    item.Value = String.Empty;
                }

                if (equalsIndex != -1 && pipeIndex == -1)
                {
                    item.Name = requestRow.Substring(0, equalsIndex).Trim();
                    item.Value = requestRow.Substring(equalsIndex + 1).Trim();
                }

                if (equalsIndex == -1 && pipeIndex != -1)
                {
                    item.Name = requestRow.Substring(0, pipeIndex).Trim();
                    item.Value = String.Empty;
                    item.ContentType = requestRow.Substring(pipeIndex + 1).Trim();
                }

                if (equalsIndex != -1 && pipeIndex != -1)
                {
                    // A row whose first pipe comes before its first = is skipped and adds no item.
                    if (pipeIndex < equalsIndex) continue;
                    item.Name = requestRow.Substring(0, equalsIndex).Trim();
                    item.Value = requestRow.Substring(equalsIndex + 1, pipeIndex - (equalsIndex + 1)).Trim();
                    item.ContentType = requestRow.Substring(pipeIndex + 1).Trim();
                }

                // An item is a file upload only when CreateFullFilePath returns a non-empty path
                // for its value. Value is then replaced by that path, FileName becomes its last
                // segment, and the type defaults to application/octet-stream when none was given.
                string fullFilePath = InputOutputUtils.CreateFullFilePath(BasePath, item.Value);
                item.IsFile = !String.IsNullOrEmpty(fullFilePath);

                if (item.IsFile)
                {
                    item.FileName = Path.GetFileName(fullFilePath);
                    item.Value = fullFilePath;

                    if (String.IsNullOrEmpty(item.ContentType))
                    {
                        item.ContentType = "application/octet-stream";
                    }
                }

                MultiPartData.Add(item);
            }
        }

        public void PrepareMultiPartData()
        {
            Encoding encoding = Encoding.GetEncoding(RequestEncoding);

            using (MemoryStream stream = new MemoryStream())
            {
                int index = 0;
                
                foreach (MultiPartItem multiPartItem in MultiPartData)
                {
                    // Commented rows are skipped before index is counted, so they add neither a
                    // part nor a separator.
                    if (HandleComments && OtherUtils.IsRowCommented(multiPartItem.Name)) continue;

                    // index counts the parts already written, so the CR LF goes before every part
                    // except the first and sits between one part's data and the next boundary
                    // line.
                    if (index > 0) WriteToStream(CrLf, stream, encoding);
                    
                    if (multiPartItem.IsFile)
                    {
                        string fileHeader = "--{0}" + CrLf +
                                            "Content-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"" + CrLf +
                                            "Content-Type: {3}" + CrLf + CrLf;
                        
                        string file = string.Format(fileHeader, FormBoundary, multiPartItem.Name, multiPartItem.FileName, multiPartItem.ContentType);
                        
                        WriteToStream(file, stream, encoding);
                        
                        // File bytes are copied raw after the header, without re-encoding, so the
                        // file at Value must exist when the body is built.
                        using (FileStream fileStream = File.OpenRead(multiPartItem.Value))
                        {
                            DataConversionUtils.CopyFileStreamToRequestStream(fileStream, stream);
                        }
                    }
                    else
                    {
                        // The Content-Type line appears only when a type is set. For name "a",
                        // value "1", boundary "B" and no type, the part is --B, CR LF,
                        // Content-Disposition: form-data; name="a", two CR LF, and then 1.
                        string messageHeader = "--{0}" + CrLf + 
                                               "Content-Disposition: form-data; name=\"{1}\"{2}" + CrLf + CrLf +
                                               "{3}";
                        string message = string.Format(messageHeader,
                            FormBoundary, multiPartItem.Name, 
                            String.IsNullOrEmpty(multiPartItem.ContentType) ? String.Empty : CrLf + "Content-Type: " + multiPartItem.ContentType, 
                            multiPartItem.Value);
                        
                        WriteToStream(message, stream, encoding);
                    }

                    index++;
                }
                
                // The closing delimiter follows the last part; if no part was written, the body
                // holds only this trailer.
                string trailer = CrLf + "--" + FormBoundary + "--";
                WriteToStream(trailer, stream, encoding);

                // Rewinding is needed because writing leaves the position at the end, where Read
                // would return nothing.
                stream.Position = 0;
                BodyArray = new byte[stream.Length];
                stream.Read(BodyArray, 0, BodyArray.Length);
            }
        }
        
        private void WriteToStream(string data, MemoryStream stream, Encoding encoding)
        {
            stream.Write(encoding.GetBytes(data), 0, encoding.GetByteCount(data));
        }
    }
}
