using System.Buffers.Binary;
using StbTrueTypeSharp;

namespace ContentBuilder;

/// <summary>
/// SpriteFonts of the characters 32..126 rasterised from a TrueType file: white glyphs whose alpha is the coverage,
/// with the glyph bounds, cropping and kerning (left bearing, width, right bearing) that SpriteBatch.DrawString uses.
/// </summary>
static class Fonts
{
    const string Content = "Microsoft.Xna.Framework.Content.";
    const string Mscorlib = ", mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

    public static void Write(string path, string ttf, float size)
    {
        const int first = 32, count = 95;
        byte[] font = File.ReadAllBytes(ttf);
        // Grow the atlas until every glyph fits ('~', the last, is then placed).
        int width = 256, height = 32;
        StbTrueType.stbtt_bakedchar[] chars;
        byte[] coverage;
        do
        {
            height *= 2;
            chars = new StbTrueType.stbtt_bakedchar[count];
            StbTrueType.stbtt_BakeFontBitmap(font, 0, size, coverage = new byte[width * height], width, height, first, count, chars);
        } while (chars[^1].x1 == 0);

        // The baker scales the font so that ascent - descent is the pixel size.
        var (ascent, descent, lineGap) = VerticalMetrics(font);
        // For example, ascent 800, descent -200 and size 20 give scale 0.02 and baseline 16. With
        // no line gap, lineSpacing is 20.
        float scale = size / (ascent - descent);
        int baseline = (int)MathF.Round(ascent * scale), lineSpacing = (int)MathF.Ceiling((ascent - descent + lineGap) * scale);

        var rgba = new byte[width * height * 4];
        for (int i = 0; i < coverage.Length; i++)
        {
            rgba[4 * i] = rgba[4 * i + 1] = rgba[4 * i + 2] = 255;
            rgba[4 * i + 3] = coverage[i];
        }

        // The reader indices written below are 1-based positions in this list: 2 is the texture, 3
        // the Rectangle list, 5 the char list and 7 the Vector3 list.
        string[] readers =
        [
            Content + "SpriteFontReader" + Xnb.Graphics, Textures.Texture2DReader,
            Content + "ListReader`1[[Microsoft.Xna.Framework.Rectangle" + Xnb.Framework + "]]" + Xnb.Framework,
            Content + "RectangleReader" + Xnb.Framework,
            Content + "ListReader`1[[System.Char" + Mscorlib + "]]" + Xnb.Framework,
            Content + "CharReader" + Xnb.Framework,
            Content + "ListReader`1[[Microsoft.Xna.Framework.Vector3" + Xnb.Framework + "]]" + Xnb.Framework,
            Content + "Vector3Reader" + Xnb.Framework,
        ];
        Xnb.Write(path, readers, 0, w =>
        {
            w.Write7BitEncodedInt(1);
            w.Write7BitEncodedInt(2);
            Textures.WriteTexture2D(w, width, height, rgba);
            w.Write7BitEncodedInt(3); // glyph bounds in the texture
            w.Write(count);
            foreach (var c in chars)
                WriteRectangle(w, c.x0, c.y0, c.x1 - c.x0, c.y1 - c.y0);
            w.Write7BitEncodedInt(3); // cropping: where the glyph goes in its advance x line-spacing cell
            w.Write(count);
            foreach (var c in chars)
                WriteRectangle(w, 0, baseline + (int)c.yoff, (int)MathF.Round(c.xadvance), lineSpacing);
            w.Write7BitEncodedInt(5);
            w.Write(count);
            for (int i = 0; i < count; i++)
                w.Write((char)(first + i));
            w.Write(lineSpacing);
            w.Write(0f);              // spacing
            w.Write7BitEncodedInt(7); // kerning: left bearing, width, right bearing
            w.Write(count);
            foreach (var c in chars)
            {
                float bearing = c.xoff, glyph = c.x1 - c.x0;
                w.Write(bearing);
                w.Write(glyph);
                // The three parts add up to the rounded advance: advance 9.6, bearing 1 and width
                // 7 give 10 - 1 - 7 = 2.
                w.Write(MathF.Round(c.xadvance) - bearing - glyph);
            }
            w.Write(true);            // default character
            w.Write('?');
        });
    }

    static void WriteRectangle(BinaryWriter w, int x, int y, int width, int height)
    {
        w.Write(x);
        w.Write(y);
        w.Write(width);
        w.Write(height);
    }

    /// <summary>Ascender, descender and line gap in font units, from the 'hhea' table.</summary>
    static (short Ascent, short Descent, short LineGap) VerticalMetrics(byte[] font)
    {
        // numTables is at offset 4. The 16-byte table records start at 12, each with its table's
        // offset 8 bytes in.
        int tables = BinaryPrimitives.ReadUInt16BigEndian(font.AsSpan(4));
        for (int record = 12; record < 12 + 16 * tables; record += 16)
            if (font.AsSpan(record, 4).SequenceEqual("hhea"u8))
            {
                var hhea = font.AsSpan((int)BinaryPrimitives.ReadUInt32BigEndian(font.AsSpan(record + 8)));
                /// <summary>
                /// Ascender, descender and line gap sit at 4, 6 and 8 in hhea; the descender is
                /// negative.
                /// </summary>
                return (BinaryPrimitives.ReadInt16BigEndian(hhea[4..]), BinaryPrimitives.ReadInt16BigEndian(hhea[6..]), BinaryPrimitives.ReadInt16BigEndian(hhea[8..]));
            }
        throw new InvalidDataException("the font has no hhea table");
    }
}
