/*
 * Builds flat-colour textures as .xnb files by giving Xnb.Write a single reader name and a body
 * that writes reader index 1 and then the texture data. Fill makes one opaque RGBA buffer.
 * WriteTexture passes it to WriteTexture2D, and WriteCube writes the same buffer once per face.
 */
using System.Runtime.InteropServices;

namespace ContentBuilder;

/// <summary>Flat-colour textures: Texture2D and TextureCube in SurfaceFormat.Color with one mip level.</summary>
static class Textures
{
    public const string Texture2DReader = "Microsoft.Xna.Framework.Content.Texture2DReader" + Xnb.Graphics;

    public static void WriteTexture(string path, int width, int height, (byte R, byte G, byte B) colour) =>
        Xnb.Write(path, [Texture2DReader], 0, w =>
        {
            // Reader indices are 1-based, so 1 refers to the only reader listed.
            w.Write7BitEncodedInt(1);
            WriteTexture2D(w, width, height, Fill(width * height, colour));
        });

    public static void WriteCube(string path, int size, (byte R, byte G, byte B) colour) =>
        Xnb.Write(path, ["Microsoft.Xna.Framework.Content.TextureCubeReader" + Xnb.Graphics], 0, w =>
        {
            byte[] face = Fill(size * size, colour);
            w.Write7BitEncodedInt(1);
            w.Write(0); // SurfaceFormat.Color
            w.Write(size);
            // Mip level count; the level data follows.
            w.Write(1);
            // Writes six faces, each as its byte length and then the same pixels.
            for (int i = 0; i < 6; i++)
            {
                w.Write(face.Length);
                w.Write(face);
            }
        });

    /// <summary>Writes a Texture2D (after its reader index): SurfaceFormat.Color, one level of RGBA bytes.</summary>
    public static void WriteTexture2D(BinaryWriter w, int width, int height, byte[] rgba)
    {
        w.Write(0); // SurfaceFormat.Color
        w.Write(width);
        w.Write(height);
        w.Write(1);
        w.Write(rgba.Length);
        w.Write(rgba);
    }

    static byte[] Fill(int pixels, (byte R, byte G, byte B) colour)
    {
        var data = new byte[pixels * 4];
        // The cast reads back in the same byte order that BitConverter used, so each pixel is
        // stored as R, G, B, 255 on either endianness; for example, (255, 0, 0) gives FF 00 00 FF.
        MemoryMarshal.Cast<byte, uint>(data.AsSpan()).Fill(BitConverter.ToUInt32([colour.R, colour.G, colour.B, 255]));
        return data;
    }
}
