/*
 * Checks that ZipCreator.Create turns a name-to-bytes map into zip bytes whose entries keep the
 * given names, including a slash path, in insertion order, leave out names whose bytes are null,
 * and read back byte for byte.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Mitenia.Sdk.Core.Util;
using Xunit;
namespace Mitenia.Sdk.Core.Tests
{
    public class ZipCreatorTests
    {
        [Fact]
        public void CreatesArchiveOfNamedEntriesLeavingOutNull()
        {
            var files = new Dictionary<string, byte[]> { ["a.txt"] = new byte[] { 1, 2, 3 }, ["b/c.bin"] = new byte[] { 9 }, ["none"] = null };
            using var archive = new ZipArchive(new MemoryStream(ZipCreator.Create(files)));
            Assert.Equal(new[] { "a.txt", "b/c.bin" }, archive.Entries.Select(e => e.FullName));
            foreach (ZipArchiveEntry entry in archive.Entries)
            {
                using var copy = new MemoryStream();
                entry.Open().CopyTo(copy);
                Assert.Equal(files[entry.FullName], copy.ToArray());
            }
        }
    }
}
