/*
 * Builds a zip archive in the given stream one entry at a time. Each Add call writes a local
 * header and the entry's bytes (raw-deflated or stored) straight to the stream. It also appends
 * the matching central directory record to an in-memory buffer and counts the entry. Dispose then
 * copies that buffer after the last entry and writes the end-of-central-directory record. So every
 * Add must come before Dispose, and Dispose closes the stream it was given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace OdfConverter {
    /// <summary>
    /// Writes a zip file entry by entry, each either deflated (DeflateStream) or stored. An .ods
    /// needs its mimetype entry stored, which ZipArchive under Mono does not write.
    /// </summary>
    internal sealed class ZipWriter : IDisposable {
        /// <summary>
        /// Lookup table for the standard CRC-32, built once and shared by every writer.
        /// </summary>
        private static readonly uint[] CrcTable = MakeCrcTable();
        private readonly Stream stream;
        /// <summary>
        /// Collects the central directory records as entries are added; they reach the output only
        /// in Dispose.
        /// </summary>
        private readonly MemoryStream directory = new MemoryStream();
        private int count;

        /// <summary>
        /// The writer takes over the stream: Dispose closes it.
        /// </summary>
        public ZipWriter(Stream stream) {
            this.stream = stream;
        }

        /// <summary>
        /// The entry goes to the output at once and only its central record is held back, so
        /// entries appear in the archive in the order Add is called.
        /// </summary>
        public void Add(string name, byte[] data, bool deflate) {
            byte[] packed = data;
            if (deflate) {
                MemoryStream buffer = new MemoryStream();
                // Disposing the deflater before ToArray flushes its final block; leaveOpen keeps
                // the buffer open after the deflater is disposed.
                using (DeflateStream deflater = new DeflateStream(buffer, CompressionLevel.Optimal, true)) deflater.Write(data, 0, data.Length);
                packed = buffer.ToArray();
            }
            byte[] fileName = Encoding.UTF8.GetBytes(name);
            // The CRC and the uncompressed size always come from the original bytes, whatever the
            // method; an empty entry, for example, gets CRC 0.
            uint crc = Crc(data);
            // Taken before the local header is written, so the central record points at the
            // header's first byte.
            long offset = stream.Position;
            ushort method = (ushort)(deflate ? 8 : 0);
            // DOS date 1980-01-01 00:00, so that equal input gives equal output.
            BinaryWriter local = new BinaryWriter(stream);
            local.Write(0x04034b50u);
            WriteCommon(local, method, crc, packed.Length, data.Length, fileName.Length);
            // Extra field length: none is written.
            local.Write((ushort)0);
            local.Write(fileName);
            local.Write(packed);
            BinaryWriter central = new BinaryWriter(directory);
            central.Write(0x02014b50u);
            central.Write((ushort)20);
            WriteCommon(central, method, crc, packed.Length, data.Length, fileName.Length);
            // Extra field length, comment length, start disk, internal attributes and external
            // attributes, all zero.
            central.Write((ushort)0);
            central.Write((ushort)0);
            central.Write((ushort)0);
            central.Write((ushort)0);
            central.Write(0u);
            central.Write((uint)offset);
            central.Write(fileName);
            count++;
        }

        /// <summary>
        /// Fields the local header and the central record share, in one order: version needed 20,
        /// flags, method, time, date, CRC, compressed size, uncompressed size, name length.
        /// </summary>
        private static void WriteCommon(BinaryWriter writer, ushort method, uint crc, int packedLength, int length, int nameLength) {
            writer.Write((ushort)20);
            // Bit 11: the name is UTF-8.
            writer.Write((ushort)0x0800);
            writer.Write(method);
            writer.Write((ushort)0);
            writer.Write((ushort)0x21);
            writer.Write(crc);
            writer.Write((uint)packedLength);
            writer.Write((uint)length);
            writer.Write((ushort)nameLength);
        }

        public void Dispose() {
            // The central directory starts where the last entry's data ended.
            long start = stream.Position;
            directory.WriteTo(stream);
            BinaryWriter end = new BinaryWriter(stream);
            end.Write(0x06054b50u);
            end.Write((ushort)0);
            end.Write((ushort)0);
            // Entries on this disk and entries in total are equal, since the archive is written as
            // a single disk.
            end.Write((ushort)count);
            end.Write((ushort)count);
            end.Write((uint)directory.Length);
            end.Write((uint)start);
            end.Write((ushort)0);
            end.Flush();
            stream.Dispose();
        }

        private static uint Crc(byte[] data) {
            uint crc = 0xFFFFFFFFu;
            // Reflected, table-driven CRC-32: the low byte of the running value xor the input byte
            // picks a table entry, which is combined with the value shifted right by 8. The
            // standard check input "123456789" gives 0xCBF43926.
            foreach (byte b in data) crc = CrcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return ~crc;
        }

        private static uint[] MakeCrcTable() {
            uint[] table = new uint[256];
            for (uint n = 0; n < 256; n++) {
                uint c = n;
                // Eight shift steps per table index, folding in the reflected polynomial
                // 0xEDB88320 whenever the low bit is set.
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                table[n] = c;
            }
            return table;
        }
    }
}
