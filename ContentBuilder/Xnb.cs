namespace ContentBuilder;

/// <summary>
/// Writes .xnb files in the uncompressed form that MonoGame's ContentManager reads:
/// the header, the list of type readers, the shared resource count, then the objects.
/// </summary>
static class Xnb
{
    /// <summary>Assembly part of the XNA 4.0 type reader names, which MonoGame maps onto its own readers.</summary>
    public const string Graphics = ", Microsoft.Xna.Framework.Graphics, Version=4.0.0.0, Culture=neutral, PublicKeyToken=842cf8be1de50553";
    public const string Framework = ", Microsoft.Xna.Framework, Version=4.0.0.0, Culture=neutral, PublicKeyToken=842cf8be1de50553";

    /// <summary>
    /// Writes path + ".xnb". <paramref name="readers"/> are the type reader names, in the order that
    /// the 1-based reader indices in the body refer to; <paramref name="body"/> writes the primary object
    /// (its reader index first) and then the shared resources.
    /// </summary>
    public static void Write(string path, IList<string> readers, int sharedResources, Action<BinaryWriter> body)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        using var data = new MemoryStream();
        using (var w = new BinaryWriter(data, System.Text.Encoding.UTF8, true))
        {
            w.Write7BitEncodedInt(readers.Count);
            foreach (string reader in readers)
            {
                w.Write(reader);
                w.Write(0);
            }
            w.Write7BitEncodedInt(sharedResources);
            body(w);
        }
        using var file = new BinaryWriter(File.Create(path + ".xnb"));
        file.Write("XNB"u8);
        file.Write((byte)'d'); // DesktopGL
        file.Write((byte)5);   // XNB format version
        file.Write((byte)1);   // HiDef profile, not compressed
        file.Write((uint)(10 + data.Length));
        file.Write(data.ToArray());
    }

    /// <summary>Parses "#rrggbb" into its bytes.</summary>
    public static (byte R, byte G, byte B) Colour(string hex)
    {
        hex = hex.TrimStart('#');
        return (Convert.ToByte(hex[..2], 16), Convert.ToByte(hex[2..4], 16), Convert.ToByte(hex[4..6], 16));
    }
}
