/*
 * Packs entries from zipDataEntities into one in-memory zip archive and returns its bytes. It
 * stops at maxFilesPerZip entries or when the memory stream grows past maxZipSize. Entries that
 * fail to write, or that push the archive over the limit, are recorded by name. They are then
 * deleted in a second pass that reopens the same stream in Update mode. Entries kept in the
 * archive are appended to the caller's zippedData list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using melveFen.Classes.plattformen.calls.amazon.DocumentUpload;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Classes.Amazon;

internal static class AmazonZipService
{
	internal static byte[] ZipDataFromFile<T>(int maxZipSize, int maxFilesPerZip, List<T> zipDataEntities, List<T> zippedData, ILogger logger) where T : class, IZipData
	{
		logger.Debug($"Beginne Zip-Vorgang mit {zipDataEntities.Count} Daten");
		List<string> removedFileNames = new List<string>();
		long processedLength = 0L;
		byte[] zipBytes = null;
		using (MemoryStream memoryStream = new MemoryStream())
		{
			// leaveOpen lets the stream outlive this archive. Disposing the archive finishes it,
			// and the same stream is then reopened for deletions and read by ToArray.
			using (ZipArchive zipArchive = new ZipArchive(memoryStream, ZipArchiveMode.Create, leaveOpen: true))
			{
				int fileCount = 0;
				foreach (T zipFile in zipDataEntities)
				{
					if (fileCount == maxFilesPerZip)
					{
						break;
					}
					using (Stream stream = zipArchive.CreateEntry(zipFile.Filename).Open())
					{
						try
						{
							stream.Write(zipFile.Data, 0, zipFile.Data.Length);
						}
						catch (Exception ex)
						{
							removedFileNames.Add(zipFile.Filename);
							zipFile.IsValid = false;
							logger.Error("Die Datei " + zipFile.Filename + " konnte nicht eingelesen werden. " + ex.Message);
						}
					}
					// The size is the stream's growth since processedLength. With maxZipSize 1000
					// and entries adding about 400 bytes each, the first two are kept. The third
					// brings the growth to about 1200, is marked for deletion, ends the loop and
					// is not added to zippedData.
					if (memoryStream.Length - processedLength >= maxZipSize)
					{
						removedFileNames.Add(zipFile.Filename);
						// A first entry that alone exceeds the limit is still deleted, but it is
						// returned in zippedData with IsFilesizeValid false. The baseline moves
						// past it, so later entries are measured from there.
						if (fileCount != 0)
						{
							break;
						}
						logger.Error($"Die Datei mit der Id: {zipFile.FileId} ist größer als die erlaubte Größe der zu versendenen Zip-Datei");
						processedLength = memoryStream.Length;
						zipFile.IsFilesizeValid = false;
						zippedData.Add(zipFile);
					}
					else
					{
						zippedData.Add(zipFile);
						fileCount++;
					}
				}
				logger.Debug($"Es wurden {fileCount} von {zipDataEntities.Count} Dateien in eine Zip-Datei gepackt");
			}
			if (removedFileNames.Any())
			{
				logger.Debug($"Entferne Zip-Einträge, durch die die zulässige Gesamtgröße der Zip-Datei von {maxZipSize} Bytes überschritten wird");
				using ZipArchive updateArchive = new ZipArchive(memoryStream, ZipArchiveMode.Update, leaveOpen: true);
				foreach (string fileName in removedFileNames)
				{
					updateArchive.GetEntry(fileName)?.Delete();
				}
			}
			// The check covers the whole zippedData list, including items that were already in it.
			// With no valid item the method returns null.
			if (zippedData.Any((T item) => item.IsValid))
			{
				zipBytes = memoryStream.ToArray();
			}
		}
		logger.Debug("Zip-Vorgang beendet");
		return zipBytes;
	}
}
