/*
 * Checks REC8Log without a device. Logs are stored as HTML and parsed back, including a
 * hand-written Windows-1251 file with short rows, a two-digit year and an impossible date. Each
 * sort key is checked in both directions. Add must reject duplicates, and MergeLogs must skip
 * them. Entry builds test rows whose path is always under line1/ and whose only variable time
 * fields are the minute and the duration.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using trmanage;
using Xunit;

namespace trmanage.Tests
{
    public class LogTests
    {
        static REC8LogEntry Entry(string id, bool incoming, int minute, int seconds, string digits, string name, int size)
        {
            return new REC8LogEntry
            {
                id = id, incoming = incoming, start = new DateTime(2026, 3, 5, 10, minute, 0),
                duration = TimeSpan.FromSeconds(seconds), digits = digits, path = "line1/" + name, name = name, size = size,
            };
        }

        /// <summary>
        /// Lists the ids in the log's current order, so an order can be compared as a single array
        /// or string.
        /// </summary>
        static string[] Ids(REC8Log log)
        {
            return Enumerable.Range(0, log.Count).Select(i => log[i].id).ToArray();
        }

        [Fact]
        public void StoredLogParsesBackNewestFirst()
        {
            REC8Log log = new REC8Log();
            log.Add(Entry("L1", true, 1, 65, "5551234", "a.wav", 1000));
            log.Add(Entry("L2", false, 2, 5, "*12#", "b.wav", 2000));
            string path = Path.GetTempFileName();
            log.StoreLogFile(path);

            REC8Log read = new REC8Log();
            Assert.True(read.ParseLogFile(path));
            // After the round trip L2 comes before L1: the later start is read back first.
            Assert.Equal(new[] { "L2", "L1" }, Ids(read));
            Assert.False(read[0].incoming);
            Assert.True(read[1].incoming);
            Assert.Equal(TimeSpan.FromSeconds(65), read[1].duration);
            Assert.Equal("5551234", read[1].digits);
            Assert.Equal("line1/a.wav", read[1].path);
            Assert.Equal(1000, read[1].size);
            Assert.Equal(new DateTime(2026, 3, 5, 10, 1, 0), read[1].start);
            File.Delete(path);
        }

        [Fact]
        public void ShortRowsTwoDigitYearsAndImpossibleDatesAreKept()
        {
            string path = Path.GetTempFileName();
            // The file is written in Windows-1251. L3 has an impossible date (31 February) and
            // empty cells. L4 has a two-digit year, which parses to the full year.
            File.WriteAllText(path, "<TABLE><TR><TD>L3</TD><TD>Вх</TD><TD>31.02.2026 10:00:00</TD>" +
                "<TD></TD><TD>777</TD><TD></TD><TD></TD></TR>" +
                "<TR><TD>L4</TD><TD>Исх</TD><TD>05.03.26 10:00:00</TD><TD></TD><TD>1</TD><TD></TD><TD></TD></TR></TABLE>",
                Encoding.GetEncoding(1251));
            REC8Log log = new REC8Log();
            Assert.True(log.ParseLogFile(path));
            Assert.Equal(2, log.Count);
            Assert.Equal(new DateTime(2026, 3, 5, 10, 0, 0), log[0].start);
            Assert.True(log[1].incoming);
            // A date that cannot be parsed becomes DateTime.MinValue, and an empty duration
            // becomes TimeSpan.Zero.
            Assert.Equal(DateTime.MinValue, log[1].start);
            Assert.Equal(TimeSpan.Zero, log[1].duration);
            Assert.Equal("777", log[1].digits);
            Assert.Equal("", log[1].path);
            // Rows without a file are stored with an empty link and read back.
            log.StoreLogFile(path);
            Assert.True(log.ParseLogFile(path));
            Assert.Equal(new[] { "L4", "L3" }, Ids(log));
            Assert.Equal(DateTime.MinValue, log[1].start);
            File.Delete(path);
            // Once the file is gone, ParseLogFile returns false and leaves the log empty.
            Assert.False(log.ParseLogFile(path));
            Assert.Equal(0, log.Count);
        }

        [Fact]
        public void EachSortOrderAndItsReverse()
        {
            REC8Log log = new REC8Log();
            log.Add(Entry("B", true, 3, 30, "2", "c.wav", 300));
            log.Add(Entry("A", false, 1, 10, "3", "a.wav", 200));
            // Worked example: B is incoming at minute 3, A outgoing at minute 1 and C incoming at
            // minute 2. Sorting by direction puts the outgoing A first and then C and B in start
            // order, which gives "ACB". Reversed, it gives "CBA".
            log.Add(Entry("C", true, 2, 20, "1", "b.wav", 100));
            // Reversing flips only the first key: the two incoming calls stay in start order.
            var expected = new[]
            {
                Tuple.Create(REC8LogCompareMethod.ById, "ABC", "CBA"),
                Tuple.Create(REC8LogCompareMethod.ByDirection, "ACB", "CBA"),
                Tuple.Create(REC8LogCompareMethod.ByStart, "ACB", "BCA"),
                Tuple.Create(REC8LogCompareMethod.ByDuration, "ACB", "BCA"),
                Tuple.Create(REC8LogCompareMethod.ByDigits, "CBA", "ABC"),
                Tuple.Create(REC8LogCompareMethod.ByName, "ACB", "BCA"),
                Tuple.Create(REC8LogCompareMethod.BySize, "CAB", "BAC"),
            };
            foreach (var e in expected)
            {
                log.Sort(e.Item1);
                Assert.Equal(e.Item2, string.Concat(Ids(log)));
                log.Sort(e.Item1, true);
                Assert.Equal(e.Item3, string.Concat(Ids(log)));
            }
        }

        [Fact]
        public void AddRejectsAnEntryDifferingOnlyInPathAndMergeSkipsDuplicates()
        {
            REC8Log log = new REC8Log();
            REC8LogEntry a = Entry("A", true, 1, 10, "1", "a.wav", 1);
            Assert.True(log.Add(a));
            // moved differs from a only in its path, and Add refuses it as a duplicate. longer
            // differs in size, and Add accepts it.
            REC8LogEntry moved = a;
            moved.path = "elsewhere/a.wav";
            Assert.False(log.Add(moved));
            REC8LogEntry longer = a;
            longer.size = 2;
            Assert.True(log.Add(longer));

            REC8Log other = new REC8Log();
            other.Add(a);
            other.Add(Entry("B", false, 2, 10, "2", "b.wav", 1));
            // MergeLogs adds to the first log only the entries it lacks: B is added, while a,
            // which is already there, is skipped. The second log keeps both of its entries.
            REC8Log.MergeLogs(log, other);
            Assert.Equal(new[] { "A", "A", "B" }, Ids(log));
            Assert.Equal(2, other.Count);
        }
    }
}
