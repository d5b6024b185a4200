/*
 * Packs named byte arrays into an in-memory zip archive and returns the archive's bytes. Each
 * dictionary key becomes an entry name, and entries with a null value are skipped.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
namespace Mitenia.Sdk.Core.Util
{
    public static class ZipCreator
    {
        public static byte[] Create(Dictionary<string, byte[]> byteArrayList)
        {
            using (var ms = new MemoryStream())
            {
                // leaveOpen keeps the memory stream usable after the archive is disposed, because
                // its bytes are read afterwards.
                using (var archive = new ZipArchive(ms, ZipArchiveMode.Create, leaveOpen: true))
                {
                    foreach (KeyValuePair<string, byte[]> byteArray in byteArrayList)
                    {
                        if (byteArray.Value != null)
                        {
                            // Fastest compression favours speed over archive size.
                            ZipArchiveEntry entry = archive.CreateEntry(byteArray.Key, CompressionLevel.Fastest);
                            using (Stream entryStream = entry.Open())
                            {
                                entryStream.Write(byteArray.Value, 0, byteArray.Value.Length);
                            }
                        }
                    }
                }
                // This runs after the archive's using block, whose disposal writes the zip's
                // closing directory; reading earlier would return an incomplete archive.
                return ms.ToArray();
            }
        }
    }
}
