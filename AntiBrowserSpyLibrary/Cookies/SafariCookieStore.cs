/*
 * Reads and rewrites Safari's cookie file at the byte level without decoding the cookies.
 * ReadPages splits the file into raw cookie blocks per page and keeps the trailer, and GetHost
 * pulls only the host string from a block. DeleteHosts filters the blocks, lays out the pages with
 * BuildPage, and builds a new header and checksum. Cookie bytes are copied unchanged; only counts,
 * sizes and offsets are recomputed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace AntiBrowserSpyLibrary.Cookies
{
    /// <summary>
    /// Safari's Cookies.binarycookies: "cook", the page count and page sizes (big-endian), the
    /// pages, a checksum (big-endian sum of every fourth byte of the pages) and a trailer. A page
    /// holds 00 00 01 00, its cookie count and cookie offsets (little-endian), 00 00 00 00 and the
    /// cookies; a cookie starts with its size, and at byte 16 the offset of its host string.
    /// </summary>
    internal class SafariCookieStore : CookieStore
    {
        private readonly string mFile;

        public SafariCookieStore(string file)
        {
            mFile = file;
        }

        public override List<string> ReadHosts()
        {
            byte[] trailer;
            // Flattens all pages, so a host appears once per cookie across the whole file.
            return ReadPages(out trailer).SelectMany(page => page).Select(GetHost).ToList();
        }

        /// <summary>Writes the file again with the other cookies, in their pages; empty pages go.</summary>
        public override void DeleteHosts(ICollection<string> hosts)
        {
            var deleted = new HashSet<string>(hosts, StringComparer.OrdinalIgnoreCase);
            byte[] trailer;
            // Drops cookies whose host matches ignoring case; a page left with no cookies is not
            // written, so the page count can shrink.
            List<byte[]> pages = ReadPages(out trailer)
                .Select(page => page.Where(cookie => !deleted.Contains(GetHost(cookie))).ToList())
                .Where(page => page.Count > 0)
                .Select(BuildPage).ToList();

            var file = new List<byte>(Encoding.ASCII.GetBytes("cook"));
            file.AddRange(Int32BigEndian(pages.Count));
            foreach (byte[] page in pages)
            {
                file.AddRange(Int32BigEndian(page.Length));
            }
            // Each byte added counts as 0 to 255.
            int checksum = 0;
            foreach (byte[] page in pages)
            {
                file.AddRange(page);
                for (int i = 0; i < page.Length; i += 4) checksum += page[i];
            }
            file.AddRange(Int32BigEndian(checksum));
            // The trailer from the old file goes unchanged after the new checksum.
            file.AddRange(trailer);
            File.WriteAllBytes(mFile, file.ToArray());
        }

        /// <summary>The cookies of each page as raw bytes, and what follows the checksum.</summary>
        private List<List<byte[]>> ReadPages(out byte[] trailer)
        {
            byte[] data = File.ReadAllBytes(mFile);
            // Fewer than eight bytes cannot hold the magic and the page count.
            if (data.Length < 8 || Encoding.ASCII.GetString(data, 0, 4) != "cook")
                throw new InvalidDataException("Not a binarycookies file: " + mFile);
            int pageCount = ReadInt32BigEndian(data, 4);
            // Pages begin after the magic, the count and one four-byte size per page; for example,
            // 3 pages put the first page at 8 + 12 = 20.
            int position = 8 + 4 * pageCount;
            var pages = new List<List<byte[]>>();
            for (int p = 0; p < pageCount; p++)
            {
                var cookies = new List<byte[]>();
                int cookieCount = BitConverter.ToInt32(data, position + 4);
                for (int c = 0; c < cookieCount; c++)
                {
                    // Cookie offsets count from the page start, and each block's length is the
                    // size stored in its own first four bytes.
                    int offset = position + BitConverter.ToInt32(data, position + 8 + 4 * c);
                    cookies.Add(Slice(data, offset, BitConverter.ToInt32(data, offset)));
                }
                pages.Add(cookies);
                // Advances by the page size from the header table rather than by the cookies read,
                // so any bytes between cookies are skipped.
                position += ReadInt32BigEndian(data, 8 + 4 * p);
            }
            // Skips the four checksum bytes and keeps whatever follows as the trailer, or nothing
            // if the file ends there.
            trailer = position + 4 <= data.Length ? Slice(data, position + 4, data.Length - position - 4) : new byte[0];
            return pages;
        }

        private static byte[] BuildPage(List<byte[]> cookies)
        {
            var page = new List<byte> { 0, 0, 1, 0 };
            page.AddRange(BitConverter.GetBytes(cookies.Count));
            // The header takes 4 marker bytes, 4 for the count, 4 per offset and 4 zero bytes. For
            // example, cookies of 50 and 60 bytes get offsets 20 and 70, in a page of 130 bytes.
            int offset = 12 + 4 * cookies.Count;
            foreach (byte[] cookie in cookies)
            {
                page.AddRange(BitConverter.GetBytes(offset));
                offset += cookie.Length;
            }
            page.AddRange(new byte[4]);
            foreach (byte[] cookie in cookies)
            {
                page.AddRange(cookie);
            }
            return page.ToArray();
        }

        private static string GetHost(byte[] cookie)
        {
            // The host offset counts from the cookie's start, and the string ends at the next zero
            // byte or at the end of the block.
            int start = BitConverter.ToInt32(cookie, 16);
            int end = Array.IndexOf(cookie, (byte)0, start);
            return Encoding.UTF8.GetString(cookie, start, (end < 0 ? cookie.Length : end) - start);
        }

        private static byte[] Slice(byte[] data, int offset, int length)
        {
            var part = new byte[length];
            Array.Copy(data, offset, part, 0, length);
            return part;
        }

        private static int ReadInt32BigEndian(byte[] data, int offset)
        {
            // For example, the bytes 00 00 01 04 give 260.
            return (data[offset] << 24) | (data[offset + 1] << 16) | (data[offset + 2] << 8) | data[offset + 3];
        }

        private static byte[] Int32BigEndian(int value)
        {
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }
    }
}
