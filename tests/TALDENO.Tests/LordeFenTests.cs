/*
 * Tests for LordeFen's static helpers: the check of a list of required files, MAC address
 * formatting, and deletion of files by age. The file tests run inside a fresh Station folder, so
 * the relative paths in the list resolve there.
 */
using System;
using System.IO;
using VelreTra;
using Xunit;

namespace TALDENO.Tests
{
    public class LordeFenTests
    {
        [Fact]
        public void FileListNamesTheMissingEntriesAndKeepsThemWhenAllExist()
        {
            using (new Station())
            {
                string[] missing = { @".\none.txt", @".\Setting\none" };
                File.WriteAllLines("list.txt", new[] { @".\Message.txt", missing[0], @".\Setting\CN", missing[1] });
                Assert.False(LordeFen.IsFileInListExists("list.txt"));
                // UnexistsFiles holds the missing entries in the same order as the list.
                Assert.Equal(missing, LordeFen.UnexistsFiles);

                File.WriteAllLines("list.txt", new[] { @".\Message.txt", @".\Setting\CN" });
                Assert.True(LordeFen.IsFileInListExists("list.txt"));
                // A later check in which every file exists leaves UnexistsFiles as the earlier
                // failing check set it.
                Assert.Equal(missing, LordeFen.UnexistsFiles);
            }
        }

        [Fact]
        public void ModifyMacAddressPutsColonsBetweenTheBytes()
        {
            Assert.Equal("00:11:22:AA:BB:CC", LordeFen.ModifyMacAddress("001122AABBCC"));
        }

        [Fact]
        public void DeleteExpirationFilesDeletesOnlyFilesOlderThanTheWholeDays()
        {
            using (Station station = new Station())
            {
                string dir = Directory.CreateDirectory(Path.Combine(station.Dir, "Log")).FullName;
                string old = Path.Combine(dir, "old.log"), young = Path.Combine(dir, "young.log");
                File.WriteAllText(old, "");
                File.WriteAllText(young, "");
                // Eight days old is more than the 7-day limit, so this file should be deleted.
                File.SetLastWriteTime(old, DateTime.Now.AddDays(-8));
                // 7.5 days old is 7 whole days, not more than 7
                File.SetLastWriteTime(young, DateTime.Now.AddDays(-7.5));

                // Only files whose age in whole days is over 7 are expected to be removed.
                LordeFen.DeleteExpirationFiles(dir, 7);
                Assert.False(File.Exists(old));
                Assert.True(File.Exists(young));
            }
        }
    }
}
