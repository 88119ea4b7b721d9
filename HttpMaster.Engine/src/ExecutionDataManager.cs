/*
 * Manages the on-disk store of a run's results. It creates a uniquely named execution folder under
 * ParentFolder, one subfolder per item, and inside each item folder a parent index file plus one
 * child file per execution. Writing goes in this order: CreateMainFolder, CreateExecutionFolder,
 * CreateItemFolder and CreateItemParentFile; then, for each execution, set ExecutionData, take
 * GetNewChildFileName, and call WriteDataToChildFile and WriteDataToParentFile; finally call
 * CloseWriter. Reading goes the other way: the parent file is scanned row by row, each row is
 * handed to ParentRowRead subscribers, and a subscriber loads the full record with
 * ReadDataFromChildFile, which replaces ExecutionData. The current execution folder, item folder
 * and parent writer are held in fields, so each step depends on the one before it.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Texts;

#endregion

namespace HttpMaster.Engine
{
    public class ExecutionDataManager
    {
        #region Private Member Declarations

        /// <summary>
        /// Path chosen by the latest CreateExecutionFolder call; CreateItemFolder builds item paths
        /// under it, so that call must come first.
        /// </summary>
        private string _executionFolder;
        /// <summary>
        /// Every execution folder this instance has created, kept so that DeleteExecutionFolders
        /// removes all of them and not only the current one.
        /// </summary>
        private readonly List<string> _executionFolders = new List<string>();
        /// <summary>
        /// Item folder set by CreateItemFolder; the parent file and each new child file name are
        /// placed inside it.
        /// </summary>
        private string _itemFolder;
        /// <summary>
        /// Kept open across many WriteDataToParentFile calls so that each execution adds one row;
        /// it is released only by CloseWriter.
        /// </summary>
        private OutputFileWriter _parentOutputWriter;
        /// <summary>
        /// The record that WriteDataToChildFile and WriteDataToParentFile serialize, and that
        /// ReadDataFromChildFile replaces with a freshly read instance.
        /// </summary>
        private ExecutionData _executionData;

        #endregion

        #region Public Events

        /// <summary>
        /// Raised once per parent-file row during reads. A handler may set IsCancelled to stop
        /// ReadAllDataFromParentFile; the paged reader does not look at that flag.
        /// </summary>
        public event EventHandler<ParentRowReadEventArgs> ParentRowRead;

        #endregion

        #region Public Properties

        /// <summary>
        /// Root under which execution folders are created; it must be set before CreateMainFolder
        /// or CreateExecutionFolder is called.
        /// </summary>
        public string ParentFolder { get; set; }
        public string ExecutionFolder => _executionFolder;

        public ExecutionData ExecutionData
        {
            get { return _executionData; }
            set { _executionData = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// With newThread true, the deletion runs on a separate thread and this method returns at
        /// once, so the caller can't assume the folders are gone when it returns.
        /// </summary>
        public void DeleteExecutionData(bool newThread)
        {
            if (newThread)
            {
                var thread = new Thread(DeleteExecutionFolders);
                thread.Start();
            }
            else
                DeleteExecutionFolders();
        }

        /// <summary>
        /// Only IOException is swallowed: a folder that fails that way is skipped and the loop goes
        /// on to the next one. The list itself is never cleared.
        /// </summary>
        private void DeleteExecutionFolders()
        {
            foreach (var execFolder in _executionFolders)
            {
                try
                {
                    Directory.Delete(execFolder, true);
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// Returns true when the folder already exists or was just created; any exception during
        /// creation is turned into false.
        /// </summary>
        public bool CreateMainFolder()
        {
            if (Directory.Exists(ParentFolder))
                return true;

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

        /// <summary>
        /// Picks a name of the form "hmex_" plus a new GUID, drawing again while that path already
        /// exists, and then creates the folder. The path stays in _executionFolder even when
        /// creation throws and false is returned, but it joins the deletion list only on success.
        /// </summary>
        public bool CreateExecutionFolder()
        {
            do
            {
                var uniqueSuffix = "hmex_" + Guid.NewGuid();
                _executionFolder = Path.Combine(ParentFolder, uniqueSuffix);
            }
            while (Directory.Exists(_executionFolder));

            try
            {
                Directory.CreateDirectory(_executionFolder);
                _executionFolders.Add(_executionFolder);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// An existing folder is reused, so calling this again for the same item id has no further
        /// effect; exceptions from CreateDirectory propagate to the caller.
        /// </summary>
        public void CreateItemFolder(string itemId)
        {
            _itemFolder = Path.Combine(_executionFolder, itemId);

            if (!Directory.Exists(_itemFolder))
                Directory.CreateDirectory(_itemFolder);
        }

        /// <summary>
        /// Needs CreateItemFolder first, because the file name is built from _itemFolder. An
        /// existing parent file is reopened with Open rather than created again with Create.
        /// </summary>
        public void CreateItemParentFile(string itemId)
        {
            var parentFileName = Path.Combine(_itemFolder, itemId + ".hmparent");
            _parentOutputWriter = new OutputFileWriter();

            if (File.Exists(parentFileName))
                _parentOutputWriter.Open(parentFileName);
            else
                _parentOutputWriter.Create(parentFileName);
        }

        /// <summary>
        /// Writes the whole ExecutionData as a flat sequence with no field tags.
        /// ReadDataFromChildFile reads the same values in the same order, so any field added,
        /// removed or reordered here must change there too. New fields belong at the end, where the
        /// reader tolerates their absence.
        /// </summary>
        public void WriteDataToChildFile(string fileName)
        {
            using (var writer = new OutputFileWriter())
            {
                writer.Create(fileName);

                writer.Write(_executionData.Successful);
                writer.Write(_executionData.ExecutionIndex);
                writer.Write(_executionData.StatusCode);
                writer.Write(_executionData.StatusDescription);
                writer.Write(_executionData.Duration);
                writer.Write(_executionData.ErrorMessage);

                writer.Write(_executionData.RequestData.Url);
                writer.Write(_executionData.RequestData.Method);
                writer.Write(_executionData.RequestData.Protocol);
                writer.Write(_executionData.RequestData.Encoding);
                writer.Write(_executionData.RequestData.ContentType);
                // Retained for backwards compatibility
                writer.Write(false);
                // A null BodySource is stored as byte.MaxValue, and the reader turns that back
                // into null, so a real value of 255 can't round-trip.
                writer.Write(_executionData.RequestData.BodySource ?? byte.MaxValue);
                // The header list is length-prefixed: the count comes first, then Name, Value and
                // a flag for each header, matching the reader's loop.
                writer.Write(_executionData.RequestData.Headers.Count);
                var itemHeaderNames = _executionData.RequestData.ItemHeaders.Select(x => x.Name).ToList();
                foreach (var requestHeader in _executionData.RequestData.Headers)
                {
                    writer.Write(requestHeader.Name);
                    writer.Write(requestHeader.Value);
                    // The flag is true only when the header name matches one of the item's own
                    // header names, ignoring case under the current culture; with no item headers
                    // it is false without any search.
                    writer.Write(itemHeaderNames.Count != 0 && itemHeaderNames.Contains(requestHeader.Name, StringComparer.CurrentCultureIgnoreCase));
                }
                writer.Write(_executionData.RequestData.BodySize);
                writer.Write(_executionData.RequestData.DisplayBody);

                writer.Write(_executionData.ResponseData.Url);
                writer.Write(_executionData.ResponseData.Method);
                writer.Write(_executionData.ResponseData.Protocol);
                writer.Write(_executionData.ResponseData.CharacterSet);
                writer.Write(_executionData.ResponseData.ContentType);
                // Protocol is written a second time at this position, and the reader reads a
                // second Protocol value at the same point, so both sides must keep the extra
                // value.
                writer.Write(_executionData.ResponseData.Protocol);
                writer.Write(_executionData.ResponseData.Headers.Count);
                foreach (var responseHeader in _executionData.ResponseData.Headers)
                {
                    writer.Write(responseHeader.Name);
                    writer.Write(responseHeader.Value);
                }

                // Each cookie takes thirteen values in a fixed order; the reader's DisplayCookie
                // initializer reads them back in exactly that order.
                writer.Write(_executionData.ResponseData.DisplayCookies.Count);
                foreach (var displayCookie in _executionData.ResponseData.DisplayCookies)
                {
                    writer.Write(displayCookie.Name);
                    writer.Write(displayCookie.Value);
                    writer.Write(displayCookie.TimeStamp);
                    writer.Write(displayCookie.Comment);
                    writer.Write(displayCookie.CommentUri);
                    writer.Write(displayCookie.Domain);
                    writer.Write(displayCookie.Path);
                    writer.Write(displayCookie.Port);
                    writer.Write(displayCookie.Version);
                    writer.Write(displayCookie.HttpOnly);
                    writer.Write(displayCookie.Expires);
                    writer.Write(displayCookie.Discard);
                    writer.Write(displayCookie.Secure);
                }

                writer.Write(_executionData.ResponseData.BodySize);
                // With BodySize 0, no length or bytes follow, and the reader skips the same block.
                // Otherwise the body is re-encoded from its own character set to UTF-8 and written
                // with its new byte length first, because that length can differ from BodySize:
                // ten accented characters at one byte each in ISO-8859-1 become twenty bytes in
                // UTF-8.
                if (_executionData.ResponseData.BodySize != 0)
                {
                    var encodedResponseBody = DataConversionUtils.ConvertByteArray(_executionData.ResponseData.Body,
                                                                                   _executionData.ResponseData.CharacterSet, "utf-8");
                    writer.Write(encodedResponseBody.Length);
                    writer.Write(encodedResponseBody);
                }

                writer.Write(_executionData.ValidationResults.Count);
                foreach (var validationResult in _executionData.ValidationResults)
                {
                    writer.Write(validationResult.Name);
                    writer.Write(validationResult.Successful);
                }

                // From here on, the reader takes each value only while data remains, so files that
                // stop after the validation results still load.
                writer.Write(_executionData.ExecutionTimeUtc);
                writer.Write(_executionData.RequestData.UseAuthentication);
                writer.Write(_executionData.ValidationRule);
                writer.Write(_executionData.ResponseData.CertificateExists);
                writer.Write(_executionData.ResponseData.CertificateSubject);
                writer.Write(_executionData.ResponseData.CertificateIssuer);
                writer.Write(_executionData.ResponseData.CertificateVersion);
                writer.Write(_executionData.ResponseData.CertificateValidDate);
                writer.Write(_executionData.ResponseData.CertificateExpiryDate);
                writer.Write(_executionData.ResponseData.CertificateThumbprint);
                writer.Write(_executionData.ResponseData.CertificateSerialNumber);
                writer.Write(_executionData.ResponseData.CertificateSignatureAlgorithm);
                // A null certificate list is written as a count of 0 with no entries after it.
                var certificateCount = _executionData.RequestData.ItemCertificates?.Count ?? 0;
                writer.Write(certificateCount);                
                if (certificateCount > 0)
                {
                    foreach (var certificate in _executionData.RequestData.ItemCertificates)
                    {
                        writer.Write(certificate.Name);
                        writer.Write(certificate.Filename);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false only when the file doesn't exist. Otherwise ExecutionData is replaced by a
        /// new instance, filled in the exact order WriteDataToChildFile used.
        /// </summary>
        public bool ReadDataFromChildFile(string fileName)
        {
            if (!File.Exists(fileName))
                return false;

            using (var outputReader = new OutputFileReader())
            {
                outputReader.Initialize(fileName);

                _executionData = new ExecutionData
                {
                    Successful = outputReader.ReadBoolean(),
                    ExecutionIndex = outputReader.ReadInteger(),
                    StatusCode = outputReader.ReadInteger(),
                    StatusDescription = outputReader.ReadString(),
                    Duration = outputReader.ReadInteger(),
                    ErrorMessage = outputReader.ReadString()
                };

                _executionData.RequestData.Url = outputReader.ReadString();
                _executionData.RequestData.Method = outputReader.ReadString();
                _executionData.RequestData.Protocol = outputReader.ReadString();
                _executionData.RequestData.Encoding = outputReader.ReadString();
                _executionData.RequestData.ContentType = outputReader.ReadString();
                // Retained for backwards compatibility
                outputReader.ReadBoolean();
                var bodySource = outputReader.ReadByte();
                // Maps the byte.MaxValue marker back to null; any other byte is kept as the body
                // source.
                _executionData.RequestData.BodySource = bodySource != byte.MaxValue ? bodySource : (byte?)null;                
                var requestHeaderCount = outputReader.ReadInteger();
                for (var i = 0; i < requestHeaderCount; i++)
                {
                    _executionData.RequestData.Headers.Add(new ExecutionHeader
                    {
                        Name = outputReader.ReadString(),
                        Value = outputReader.ReadString(),
                        UserSpecified = outputReader.ReadBoolean()
                    });
                }
                _executionData.RequestData.BodySize = outputReader.ReadInteger();
                _executionData.RequestData.DisplayBody = outputReader.ReadString();

                _executionData.ResponseData.Url = outputReader.ReadString();
                _executionData.ResponseData.Method = outputReader.ReadString();
                _executionData.ResponseData.Protocol = outputReader.ReadString();
                _executionData.ResponseData.CharacterSet = outputReader.ReadString();
                _executionData.ResponseData.ContentType = outputReader.ReadString();
                // This second read overwrites the Protocol value read just above, pairing with the
                // writer's duplicate write.
                _executionData.ResponseData.Protocol = outputReader.ReadString();
                var responseHeaderCount = outputReader.ReadInteger();
                for (var i = 0; i < responseHeaderCount; i++)
                {
                    _executionData.ResponseData.Headers.Add(new ExecutionHeader
                    {
                        Name = outputReader.ReadString(),
                        Value = outputReader.ReadString()
                    });
                }
                var cookieHeaderCount = outputReader.ReadInteger();
                for (var i = 0; i < cookieHeaderCount; i++)
                {
                    _executionData.ResponseData.DisplayCookies.Add(new DisplayCookie
                    {
                        Name = outputReader.ReadString(),
                        Value = outputReader.ReadString(),
                        TimeStamp = outputReader.ReadDateTime(),
                        Comment = outputReader.ReadString(),
                        CommentUri = outputReader.ReadString(),
                        Domain = outputReader.ReadString(),
                        Path = outputReader.ReadString(),
                        Port = outputReader.ReadString(),
                        Version = outputReader.ReadInteger(),
                        HttpOnly = outputReader.ReadBoolean(),
                        Expires = outputReader.ReadDateTime(),
                        Discard = outputReader.ReadBoolean(),
                        Secure = outputReader.ReadBoolean()
                    });
                }
                _executionData.ResponseData.BodySize = outputReader.ReadInteger();
                // The length-prefixed UTF-8 bytes are read only for a non-zero BodySize, then
                // converted back into the response's own character set, reversing the writer's
                // conversion.
                if (_executionData.ResponseData.BodySize != 0)
                {
                    var responseBodyLength = outputReader.ReadInteger();
                    var encodedResponseBody = outputReader.ReadByteArray(responseBodyLength);
                    _executionData.ResponseData.Body = DataConversionUtils.ConvertByteArray(encodedResponseBody, "utf-8",
                                                                                            _executionData.ResponseData.CharacterSet);
                }

                var validationResultCount = outputReader.ReadInteger();
                for (var i = 0; i < validationResultCount; i++)
                {
                    _executionData.ValidationResults.Add(new ValidationResult
                    {
                        Name = outputReader.ReadString(),
                        Successful = outputReader.ReadBoolean()
                    });
                }
                // Each trailing field is read only if data remains, so a file that ends early
                // leaves the remaining properties at their defaults.
                if (!outputReader.IsAtTheEnd)
                    _executionData.ExecutionTimeUtc = outputReader.ReadDateTime();
                if (!outputReader.IsAtTheEnd)
                    _executionData.RequestData.UseAuthentication = outputReader.ReadBoolean();
                if (!outputReader.IsAtTheEnd)
                    _executionData.ValidationRule = outputReader.ReadString();
                if (!outputReader.IsAtTheEnd)
                    _executionData.ResponseData.CertificateExists = outputReader.ReadBoolean();
                if (!outputReader.IsAtTheEnd)
                    _executionData.ResponseData.CertificateSubject = outputReader.ReadString();
                if (!outputReader.IsAtTheEnd)
                    _executionData.ResponseData.CertificateIssuer = outputReader.ReadString();
                if (!outputReader.IsAtTheEnd)
                    _executionData.ResponseData.CertificateVersion = outputReader.ReadInteger();
                if (!outputReader.IsAtTheEnd)
                    _executionData.ResponseData.CertificateValidDate = outputReader.ReadDateTime();
                if (!outputReader.IsAtTheEnd)
                    _executionData.ResponseData.CertificateExpiryDate = outputReader.ReadDateTime();
                if (!outputReader.IsAtTheEnd)
                    _executionData.ResponseData.CertificateThumbprint = outputReader.ReadString();
                if (!outputReader.IsAtTheEnd)
                    _executionData.ResponseData.CertificateSerialNumber = outputReader.ReadString();
                if (!outputReader.IsAtTheEnd)
                    _executionData.ResponseData.CertificateSignatureAlgorithm = outputReader.ReadString();
                // The count stays 0 when the file ends before it, leaving ItemCertificates
                // untouched; a new list is made only when entries follow.
                var certificateCount = 0;
                if (!outputReader.IsAtTheEnd)
                    certificateCount = outputReader.ReadInteger();                
                if (certificateCount > 0)
                {
                    _executionData.RequestData.ItemCertificates = new List<Certificate>();
                    for (var i = 0; i < certificateCount; i++)
                    {
                        _executionData.RequestData.ItemCertificates.Add(new Certificate
                        {
                            Name = outputReader.ReadString(),
                            Filename = outputReader.ReadString()
                        }
                        );
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns a fresh GUID-based path in the current item folder without creating the file;
        /// WriteDataToChildFile creates it.
        /// </summary>
        public string GetNewChildFileName()
        {
            var childFileSuffix = Guid.NewGuid().ToString();
            var childFileName = Path.Combine(_itemFolder, childFileSuffix + ".hmchild");
            return childFileName;
        }

        /// <summary>
        /// Adds one parent row of three values: the success flag, the display URL, and the child
        /// file name without folder or extension. Readers combine that name with the item folder
        /// and ".hmchild" to find the child file. Both readers below take exactly these three
        /// values per row.
        /// </summary>
        public void WriteDataToParentFile(string childFileName)
        {
            _parentOutputWriter.Write(_executionData.Successful);
            _parentOutputWriter.Write(_executionData.DisplayUrl);
            _parentOutputWriter.Write(Path.GetFileNameWithoutExtension(childFileName));
        }

        /// <summary>
        /// A page holds up to 1000 rows that pass the execution-type filter; Failed keeps only
        /// failed rows, Successful keeps only successful ones, and any other value keeps all. While
        /// earlier pages are being skipped, each rejected row pushes firstRecord and lastRecord
        /// forward by one, so only matching rows count toward the skip. For example, page 1 with
        /// Failed requested skips the first 1000 failed rows, however many successful rows sit
        /// among them. Returns true whenever the file exists, even if the page is short or empty.
        /// </summary>
        public bool ReadDataPageFromParentFile(string fileName, int currentPage, GlobalValues.ExecutionsTypeEnum requestedExecutionsType)
        {
            if (!File.Exists(fileName))
                return false;

            var recordCounter = 0;
            // Pages are zero-based: page 0 covers counts 0–999, and page 1 starts at 1000 before
            // any shift.
            var firstRecord = currentPage * 1000;
            var lastRecord = firstRecord + 1000 - 1;

            using (var parentReader = new OutputFileReader())
            {
                parentReader.Initialize(fileName);

                while (!parentReader.IsAtTheEnd)
                {
                    var successful = parentReader.ReadBoolean();
                    var requestUrl = parentReader.ReadString();
                    var childFile = parentReader.ReadString();

                    var excludedByRequestedExecutionType = (successful && requestedExecutionsType == GlobalValues.ExecutionsTypeEnum.Failed)
                                                    || (!successful && requestedExecutionsType == GlobalValues.ExecutionsTypeEnum.Successful);

                    if (recordCounter < firstRecord)
                    {
                        if (excludedByRequestedExecutionType)
                        {
                            firstRecord++;
                            lastRecord++;
                        }
                    }
                    else
                    {
                        // Inside the page, a rejected row is passed over without advancing
                        // recordCounter, so it takes no slot of the page.
                        if (excludedByRequestedExecutionType)
                            continue;

                        ParentRowRead?.Invoke(this,
                            new ParentRowReadEventArgs
                            {
                                Success = successful,
                                Url = requestUrl,
                                ChildFile = childFile
                            });
                    }
                    recordCounter++;

                    // The counter is raised after each counted row, so the loop stops right after
                    // the row at lastRecord, giving at most 1000 raised rows.
                    if (recordCounter > lastRecord)
                        break;
                }

                return true;
            }
        }

        /// <summary>
        /// Raises ParentRowRead for every row in file order; a handler that sets IsCancelled stops
        /// the scan after its row. A missing file returns without raising anything.
        /// </summary>
        public void ReadAllDataFromParentFile(string fileName)
        {
            if (!File.Exists(fileName))
                return;

            using (var parentReader = new OutputFileReader())
            {
                parentReader.Initialize(fileName);

                while (!parentReader.IsAtTheEnd)
                {
                    var e = new ParentRowReadEventArgs
                    {
                        Success = parentReader.ReadBoolean(),
                        Url = parentReader.ReadString(),
                        ChildFile = parentReader.ReadString()
                    };

                    ParentRowRead?.Invoke(this, e);

                    if (e.IsCancelled)
                        return;
                }
            }
        }
        
        /// <summary>
        /// Closes the parent writer opened by CreateItemParentFile, and does nothing when none was
        /// opened.
        /// </summary>
        public void CloseWriter()
        {
            _parentOutputWriter?.Dispose();
        }      

        #endregion
    }
}
