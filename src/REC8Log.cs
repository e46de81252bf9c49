/*
 * Keeps a list of call-log entries that it reads from, and writes to, an HTML table file in code
 * page 1251. ParseLogFile clears the list, turns each table row matched by one regular expression
 * into an REC8LogEntry, then sorts newest first. StoreLogFile sorts the same way before writing.
 * REC8LogComparer orders entries by a chosen primary key and then by a fixed chain of tie-break
 * keys. Add uses the same comparer to reject duplicates. MergeLogs calls Add, so it copies only
 * the entries the first log does not already have. The last sort key and direction are remembered
 * so that Sort() can apply them again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;

namespace trmanage
{
    public struct REC8LogEntry
    {
        public string id;
        public bool incoming;
        public DateTime start;
        public TimeSpan duration;
        public string digits;
        public string path;
        public string name;
        public int size;
    };

    public enum REC8LogCompareMethod
    {
        ById,
        ByDirection,
        ByStart,
        ByDuration,
        ByDigits,
        ByName,
        BySize,
    };
    /// <summary>
    /// Two entries compare equal only when id, direction, start, duration, digits, name and size
    /// all match. path is never one of the keys.
    /// </summary>
    public class REC8LogComparer : IComparer<REC8LogEntry>
    {
        private REC8LogCompareMethod method;
        /// <summary>
        /// Only the primary key is reversed. Every tie-break key still sorts ascending.
        /// </summary>
        private bool reverse1st;

        /// <summary>
        /// Sorts ascending by start. Add uses this default to test for duplicates.
        /// </summary>
        public REC8LogComparer()
        {
            method = REC8LogCompareMethod.ByStart;
            reverse1st = false;
        }
        public REC8LogComparer(REC8LogCompareMethod CompareBy)
        {
            method = CompareBy;
            reverse1st = false;
        }
        public REC8LogComparer(REC8LogCompareMethod CompareBy, bool rev)
        {
            method = CompareBy;
            reverse1st = rev;
        }

        /// <summary>
        /// Walks the keys in order and returns the first nonzero result. rev is -1 only for the
        /// first key when reversed. Example, reversed BySize: sizes 10 and 20 give -1 × -1 = 1, so
        /// the larger entry comes first. With equal sizes, the next key (start) uses rev 1, so the
        /// earlier entry comes first.
        /// </summary>
        private int GenericCompare(REC8LogEntry x, REC8LogEntry y, REC8LogCompareMethod[] methods)
        {
            for (int i = 0; i < methods.Length; i++)
            {
                REC8LogCompareMethod m = methods[i];
                int rev = (i == 0 && reverse1st) ? -1 : 1;
                int r;
                switch (m)
                {
                    case REC8LogCompareMethod.ById:
                        // String.Compare is culture-sensitive and sorts null before any string.
                        r = String.Compare(x.id, y.id);
                        if (r != 0) return r * rev;
                        break;
                    case REC8LogCompareMethod.ByDirection:
                        // In ascending order, outgoing entries (incoming false) come before
                        // incoming ones.
                        if (x.incoming == false && y.incoming == true)
                            return -rev;
                        if (x.incoming == true && y.incoming == false)
                            return rev;
                        break;
                    case REC8LogCompareMethod.ByStart:
                        if (x.start < y.start)
                            return -rev;
                        if (x.start > y.start)
                            return rev;
                        break;
                    case REC8LogCompareMethod.ByDuration:
                        if (x.duration < y.duration)
                            return -rev;
                        if (x.duration > y.duration)
                            return rev;
                        break;
                    case REC8LogCompareMethod.ByDigits:
                        r = String.Compare(x.digits, y.digits);
                        if (r != 0) return r * rev;
                        break;
                    case REC8LogCompareMethod.ByName:
                        r = String.Compare(x.name, y.name);
                        if (r != 0) return r * rev;
                        break;
                    case REC8LogCompareMethod.BySize:
                        if (x.size < y.size)
                            return -rev;
                        if (x.size > y.size)
                            return rev;
                        break;
                }
                                
            }
            return 0;
        }
        /// <summary>
        /// Each case puts the chosen key first and then the other six. An enum value that is not
        /// listed falls through to return 0, which makes every pair equal.
        /// </summary>
        public int Compare(REC8LogEntry x, REC8LogEntry y)
        {
            switch (method)
            {
                case REC8LogCompareMethod.ById:
                    return GenericCompare(x, y, new REC8LogCompareMethod[] {
                        REC8LogCompareMethod.ById,
                        REC8LogCompareMethod.ByStart,
                        REC8LogCompareMethod.ByDirection,
                        REC8LogCompareMethod.ByDigits,
                        REC8LogCompareMethod.ByDuration,
                        REC8LogCompareMethod.ByName,
                        REC8LogCompareMethod.BySize,
                    });
                case REC8LogCompareMethod.ByDirection:
                    return GenericCompare(x, y, new REC8LogCompareMethod[] {
                        REC8LogCompareMethod.ByDirection,
                        REC8LogCompareMethod.ByStart,
                        REC8LogCompareMethod.ById,
                        REC8LogCompareMethod.ByDigits,
                        REC8LogCompareMethod.ByDuration,
                        REC8LogCompareMethod.ByName,
                        REC8LogCompareMethod.BySize,
                    });
                case REC8LogCompareMethod.ByStart:
                    return GenericCompare(x, y, new REC8LogCompareMethod[] {
                        REC8LogCompareMethod.ByStart,
                        REC8LogCompareMethod.ById,
                        REC8LogCompareMethod.ByDirection,
                        REC8LogCompareMethod.ByDigits,
                        REC8LogCompareMethod.ByDuration,
                        REC8LogCompareMethod.ByName,
                        REC8LogCompareMethod.BySize,
                    });
                case REC8LogCompareMethod.ByDuration:
                    return GenericCompare(x, y, new REC8LogCompareMethod[] {
                        REC8LogCompareMethod.ByDuration,
                        REC8LogCompareMethod.ByStart,
                        REC8LogCompareMethod.ById,
                        REC8LogCompareMethod.ByDirection,
                        REC8LogCompareMethod.ByDigits,
                        REC8LogCompareMethod.ByName,
                        REC8LogCompareMethod.BySize,
                    });
                case REC8LogCompareMethod.ByDigits:
                    return GenericCompare(x, y, new REC8LogCompareMethod[] {
                        REC8LogCompareMethod.ByDigits,
                        REC8LogCompareMethod.ByStart,
                        REC8LogCompareMethod.ById,
                        REC8LogCompareMethod.ByDirection,
                        REC8LogCompareMethod.ByDuration,
                        REC8LogCompareMethod.ByName,
                        REC8LogCompareMethod.BySize,
                    });
                case REC8LogCompareMethod.ByName:
                    return GenericCompare(x, y, new REC8LogCompareMethod[] {
                        REC8LogCompareMethod.ByName,
                        REC8LogCompareMethod.ByStart,
                        REC8LogCompareMethod.ById,
                        REC8LogCompareMethod.ByDirection,
                        REC8LogCompareMethod.ByDigits,
                        REC8LogCompareMethod.ByDuration,
                        REC8LogCompareMethod.BySize,
                    });
                case REC8LogCompareMethod.BySize:
                    return GenericCompare(x, y, new REC8LogCompareMethod[] {
                        REC8LogCompareMethod.BySize,
                        REC8LogCompareMethod.ByStart,
                        REC8LogCompareMethod.ById,
                        REC8LogCompareMethod.ByDirection,
                        REC8LogCompareMethod.ByDigits,
                        REC8LogCompareMethod.ByDuration,
                        REC8LogCompareMethod.ByName,
                    });
            }
            return 0;
        }
    }

    class REC8Log
    {
        /// <summary>
        /// SortMethod and ReverseSort record the last sort asked for. Add and AddRange do not
        /// re-sort, so the list can stop matching them.
        /// </summary>
        private List<REC8LogEntry> entries;
        private REC8LogCompareMethod SortMethod;
        private bool ReverseSort;

        public REC8Log()
        {
            entries = new List<REC8LogEntry>();
            SortMethod = REC8LogCompareMethod.ByStart;
            ReverseSort = false;
        }
        /// <summary>
        /// The new list gets its own copies of the struct entries, so changes to one log's list do
        /// not affect the other.
        /// </summary>
        public REC8Log(REC8Log log)
        {
            entries = new List<REC8LogEntry>(log.entries);
            SortMethod = log.SortedBy;
            ReverseSort = log.Reversed;
        }

        public int Count 
        { 
            get { return entries.Count; }
        }
        /// <summary>
        /// Returns a copy of the struct. Changing fields on the result does not change the stored
        /// entry.
        /// </summary>
        public REC8LogEntry this[int i]
        {
            get { return entries[i]; }
        }
        public REC8LogCompareMethod SortedBy
        {
            get { return SortMethod; }
        }
        public bool Reversed
        {
            get { return ReverseSort; }
        }
        
        public void Sort(REC8LogCompareMethod method, bool reverse)
        {
            entries.Sort(new REC8LogComparer(method, reverse));
            this.SortMethod = method;
            this.ReverseSort = reverse;
        }
        public void Sort(REC8LogCompareMethod method)
        {
            entries.Sort(new REC8LogComparer(method));
            this.SortMethod = method;
            this.ReverseSort = false;
        }
        /// <summary>
        /// Applies the stored key and direction again. List.Sort is not stable, but entries tie
        /// only when all seven keys match.
        /// </summary>
        public void Sort()
        {
            entries.Sort(new REC8LogComparer(SortMethod, ReverseSort));
        }

        /// <summary>
        /// Linear scan with the default comparer, so each call costs O(n). An entry that differs
        /// only in path counts as a duplicate. Returns true only when the entry is appended at the
        /// end.
        /// </summary>
        public bool Add(REC8LogEntry entry)
        {
            int found = entries.FindIndex(delegate(REC8LogEntry e) { 
                REC8LogComparer c = new REC8LogComparer();
                return c.Compare(e, entry) == 0; 
            });
            
            if (found < 0)
            {
                entries.Add(entry);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Uses the struct's default field-by-field equality, which compares path too, unlike the
        /// duplicate test in Add.
        /// </summary>
        public bool Remove(REC8LogEntry entry)
        {
            return entries.Remove(entry);
        }
        /// <summary>
        /// Appends without any duplicate check and without sorting.
        /// </summary>
        public void AddRange(IEnumerable<REC8LogEntry> NewEntries)
        {
            entries.AddRange(NewEntries);
        }

        /// <summary>
        /// Returns false only when the file cannot be read. Because the list is cleared first, a
        /// failed read leaves it empty. Rows the pattern does not match are skipped without notice.
        /// </summary>
        public bool ParseLogFile(string path)
        {
            string s;
            // Same code page as StoreLogFile, so the Cyrillic direction labels survive a round
            // trip.
            Encoding enc = Encoding.GetEncoding(1251);
            entries.Clear();

            try
            {
                // read file
                s = File.ReadAllText(path, enc);
            }
            catch (Exception)
            {
                return false;
            }

            // StoreLogFile appends &nbsp; to the digits cell. Turned into a space, it is absorbed
            // by the \s* around cell values.
            s = Regex.Replace(s, "&nbsp;", " ");        // replace all &nbsp;s with spaces
            // A row has an id, a direction and a date-time cell, then one of two tails. The full
            // tail has duration, digits, a link and size. The short tail has an empty cell, digits
            // and two empty cells. [\S-[<]] matches any non-space character except '<'. The link
            // target may be quoted or unquoted, ending at '>'.
            Regex r = new Regex(@"<TR>\s*" +
@"<TD>\s*(?<id>[\S-[<]]+)\s*</TD>\s*" +
@"<TD>\s*(?<direction>\S+)\s*</TD>\s*" +
@"<TD>\s*(?<day>\d{2})\.(?<month>\d{2})\.(?<year>\d{2,4})\s+(?<hour>\d{2}):(?<minute>\d{2}):(?<second>\d{2})\s*</TD>\s*" +
@"(?:<TD>\s*(?<lhour>\d{2}):(?<lminute>\d{2}):(?<lsecond>\d{2})\s*</TD>\s*" +
@"<TD>\s*(?<digits>[\d\*#ABCD\?]*)\s*</TD>\s*" +
@"<TD>\s*<A\s+HREF\s*=\s*(?:""(?<path>[^""]*)""|(?<path>[\S-[>]]+))\s*>\s*(?<name>[\S-[<]]*)\s*</A>\s*</TD>\s*" +
@"<TD>\s*(?<size>\d+)\s*</TD>\s*</TR>|" +
@"<TD>\s*</TD>\s*<TD>\s*(?<digits>[\d\*#ABCD\?]*)\s*</TD>\s*<TD>\s*</TD>\s*<TD>\s*</TD>\s*</TR>)"
                , RegexOptions.IgnoreCase);
            Match m = r.Match(s);

            for (; m.Success; m = m.NextMatch())
            {
                REC8LogEntry entry = new REC8LogEntry();

                entry.id = m.Groups["id"].Value;
                // Only the exact text "Вх" marks an entry as incoming. This test is case-sensitive
                // even though the pattern ignores case.
                entry.incoming = m.Groups["direction"].Value == "Вх";
                int day = Convert.ToInt32(m.Groups["day"].Value);
                int month = Convert.ToInt32(m.Groups["month"].Value);
                // A two-digit year is taken as the calendar does: "05" gives 2005.
                int year = Convert.ToInt32(m.Groups["year"].Value);
                if (m.Groups["year"].Length == 2) year = CultureInfo.InvariantCulture.Calendar.ToFourDigitYear(year);
                int hours = Convert.ToInt32(m.Groups["hour"].Value);
                int minutes = Convert.ToInt32(m.Groups["minute"].Value);
                int seconds = Convert.ToInt32(m.Groups["second"].Value);
                // An impossible date such as 31.02 becomes DateTime's default value rather than
                // failing the whole file.
                try
                {
                    entry.start = new DateTime(year, month, day, hours, minutes, seconds);
                }
                catch (Exception)
                {
                    entry.start = new DateTime();
                }

                // These groups fail on short-tail rows, which then get a zero duration.
                if (m.Groups["lhour"].Success && 
                    m.Groups["lminute"].Success &&
                    m.Groups["lsecond"].Success)
                {
                    hours = Convert.ToInt32(m.Groups["lhour"].Value);
                    minutes = Convert.ToInt32(m.Groups["lminute"].Value);
                    seconds = Convert.ToInt32(m.Groups["lsecond"].Value);
                    try
                    {
                        entry.duration = new TimeSpan(hours, minutes, seconds);
                    }
                    catch (Exception)
                    {
                        entry.duration = new TimeSpan();
                    }
                }
                else
                {
                    entry.duration = new TimeSpan();
                }
                entry.digits = m.Groups["digits"].Value;
                // Short-tail rows have no link, so path and name become empty strings.
                if (m.Groups["path"].Success)
                    entry.path = m.Groups["path"].Value;
                else
                    entry.path = "";
                if (m.Groups["name"].Success)
                    entry.name = m.Groups["name"].Value;
                else
                    entry.name = "";

                // size stays 0 when the row has no size cell.
                if (m.Groups["size"].Success)
                    entry.size = Convert.ToInt32(m.Groups["size"].Value);

                entries.Add(entry);
            }
            // Leaves the log newest first and records that as its sort state.
            this.Sort(REC8LogCompareMethod.ByStart, true);

            return true;
        }

        /// <summary>
        /// Re-sorts this log in place before writing, so the caller sees the new order and sort
        /// state afterwards. Unlike ParseLogFile, I/O errors are not caught here.
        /// </summary>
        public void StoreLogFile(string path)
        {
            Sort(REC8LogCompareMethod.ByStart, true);

            Encoding enc = Encoding.GetEncoding(1251);
            using (StreamWriter sw = new StreamWriter(path, false, enc))
            {
                sw.WriteLine("<HTML>\r\n" +
                             "<HEAD>\r\n" +
                             "<META http-equiv=\"content-type\" content=\"text/html; charset=windows-1251\">\r\n" +
                             "<TITLE>Recorder Log</TITLE>\r\n" +
                             "</HEAD>\r\n" +
                             "<BODY>\r\n" +
                             "<TABLE BORDER=\"1\">\r\n" +
                             "<TR><TH>Линия</TH><TH>Исх/вх</TH><TH>Дата и время</TH><TH>Продолжительность</TH><TH>Номер</TH><TH>Файл</TH><TH>Размер</TH></TR>\r\n");
                foreach (REC8LogEntry e in entries)
                {
                    // The year is always written with four digits, and path goes inside double
                    // quotes, which the quoted-path branch of ParseLogFile reads back. Each row
                    // ends in \r\n plus the line break from WriteLine. The \s* in the parser
                    // absorbs the extra blank line.
                    sw.WriteLine("<TR><TD>{0}</TD><TD>{1}</TD><TD>{2}</TD><TD>{3}</TD><TD>{4}&nbsp;</TD><TD><A HREF=\"{5}\">{6}</A></TD><TD>{7}</TD></TR>\r\n",
                        e.id,
                        e.incoming ? "Вх" : "Исх",
                        e.start.ToString(@"dd.MM.yyyy HH\:mm\:ss"),
                        e.duration.ToString(@"hh\:mm\:ss"),
                        e.digits,
                        e.path,
                        e.name,
                        e.size);
                }
                sw.WriteLine("</TABLE>\r\n" +
                             "</BODY>\r\n" +
                             "</HTML>\r\n");
                sw.Flush();
                sw.Close();
            }
        }


        /// <summary>
        /// Adds to log1 each entry of log2 that Add does not count as a duplicate. log2 is left
        /// unchanged, and log1 is not re-sorted.
        /// </summary>
        public static void MergeLogs(REC8Log log1, REC8Log log2)
        {
            foreach (REC8LogEntry e in log2.entries)
            {
                log1.Add(e);
            }
        }
    }
}
