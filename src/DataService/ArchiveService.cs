/*
 * Opens a RAR archive with the given password, finds an entry by its file name and collects the
 * text before the first tab on each line of that entry. The interface declares this one operation,
 * and the class implements it, reporting through the injected logger. An empty list means no
 * matching entry was found, the match was a directory, or the file had no lines. Null means an
 * exception was caught while opening or reading.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SharpCompress.Archives;
using SharpCompress.Archives.Rar;
using SharpCompress.Common;
using SharpCompress.Readers;
using ClassLibrary;
using Microsoft.Extensions.Logging;

namespace DataService
{
    /// <summary>
    /// Callers must handle null (a caught exception) separately from an empty list (no usable entry
    /// or no lines).
    /// </summary>
    public interface IArchiveService
    {
        /// <summary>
        /// Extracts ID fields from the first column of a text file inside a RAR archive.
        /// </summary>
        List<string> ReadFirstColumnFromRar(string rarFilePath, string password, string targetFileName);
    }
}

public class ArchiveService : DataService.IArchiveService
{
    private readonly Microsoft.Extensions.Logging.ILogger _logger;

    public ArchiveService(Microsoft.Extensions.Logging.ILogger logger)
    {
        _logger = logger;
    }

    public List<string> ReadFirstColumnFromRar(string rarFilePath, string password, string targetFileName)
    {
        var terminalIds = new List<string>();

        try
        {
            // LookForHeader asks SharpCompress to search for the archive header instead of
            // expecting it at the very start of the file.
            var options = new ReaderOptions { Password = password, LookForHeader = true };

            using (var archive = RarArchive.Open(rarFilePath, options))
            {
                // Search by filename without relying on Key exactly matching targetFileName
                var targetEntry = archive.Entries.FirstOrDefault(e =>
                    Path.GetFileNameWithoutExtension(e.Key)
                        .Equals(targetFileName, StringComparison.OrdinalIgnoreCase));

                if (targetEntry == null)
                {
                    _logger.LogWarning("ArchiveService : File '{TargetFileName}' not found in the RAR archive.", targetFileName);
                    return terminalIds;
                }

                // Avoid directories:
                if (targetEntry.IsDirectory)
                {
                    _logger.LogError("ArchiveService : Entry '{TargetFileName}' is a directory, not a file.", targetFileName);
                    return terminalIds;
                }

                // Both the entry stream and the reader are disposed before the archive, because
                // the using blocks are nested inside the archive's block.
                using (Stream entryStream = targetEntry.OpenEntryStream())
                using (var reader = new StreamReader(entryStream))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // A line with no tab comes back whole as the single column. An empty line
                        // adds an empty string to the list.
                        var columns = line.Split('\t');

                        if (columns.Length > 0)
                        {
                            // Do not require numeric IDs strictly.
                            terminalIds.Add(columns[0]);
                        }
                    }
                }
            }

            // This is logged only when reading finished without an exception, including when the
            // list is empty.
            _logger.LogInformation("ArchiveService : Extracted {Count} IDs from '{TargetFileName}'.",
                terminalIds.Count, targetFileName);
        }
        catch (InvalidFormatException ex)
        {
            // The specific exception types are caught before the general one, so each logs its own
            // message. Every catch returns null.
            _logger.LogError("ArchiveService : " + ex, "Invalid RAR format or corrupted archive.");
            return null;
        }
        catch (CryptographicException ex)
        {
            _logger.LogError("ArchiveService : " + ex, "Wrong password or encryption error.");
            return null;
        }
        catch (FileNotFoundException ex)
        {
            _logger.LogError("ArchiveService : " + ex, "RAR file not found: {RarFilePath}", rarFilePath);
            return null;
        }
        catch (Exception ex)
        {
            _logger.LogError("ArchiveService : " + ex, "Unexpected error reading RAR file.");
            return null;
        }

        return terminalIds;
    }
}
