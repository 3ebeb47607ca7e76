using System.IO;
using System.Text;

/// <summary>
/// Builds the staticData byte array of a compiled stylesheet, in the order that
/// XmlQueryStaticData reads it back: format version, default writer settings, whitespace rules,
/// the name table, prefix mappings, name filters, types, collations, global names and early-bound
/// types.
/// </summary>
internal static class StaticDataWriter {
    // Serialized query types, as XmlQueryTypeFactory writes them. The index of each entry is the
    // type index that the generated code passes: 0 item()*, 1 xs:string, 2 xs:double.
    private static readonly byte[][] Types = {
        new byte[] { 0x02, 0x00, 0x00, 0x01, 0x00, 0x07 },
        new byte[] { 0x00, 0x0C, 0x01 },
        new byte[] { 0x00, 0x10, 0x01 },
    };

    internal static byte[] Build(string[] names, int[,] filters, string[] globalNames) {
        MemoryStream stream = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8);
        WriteEncoded(writer, 0);
        // XmlWriterSettings: UTF-8, declaration written, default new lines, no indent, closeOutput
        // false, document conformance auto, characters checked, output method auto-detect.
        writer.Write(65001);
        writer.Write(false);
        writer.Write((sbyte)0);
        writer.Write(true);
        writer.Write("\n");
        writer.Write((sbyte)-1);
        writer.Write(true);
        writer.Write("  ");
        writer.Write(false);
        writer.Write(false);
        writer.Write((sbyte)0);
        writer.Write(true);
        writer.Write((sbyte)3);
        writer.Write(0);
        writer.Write(false);
        writer.Write(false);
        writer.Write(false);
        writer.Write(false);
        writer.Write((sbyte)0);
        writer.Write(false);
        writer.Write(false);
        // Whitespace rules.
        writer.Write(0);
        writer.Write(names.Length);
        foreach (string name in names) writer.Write(name);
        // Prefix mapping lists.
        writer.Write(0);
        writer.Write(filters.GetLength(0));
        for (int i = 0; i < filters.GetLength(0); i++) {
            WriteEncoded(writer, filters[i, 0]);
            WriteEncoded(writer, filters[i, 1]);
        }
        writer.Write(Types.Length);
        foreach (byte[] type in Types) writer.Write(type);
        // Collations.
        writer.Write(0);
        writer.Write(globalNames.Length);
        foreach (string name in globalNames) writer.Write(name);
        // Early-bound types.
        writer.Write(0);
        writer.Flush();
        return stream.ToArray();
    }

    private static void WriteEncoded(BinaryWriter writer, int value) {
        uint rest = (uint)value;
        while (rest >= 0x80) {
            writer.Write((byte)(rest | 0x80));
            rest >>= 7;
        }
        writer.Write((byte)rest);
    }
}
