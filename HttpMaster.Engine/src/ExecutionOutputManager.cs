/*
 * Stores the results of HTTP executions on disk and reads them back. Each run gets a GUID-named
 * execution folder under ParentFolder, and each item gets a subfolder inside it. In that
 * subfolder, one parent file lists every execution as a short row, while one child file per
 * execution holds the full request, response, cookie and validation data. Calls have to follow an
 * order: CreateExecutionFolder sets the execution folder, CreateItemFolder derives the item folder
 * from it, and CreateItemParentFile opens the shared parent writer there; then, for each
 * execution, ExecutionData is set, a name comes from GetNewChildFileName, WriteDataToChildFile and
 * WriteDataToParentFile record it, and CloseWriter ends the parent file. Reading walks the same
 * formats back, raising ParentRowRead once per parent row delivered, and the list of created
 * folders lets DeleteExecutionData remove them all later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using HttpMaster.Data;
using HttpMaster.Global;
using System.Threading;

namespace HttpMaster.Engine
{
    public class ExecutionOutputManager
    {
        /// <summary>
        /// Set by CreateExecutionFolder and used as the base of every item folder; it keeps the
        /// last path chosen even when creating that folder failed.
        /// </summary>
        private string _executionFolder;
        /// <summary>
        /// Set by CreateItemFolder; CreateItemParentFile and GetNewChildFileName both build paths
        /// from it, so CreateItemFolder has to run before them.
        /// </summary>
        private string _itemFolder;
        /// <summary>
        /// Writer for the current item's parent file, kept open across many WriteDataToParentFile
        /// calls until CloseWriter disposes it.
        /// </summary>
        private OutputFileWriter _parentOutputWriter;
        /// <summary>
        /// Every execution folder created by this instance, guarded by a lock because
        /// DeleteExecutionFolders reads it on another thread.
        /// </summary>
        private readonly List<string> _executionFolders = new List<string>();
        /// <summary>
        /// The single execution record the file methods work on: WriteDataToChildFile and
        /// WriteDataToParentFile read it, and ReadDataFromChildFile replaces it.
        /// </summary>
        private ExecutionData _executionData;

        /// <summary>
        /// Raised for each parent-file row handed to the caller by ReadDataPageFromParentFile or
        /// ReadAllDataFromParentFile.
        /// </summary>
        public event EventHandler<ParentRowReadEventArgs> ParentRowRead;

        public string ParentFolder { get; set; }

        public string ExecutionFolder
        {
            get { return _executionFolder; }
        }

        public ExecutionData ExecutionData
        {
            get { return _executionData; }
            set { _executionData = value; }
        }

        public void DeleteExecutionData()
        {
            // Deletion runs on a new thread and this method returns at once, so the folders may
            // still exist when the caller continues.
            var deleteThread = new Thread(DeleteExecutionFolders);
            deleteThread.Start();
        }

        private void DeleteExecutionFolders()
        {
            string[] folders;
            lock (_executionFolders)
            {
                // Copies the list under the lock so the slow deletes run without holding it while
                // CreateExecutionFolder may add more.
                folders = _executionFolders.ToArray();
            }

            foreach (var executionFolder in folders)
            {
                try
                {
                    // The recursive delete removes the folder with all item folders and files
                    // inside; an IOException for one folder is swallowed so the remaining folders
                    // are still tried.
                    Directory.Delete(executionFolder, true);
                }

                // just ignore any issues
                catch (IOException)
                {
                }
            }
        }

        public bool CreateExecutionFolder()
        {
            // Draws new GUID names until one does not exist yet; ParentFolder must already be set,
            // since Path.Combine runs outside the try.
            do
            {
                var executionCode = Guid.NewGuid().ToString();
                _executionFolder = Path.Combine(ParentFolder, executionCode);
            }
            while (Directory.Exists(_executionFolder));

            try
            {
                // Any exception here makes the method return false, and the folder is then not
                // added to the delete list.
                Directory.CreateDirectory(_executionFolder);
                lock (_executionFolders)
                {
                    _executionFolders.Add(_executionFolder);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool CreateMainFolder()
        {
            // An existing folder counts as success; otherwise creation is tried and any exception
            // turns into false.
            if (Directory.Exists(ParentFolder)) return true;

            try
            {
                Directory.CreateDirectory(ParentFolder);
            }
            catch
            {
                return false;
            }

            return true;
        }

        public void CreateItemFolder(string itemId)
        {
            // Needs CreateExecutionFolder first. Calling again with the same itemId reuses the
            // existing folder, and unlike the methods above, exceptions from CreateDirectory reach
            // the caller.
            _itemFolder = Path.Combine(_executionFolder, itemId);
            if (!Directory.Exists(_itemFolder))
            {
                Directory.CreateDirectory(_itemFolder);
            }
        }

        public void CreateItemParentFile(string itemId)
        {
            // For item a1 the path is the item folder plus a1.hmparent; an existing file is opened
            // with Open rather than recreated with Create, so a second call for the same item
            // reuses that file.
            var fileName = Path.Combine(_itemFolder, itemId + "." + "hmparent");
            _parentOutputWriter = new OutputFileWriter();

            if (File.Exists(fileName))
            {
                _parentOutputWriter.Open(fileName);
                return;
            }

            _parentOutputWriter.Create(fileName);
        }

        public void WriteDataToChildFile(string fileName)
        {
            // The order of writes here is the child file format: ReadDataFromChildFile reads the
            // same values in the same order and types, so any change must be made in both methods.
            using (var writer = new OutputFileWriter())
            {
                writer.Create(fileName);

                writer.Write(_executionData.Successful);

                // execution data
                writer.Write(_executionData.ExecutionIndex);
                writer.Write(_executionData.StatusCode);
                writer.Write(_executionData.StatusDescription);
                writer.Write(_executionData.Duration);
                writer.Write(_executionData.ErrorMessage);

                // request data
                writer.Write(_executionData.RequestData.Url);
                writer.Write(_executionData.RequestData.Method);
                writer.Write(_executionData.RequestData.Protocol);
                writer.Write(_executionData.RequestData.Encoding);
                writer.Write(_executionData.RequestData.ContentType);
                writer.Write(_executionData.RequestData.SendChunked);
                // A null BodySource is stored as Byte.MaxValue, which the reader turns back into
                // null, so 255 serves only as the marker for no value.
                writer.Write(_executionData.RequestData.BodySource ?? Byte.MaxValue);

                // The count goes first so the reader knows how many name, value and flag triples
                // follow.
                writer.Write(_executionData.RequestData.Headers.Count);
                var itemHeaderNames = _executionData.RequestData.ItemHeaders.Select(x => x.Name).ToList();
                foreach (var header in _executionData.RequestData.Headers)
                {
                    writer.Write(header.Name);
                    writer.Write(header.Value);
                    // The flag is true when the header name matches an item header, ignoring case
                    // under the current culture; with no item headers it is false without
                    // searching. The reader stores it as UserSpecified.
                    writer.Write(itemHeaderNames.Count > 0 && itemHeaderNames.Contains(header.Name, StringComparer.CurrentCultureIgnoreCase));
                }

                writer.Write(_executionData.RequestData.BodySize);

                writer.Write(_executionData.RequestData.DisplayBody);

                // response data
                writer.Write(_executionData.ResponseData.Url);
                writer.Write(_executionData.ResponseData.Method);
                writer.Write(_executionData.ResponseData.Protocol);
                writer.Write(_executionData.ResponseData.CharacterSet);
                writer.Write(_executionData.ResponseData.ContentType);
                writer.Write(_executionData.ResponseData.Protocol);

                // Response headers carry only name and value, with no flag, unlike request
                // headers.
                writer.Write(_executionData.ResponseData.Headers.Count);
                foreach (var header in _executionData.ResponseData.Headers)
                {
                    writer.Write(header.Name);
                    writer.Write(header.Value);
                }

                // Each cookie is thirteen fields in a fixed order that the reader's Cookie
                // initializer mirrors one for one.
                writer.Write(_executionData.ResponseData.Cookies.Count);
                foreach (var cookie in _executionData.ResponseData.Cookies)
                {
                    writer.Write(cookie.Name);
                    writer.Write(cookie.Value);
                    writer.Write(cookie.TimeStamp);
                    writer.Write(cookie.Comment);
                    writer.Write(cookie.CommentUri);
                    writer.Write(cookie.Domain);
                    writer.Write(cookie.Path);
                    writer.Write(cookie.Port);
                    writer.Write(cookie.Version);
                    writer.Write(cookie.HttpOnly);
                    writer.Write(cookie.Expires);
                    writer.Write(cookie.Discard);
                    writer.Write(cookie.Secure);
                }

                writer.Write(_executionData.ResponseData.BodySize);
                // Body bytes are written only when BodySize is non-zero, and the reader checks the
                // same value to know whether bytes follow.
                if (_executionData.ResponseData.BodySize != 0)
                {
                    // The body is re-encoded from the response's character set to UTF-8, and that
                    // byte length, which can differ from BodySize, is written before the bytes so
                    // the reader knows how many to take.
                    var bodyBytes = _executionData.ResponseData.Body.ConvertByteArray(
                        _executionData.ResponseData.CharacterSet, "utf-8");
                    writer.Write(bodyBytes.Length);
                    writer.Write(bodyBytes);
                }

                // validation results
                writer.Write(_executionData.ValidationResults.Count);
                foreach (var validationResult in _executionData.ValidationResults)
                {
                    writer.Write(validationResult.Name);
                    writer.Write(validationResult.Successful);
                }
            }
        }

        public bool ReadDataFromChildFile(string fileName)
        {
            // Returns false only when the file is missing; the content that follows is read
            // without any format checks.
            if (!File.Exists(fileName)) return false;

            using (var reader = new OutputFileReader())
            {
                reader.Initialize(fileName);

                // Builds a fresh ExecutionData, dropping the one held before; object initializers
                // evaluate in textual order, which matches the write order.
                _executionData = new ExecutionData
                {
                    Successful = reader.ReadBoolean(),
                    ExecutionIndex = reader.ReadInteger(),
                    StatusCode = reader.ReadInteger(),
                    StatusDescription = reader.ReadString(),
                    Duration = reader.ReadInteger(),
                    ErrorMessage = reader.ReadString()
                };

                // The lines below set and add to RequestData, ResponseData and their lists
                // straight away, relying on a new ExecutionData to have them ready.
                _executionData.RequestData.Url = reader.ReadString();
                _executionData.RequestData.Method = reader.ReadString();
                _executionData.RequestData.Protocol = reader.ReadString();
                _executionData.RequestData.Encoding = reader.ReadString();
                _executionData.RequestData.ContentType = reader.ReadString();
                _executionData.RequestData.SendChunked = reader.ReadBoolean();
                var bodySource = reader.ReadByte();
                // Reverses the Byte.MaxValue marker written for a null BodySource.
                _executionData.RequestData.BodySource = bodySource == Byte.MaxValue
                                                           ? (byte?) null
                                                           : bodySource;

                // Count of request headers written by WriteDataToChildFile, followed by that many
                // name, value and UserSpecified triples.
                var numConnections = reader.ReadInteger();
                for (var i = 0; i < numConnections; i++)
                {
                    _executionData.RequestData.Headers.Add(new ExecutionHeader
                    {
                        Name = reader.ReadString(),
                        Value = reader.ReadString(),
                        UserSpecified = reader.ReadBoolean()
                    });
                }

                _executionData.RequestData.BodySize = reader.ReadInteger();

                _executionData.RequestData.DisplayBody = reader.ReadString();

                _executionData.ResponseData.Url = reader.ReadString();
                _executionData.ResponseData.Method = reader.ReadString();
                _executionData.ResponseData.Protocol = reader.ReadString();
                _executionData.ResponseData.CharacterSet = reader.ReadString();
                _executionData.ResponseData.ContentType = reader.ReadString();
                _executionData.ResponseData.Protocol = reader.ReadString();

                var numHeaders = reader.ReadInteger();
                for (var i = 0; i < numHeaders; i++)
                {
                    _executionData.ResponseData.Headers.Add(new ExecutionHeader
                    {
                        Name = reader.ReadString(),
                        Value = reader.ReadString()
                    });
                }

                var numCookies = reader.ReadInteger();
                for (var i = 0; i < numCookies; i++)
                {
                    _executionData.ResponseData.Cookies.Add(new Cookie
                    {
                        Name = reader.ReadString(),
                        Value = reader.ReadString(),
                        TimeStamp = reader.ReadDateTime(),
                        Comment = reader.ReadString(),
                        CommentUri = reader.ReadString(),
                        Domain = reader.ReadString(),
                        Path = reader.ReadString(),
                        Port = reader.ReadString(),
                        Version = reader.ReadInteger(),
                        HttpOnly = reader.ReadBoolean(),
                        Expires = reader.ReadDateTime(),
                        Discard = reader.ReadBoolean(),
                        Secure = reader.ReadBoolean()
                    });
                }

                _executionData.ResponseData.BodySize = reader.ReadInteger();
                // Mirrors the write side: bytes follow only for a non-zero BodySize, first their
                // length, then UTF-8 data converted back into the response's character set.
                if (_executionData.ResponseData.BodySize != 0)
                {
                    var bodyLength = reader.ReadInteger();
                    var bodyBytes = reader.ReadByteArray(bodyLength);

                    _executionData.ResponseData.Body = bodyBytes.ConvertByteArray(
                        "utf-8", _executionData.ResponseData.CharacterSet);
                }

                var numValidationResults = reader.ReadInteger();
                for (var i = 0; i < numValidationResults; i++)
                {
                    _executionData.ValidationResults.Add(new HttpMaster.Data.ValidationResult
                    {
                        Name = reader.ReadString(),
                        Successful = reader.ReadBoolean()
                    });
                }
            }

            return true;
        }

        public string GetNewChildFileName()
        {
            // A fresh GUID name with the .hmchild extension in the current item folder; the file
            // itself is made later by WriteDataToChildFile.
            var fileName = Guid.NewGuid().ToString();
            return Path.Combine(_itemFolder, fileName + "." + "hmchild");
        }

        public void WriteDataToParentFile(string childFileName)
        {
            // Appends one three-field row: success flag, display URL, and the child file's name
            // without folder or extension, which is the GUID from GetNewChildFileName.
            // CreateItemParentFile must have run first.
            _parentOutputWriter.Write(_executionData.Successful);
            _parentOutputWriter.Write(_executionData.DisplayUrl);
            _parentOutputWriter.Write(Path.GetFileNameWithoutExtension(childFileName));
        }

        public bool ReadDataPageFromParentFile(string fileName, int currentPage, GlobalValues.ExecutionsTypeEnum executionsType)
        {
            if (!File.Exists(fileName)) return false;

            var i = 0;
            // Pages hold 1000 rows, so page 2 starts at row 2000 and ends at row 2999 before the
            // filter shifts the window.
            var firstVisibleRow = currentPage * 1000;
            var lastVisibleRow = firstVisibleRow + 1000 - 1;
            using (var reader = new OutputFileReader())
            {
                reader.Initialize(fileName);
                // Rows differ in length, so they are read one by one from the start; i counts
                // rows, except rows hidden by the filter inside the window, which leave it
                // unchanged.
                while (!reader.IsAtTheEnd)
                {
                    if (i >= firstVisibleRow)
                    {
                        var success = reader.ReadBoolean();
                        // Inside the window a row hidden by the filter is consumed without raising
                        // the event, and since continue skips the increment it does not use up a
                        // place on the page.
                        if (success == true && executionsType == GlobalValues.ExecutionsTypeEnum.Failed ||
                            success == false && executionsType == GlobalValues.ExecutionsTypeEnum.Successful)
                        {
                            reader.ReadString();
                            reader.ReadString();
                            continue;
                        }

                        var thisRow = new ParentRowReadEventArgs
                        {
                            Success = success,
                            Url = reader.ReadString(),
                            ChildFile = reader.ReadString()
                        };

                        if (ParentRowRead != null)
                        {
                            ParentRowRead(this, thisRow);
                        }
                    }
                    else
                    {
                        // Before the window every row is read and dropped; each hidden one pushes
                        // both bounds up by one, so the skipped part ends only after currentPage
                        // times 1000 shown rows. Example: page 1 with the Failed filter and 5
                        // successful rows among the first 1005 moves the window to 1005 through
                        // 2004.
                        var success = reader.ReadBoolean();
                        reader.ReadString();
                        reader.ReadString();
                        if (success == true && executionsType == GlobalValues.ExecutionsTypeEnum.Failed ||
                            success == false && executionsType == GlobalValues.ExecutionsTypeEnum.Successful)
                        {
                            firstVisibleRow++;
                            lastVisibleRow++;
                        }
                    }

                    i++;
                    // Stops once the last row of the window has been passed; a page also ends
                    // early when the file runs out.
                    if (i > lastVisibleRow) break;
                }
            }

            return true;
        }

        public void ReadAllDataFromParentFile(string fileName)
        {
            // Reads every row with no paging or filter, and does nothing when the file is missing.
            if (!File.Exists(fileName)) return;

            using (var reader = new OutputFileReader())
            {
                reader.Initialize(fileName);
                while (!reader.IsAtTheEnd)
                {
                    var thisRow = new ParentRowReadEventArgs
                    {
                        Success = reader.ReadBoolean(),
                        Url = reader.ReadString(),
                        ChildFile = reader.ReadString()
                    };

                    if (ParentRowRead != null)
                    {
                        ParentRowRead(this, thisRow);
                    }
                }
            }
        }

        public void CloseWriter()
        {
            // Does nothing when no parent file was created.
            if (_parentOutputWriter == null) return;
            _parentOutputWriter.Dispose();
        }
    }
}
