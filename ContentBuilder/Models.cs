using System.Numerics;

namespace ContentBuilder;

/// <summary>
/// Box models: one root bone, one mesh with one part (24 VertexPositionNormalTexture vertices, 36 16-bit indices)
/// and a BasicEffect whose texture is the flat-colour "&lt;name&gt;_0" written next to the model.
/// </summary>
static class Models
{
    const string Content = "Microsoft.Xna.Framework.Content.";

    public static void WriteBox(string path, float x, float y, float z, (byte R, byte G, byte B) colour)
    {
        string name = Path.GetFileName(path);
        // Written first so that the "_0" name the effect refers to exists next to the model.
        Textures.WriteTexture(path + "_0", 4, 4, colour);
        string[] readers =
        [
            Content + "ModelReader" + Xnb.Graphics, Content + "StringReader" + Xnb.Framework,
            Content + "VertexBufferReader" + Xnb.Graphics, Content + "VertexDeclarationReader" + Xnb.Graphics,
            Content + "IndexBufferReader" + Xnb.Graphics, Content + "BasicEffectReader" + Xnb.Graphics,
        ];
        var half = new Vector3(x, y, z) / 2;
        Xnb.Write(path, readers, 3, w =>
        {
            w.Write7BitEncodedInt(1); // Model
            w.Write(1u);              // bones: the root, identity
            WriteName(w, name);
            foreach (float m in new[] { 1f, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 })
                w.Write(m);
            w.Write((byte)0);         // no parent
            w.Write(0u);              // no children
            w.Write(1);               // meshes
            WriteName(w, name);
            w.Write((byte)1);         // parent bone: the root
            w.Write(0f);              // bounding sphere centre and radius
            w.Write(0f);
            w.Write(0f);
            // This is half the box diagonal, measured from the centre at the origin; a 2 x 2 x 2
            // box gives √3.
            w.Write(half.Length());
            w.Write7BitEncodedInt(0); // tag
            w.Write(1);               // parts
            w.Write(0);               // vertex offset, vertex count, start index, primitive count
            w.Write(24);
            w.Write(0);
            // 36 indices make 12 triangles.
            w.Write(12);
            w.Write7BitEncodedInt(0); // tag
            // These are 1-based positions of the shared resources that follow the model, in this
            // order.
            w.Write7BitEncodedInt(1); // shared resources: vertex buffer, index buffer, effect
            w.Write7BitEncodedInt(2);
            w.Write7BitEncodedInt(3);
            w.Write((byte)1);         // root bone
            w.Write7BitEncodedInt(0); // tag

            w.Write7BitEncodedInt(3); // vertex buffer: declaration, count, data
            // The vertex stride is 12 + 12 + 8 bytes.
            w.Write(32);
            w.Write(3);
            foreach (var (offset, format, usage) in new[] { (0, 2, 0), (12, 2, 3), (24, 1, 2) })
            {
                w.Write(offset); // Vector3 Position, Vector3 Normal, Vector2 TextureCoordinate
                w.Write(format);
                w.Write(usage);
                w.Write(0);
            }
            w.Write(24u);
            var indices = new List<ushort>();
            foreach (var normal in new[] { Vector3.UnitX, -Vector3.UnitX, Vector3.UnitY, -Vector3.UnitY, Vector3.UnitZ, -Vector3.UnitZ })
            {
                // up and right as seen from outside the face; corners counter-clockwise from bottom left
                var up = normal.Y == 0 ? Vector3.UnitY : -normal.Y * Vector3.UnitZ;
                // right = up x normal; on the +X face with up +Y, that is -Z.
                var right = Vector3.Cross(up, normal);
                // Each face adds 6 indices and 4 vertices, so this is the face's first vertex;
                // after two faces, 12 / 6 * 4 = 8.
                ushort first = (ushort)(indices.Count / 6 * 4);
                foreach (var (u, v) in new[] { (-1, -1), (1, -1), (1, 1), (-1, 1) })
                {
                    // The product with half is component-wise. The unit sums reach ±1 on each
                    // axis, the corners of a box centred on the origin.
                    var p = (normal + u * right + v * up) * half;
                    w.Write(p.X);
                    w.Write(p.Y);
                    w.Write(p.Z);
                    w.Write(normal.X);
                    w.Write(normal.Y);
                    w.Write(normal.Z);
                    w.Write((u + 1) / 2f);
                    // v runs bottom to top while texture rows run top to bottom, hence the flip.
                    w.Write((1 - v) / 2f);
                }
                // clockwise seen from outside: front faces under CullCounterClockwiseFace
                foreach (int i in new[] { 0, 2, 1, 0, 3, 2 })
                    indices.Add((ushort)(first + i));
            }

            // 5 and 6 are the 1-based positions of IndexBufferReader and BasicEffectReader in the
            // list.
            WriteIndexBuffer(w, 5, indices);
            WriteBasicEffect(w, 6, name + "_0");
        });
    }

    /// <summary>A 16-bit index buffer (after the reader index <paramref name="reader"/>).</summary>
    public static void WriteIndexBuffer(BinaryWriter w, int reader, List<ushort> indices)
    {
        w.Write7BitEncodedInt(reader);
        w.Write(true);
        // true marks 16-bit indices, and the length is in bytes.
        w.Write(indices.Count * 2);
        foreach (ushort i in indices)
            w.Write(i);
    }

    /// <summary>A white BasicEffect whose texture is the external reference <paramref name="texture"/>, relative to the model's folder.</summary>
    public static void WriteBasicEffect(BinaryWriter w, int reader, string texture)
    {
        w.Write7BitEncodedInt(reader);
        w.Write(texture);
        foreach (float c in new[] { 1f, 1, 1, 0, 0, 0, 0, 0, 0 })
            w.Write(c);           // diffuse, emissive, specular colours
        w.Write(16f);             // specular power
        w.Write(1f);              // alpha
        w.Write(false);           // vertex colours
    }

    static void WriteName(BinaryWriter w, string name)
    {
        w.Write7BitEncodedInt(2);
        w.Write(name);
    }
}
