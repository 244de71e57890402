/*
 * Builds the player's skinned model offline and writes it as one XNB, with the flat-colour texture
 * written first as a separate file. Each segment box is expanded into four vertices per face, and
 * every vertex is bound with full weight to that segment's bone. Each clip's pose function is
 * sampled at Fps into per-bone local keyframes through Pose.Local. The model's shared resources
 * are written in the order vertex buffer, index buffer, effect, and the index buffer and effect
 * reuse the Models helpers. Bones must list each parent before its children, because both the
 * absolute bind transforms and the hierarchy written here rely on that order.
 */
using System.Numerics;

namespace ContentBuilder;

/// <summary>
/// Writes the player's placeholder skinned Model: a 30x100x30 figure centred on the origin and facing +Z,
/// made of boxes on an eight-bone skeleton, with the SkinningData of the player's ten clips as the Model's Tag
/// (read by SkinnedModel.SkinningDataReader in the game) and its flat-colour texture next to it as "&lt;name&gt;_0".
/// </summary>
static class PlayerModel
{
    /// <summary>
    /// Indices into Bones, in the same order as that array; the vertices store these values as
    /// their blend indices.
    /// </summary>
    const int Root = 0, Hips = 1, Spine = 2, Head = 3, ArmL = 4, ArmR = 5, LegL = 6, LegR = 7;

    // Name, parent and bind offset from the parent; parents come first.
    static readonly (string Name, int Parent, Vector3 Offset)[] Bones =
    [
        ("Root", -1, Vector3.Zero),
        ("Hips", Root, new(0, -10, 0)),
        ("Spine", Hips, Vector3.Zero),
        ("Head", Spine, new(0, 35, 0)),
        ("ArmL", Spine, new(-12.5f, 32, 0)),
        ("ArmR", Spine, new(12.5f, 32, 0)),
        ("LegL", Hips, new(-7, 0, 0)),
        ("LegR", Hips, new(7, 0, 0)),
    ];

    // Boxes in bind-pose model space, each moved by one bone.
    static readonly (int Bone, Vector3 Min, Vector3 Max)[] Segments =
    [
        (LegL, new(-13, -50, -7), new(-1, -10, 7)),
        (LegR, new(1, -50, -7), new(13, -10, 7)),
        (Spine, new(-10, -12, -8), new(10, 25, 8)),
        (ArmL, new(-15, -8, -4), new(-10, 22, 4)),
        (ArmR, new(10, -8, -4), new(15, 22, 4)),
        (Head, new(-12, 25, -12), new(12, 50, 12)),
        (Head, new(-3, 36, 12), new(3, 41, 16)), // beak, showing the front
    ];

    /// <summary>
    /// Keyframe sampling rate: for example, Run lasts 0.6 s, which gives Round(18) = 18 frames and
    /// 19 keyframes at 0, 1/30, …, 0.6 s.
    /// </summary>
    const int Fps = 30;

    // Two triangles per face, clockwise seen from outside: the front faces under XNA's default culling.
    static readonly int[] FaceIndices = [0, 2, 1, 0, 3, 2];

    // The clips: name, duration in seconds, and the pose at a time as extra rotations (and stretch/lift) per bone.
    static readonly (string Name, float Duration, Action<Pose, float> Pose)[] Clips =
    [
        ("Idle", 2f, (p, t) =>
        {
            // One full sine cycle over the 2 s clip: the body is highest at 0.5 s, back at rest at
            // 1 s and lowest at 1.5 s, moving 1.5 units either way.
            float s = MathF.Sin(t * MathF.PI);
            p.Lift = new(0, 1.5f * s, 0);
            p.Rotate(Head, Matrix4x4.CreateRotationX(0.05f * s));
            p.Rotate(ArmL, Matrix4x4.CreateRotationZ(-0.08f - 0.05f * s));
            p.Rotate(ArmR, Matrix4x4.CreateRotationZ(0.08f + 0.05f * s));
        }),
        ("Run", 0.6f, (p, t) =>
        {
            // One stride per 0.6 s clip; the legs and the arms swing in opposite phase. Abs makes
            // the lift bounce twice per stride, and it never goes below the bind height.
            float s = MathF.Sin(t / 0.6f * MathF.Tau);
            p.Lift = new(0, 3 * MathF.Abs(s), 0);
            p.Rotate(Spine, Matrix4x4.CreateRotationX(0.25f));
            p.Rotate(LegL, Matrix4x4.CreateRotationX(0.8f * s));
            p.Rotate(LegR, Matrix4x4.CreateRotationX(-0.8f * s));
            p.Rotate(ArmL, Matrix4x4.CreateRotationX(-0.8f * s));
            p.Rotate(ArmR, Matrix4x4.CreateRotationX(0.8f * s));
        }),
        ("Skid", 0.3f, (p, t) =>
        {
            // Ramp reaches 1 at 0.15 s and holds there for the rest of the 0.3 s clip, so the lean
            // is held.
            float r = Ramp(t, 0.15f);
            p.Rotate(Spine, Matrix4x4.CreateRotationX(-0.35f * r));
            p.Rotate(LegL, Matrix4x4.CreateRotationX(-0.5f * r));
            p.Rotate(LegR, Matrix4x4.CreateRotationX(-0.5f * r));
            p.Rotate(ArmL, Matrix4x4.CreateRotationX(-1.2f * r));
            p.Rotate(ArmR, Matrix4x4.CreateRotationX(-1.2f * r));
        }),
        ("Jump", 0.5f, (p, t) =>
        {
            // r rises to 1 by 0.15 s, then falls back to 0.5 by 0.5 s. At r = 1 the body is scaled
            // to 0.9 × 1.2 × 0.9.
            float r = Ramp(t, 0.15f) - 0.5f * Ramp(t - 0.15f, 0.35f);
            p.Stretch = new(1 - 0.1f * r, 1 + 0.2f * r, 1 - 0.1f * r);
            p.Rotate(ArmL, Matrix4x4.CreateRotationZ(-2.6f * r));
            p.Rotate(ArmR, Matrix4x4.CreateRotationZ(2.6f * r));
        }),
        ("DJump", 0.5f, (p, t) =>
        {
            // The root makes one full turn about Y over the clip. tuck is 0 at both ends and peaks
            // at mid-spin, when r = 0.5.
            float r = Ramp(t, 0.5f), tuck = MathF.Sin(r * MathF.PI);
            p.Rotate(Root, Matrix4x4.CreateRotationY(MathF.Tau * r));
            p.Rotate(ArmL, Matrix4x4.CreateRotationZ(-1.5f * tuck));
            p.Rotate(ArmR, Matrix4x4.CreateRotationZ(1.5f * tuck));
            p.Rotate(LegL, Matrix4x4.CreateRotationX(-0.9f * tuck));
            p.Rotate(LegR, Matrix4x4.CreateRotationX(-0.9f * tuck));
        }),
        ("BFlip", 0.8f, (p, t) =>
        {
            // One full turn of the root about X with a negative angle, with the same mid-turn tuck
            // as DJump.
            float r = Ramp(t, 0.8f), tuck = MathF.Sin(r * MathF.PI);
            p.Rotate(Root, Matrix4x4.CreateRotationX(-MathF.Tau * r));
            p.Rotate(LegL, Matrix4x4.CreateRotationX(-1.2f * tuck));
            p.Rotate(LegR, Matrix4x4.CreateRotationX(-1.2f * tuck));
            p.Rotate(ArmL, Matrix4x4.CreateRotationX(-1.4f * tuck));
            p.Rotate(ArmR, Matrix4x4.CreateRotationX(-1.4f * tuck));
        }),
        ("WallJump", 0.5f, (p, t) =>
        {
            // Sin of the ramped time is 0 at both ends of the clip, so the pose starts and ends at
            // bind and peaks halfway.
            float r = MathF.Sin(Ramp(t, 0.5f) * MathF.PI);
            p.Rotate(Root, Matrix4x4.CreateRotationX(-0.4f * r));
            p.Rotate(ArmL, Matrix4x4.CreateRotationZ(-1.3f * r));
            p.Rotate(ArmR, Matrix4x4.CreateRotationZ(1.3f * r));
            p.Rotate(LegL, Matrix4x4.CreateRotationX(0.7f * r));
            p.Rotate(LegR, Matrix4x4.CreateRotationX(-0.7f * r));
        }),
        ("WallSlide", 0.4f, (p, t) =>
        {
            float r = Ramp(t, 0.4f);
            p.Rotate(Spine, Matrix4x4.CreateRotationX(-0.2f * r));
            p.Rotate(ArmL, Matrix4x4.CreateRotationZ(-2.4f * r));
            p.Rotate(ArmR, Matrix4x4.CreateRotationZ(2.4f * r));
            p.Rotate(LegL, Matrix4x4.CreateRotationX(-0.5f * r));
        }),
        ("Fall", 0.6f, (p, t) =>
        {
            // The arms ramp up to 2.2 rad within 0.3 s, and a 0.3 rad flap with a 0.6 s period is
            // added on top.
            float r = Ramp(t, 0.3f), flap = 0.3f * MathF.Sin(t / 0.6f * MathF.Tau);
            p.Rotate(ArmL, Matrix4x4.CreateRotationZ(-(2.2f + flap) * r));
            p.Rotate(ArmR, Matrix4x4.CreateRotationZ((2.2f + flap) * r));
            p.Rotate(LegL, Matrix4x4.CreateRotationZ(-0.25f * r));
            p.Rotate(LegR, Matrix4x4.CreateRotationZ(0.25f * r));
        }),
        ("Hurt", 0.6f, (p, t) =>
        {
            // The root sways about Z once per clip, while the spine and head keep a constant tilt.
            float s = MathF.Sin(t / 0.6f * MathF.Tau);
            p.Rotate(Root, Matrix4x4.CreateRotationZ(0.35f * s));
            p.Rotate(Spine, Matrix4x4.CreateRotationX(-0.4f));
            p.Rotate(Head, Matrix4x4.CreateRotationX(-0.3f));
            p.Rotate(ArmL, Matrix4x4.CreateRotationZ(-1.2f - 0.6f * s));
            p.Rotate(ArmR, Matrix4x4.CreateRotationZ(1.2f - 0.6f * s));
        }),
    ];

    /// <summary>Extra motion of the bones at one time: a rotation per bone, and the whole body's stretch and lift.</summary>
    sealed class Pose
    {
        /// <summary>
        /// Every bone starts at identity, so a bone the pose function does not touch keeps its bind
        /// orientation.
        /// </summary>
        public Matrix4x4[] Rotations = Enumerable.Repeat(Matrix4x4.Identity, Bones.Length).ToArray();
        public Vector3 Stretch = Vector3.One, Lift = Vector3.Zero;

        /// <summary>
        /// Replaces any earlier rotation for the bone instead of composing with it.
        /// </summary>
        public void Rotate(int bone, Matrix4x4 rotation) => Rotations[bone] = rotation;

        /// <summary>The bone's transform relative to its parent.</summary>
        public Matrix4x4 Local(int bone)
        {
            // In System.Numerics' row-vector order, the bone rotates about its own joint and is
            // then moved to its offset. The root is also scaled before this and lifted after it,
            // so the stretch is about the root's origin.
            Matrix4x4 local = Rotations[bone] * Matrix4x4.CreateTranslation(Bones[bone].Offset);
            return bone == Root ? Matrix4x4.CreateScale(Stretch) * local * Matrix4x4.CreateTranslation(Lift) : local;
        }
    }

    /// <summary>
    /// Smoothstep of t/length clamped to [0, 1]. For example, t = 0.075 with length 0.15 gives x =
    /// 0.5 and a result of 0.5. A negative t, as in Jump's t - 0.15 before 0.15 s, gives 0.
    /// </summary>
    static float Ramp(float t, float length)
    {
        float x = Math.Clamp(t / length, 0, 1);
        return x * x * (3 - 2 * x);
    }

    public static void Write(string path)
    {
        // The effect refers to the texture by file name only, relative to the model's folder,
        // matching the file written at path + "_0".
        string texture = Path.GetFileName(path) + "_0";
        Textures.WriteTexture(path + "_0", 4, 4, Xnb.Colour("#f0c020"));

        // The mesh: 24 vertices and 12 triangles per box, each vertex fully weighted to its box's bone.
        var vertices = new MemoryStream();
        // Each vertex is 52 bytes: 12 position, 12 normal, 8 texture coordinate, 4 blend indices
        // and 16 blend weights.
        var vw = new BinaryWriter(vertices);
        var indices = new List<ushort>();
        int vertexCount = 0;
        Vector3[] normals = [Vector3.UnitX, -Vector3.UnitX, Vector3.UnitY, -Vector3.UnitY, Vector3.UnitZ, -Vector3.UnitZ];
        foreach (var (bone, min, max) in Segments)
        {
            Vector3 centre = (min + max) / 2, half = (max - min) / 2;
            foreach (Vector3 n in normals)
            {
                // v is up on the side faces and +Z on the top and bottom, and u = v × n. Then u ×
                // v = n, so every face gets the same winding, e.g. n = +Z gives u = +X and v = +Y.
                Vector3 v = n.Y == 0 ? Vector3.UnitY : Vector3.UnitZ, u = Vector3.Cross(v, n);
                (float U, float V)[] corners = [(-1, -1), (1, -1), (1, 1), (-1, 1)];
                foreach (var (su, sv) in corners)
                {
                    // The component-wise product scales the unit corner to the box. For example,
                    // the head's +Z face corner (1, 1) is centre (0, 37.5, 0) + (12, 12.5, 12) =
                    // (12, 50, 12).
                    Vector3 p = centre + half * (n + su * u + sv * v);
                    vw.Write(p.X); vw.Write(p.Y); vw.Write(p.Z);
                    vw.Write(n.X); vw.Write(n.Y); vw.Write(n.Z);
                    vw.Write((su + 1) / 2); vw.Write((1 - sv) / 2);
                    // Blend index is the bone in the first byte, with weight 1 on the first
                    // component and 0 on the rest.
                    vw.Write([(byte)bone, 0, 0, 0]);
                    vw.Write(1f); vw.Write(0f); vw.Write(0f); vw.Write(0f);
                }
                foreach (int i in FaceIndices)
                    indices.Add((ushort)(vertexCount + i));
                // Advanced after adding the indices, so each face's indices are offset by its own
                // first vertex. Seven boxes give 168 vertices and 252 indices, well within 16-bit
                // range.
                vertexCount += 4;
            }
        }
        vw.Flush();

        // Absolute bind transforms, for the inverse bind pose.
        var absolute = new Matrix4x4[Bones.Length];
        for (int b = 0; b < Bones.Length; b++)
        {
            // In row-vector order the offset is applied first, then the parent's absolute
            // transform, which must already be computed. For example, Head ends at (0, 25, 0): 35
            // from Head plus -10 from Hips.
            absolute[b] = Matrix4x4.CreateTranslation(Bones[b].Offset);
            if (Bones[b].Parent >= 0)
                absolute[b] *= absolute[Bones[b].Parent];
        }

        string[] readers =
        [
            "Microsoft.Xna.Framework.Content.ModelReader" + Xnb.Graphics,
            "Microsoft.Xna.Framework.Content.StringReader" + Xnb.Framework,
            "Microsoft.Xna.Framework.Content.VertexDeclarationReader" + Xnb.Graphics,
            "Microsoft.Xna.Framework.Content.VertexBufferReader" + Xnb.Graphics,
            "Microsoft.Xna.Framework.Content.IndexBufferReader" + Xnb.Graphics,
            "Microsoft.Xna.Framework.Content.BasicEffectReader" + Xnb.Graphics,
            "SkinnedModel.SkinningDataReader, Plucky",
        ];
        // Reader indices are 1-based positions in readers, since 0 means null. The vertex
        // declaration reader at position 3 is listed but not referenced here.
        const int modelReader = 1, stringReader = 2, vertexBufferReader = 4, indexBufferReader = 5, effectReader = 6, skinningReader = 7;

        Xnb.Write(path, readers, 3, w =>
        {
            w.Write7BitEncodedInt(modelReader);

            // Bones: names and transforms relative to their parents, then parent and children references (index + 1, bytes).
            w.Write(Bones.Length);
            foreach (var bone in Bones)
            {
                w.Write7BitEncodedInt(stringReader);
                w.Write(bone.Name);
                WriteMatrix(w, Matrix4x4.CreateTranslation(bone.Offset));
            }
            for (int b = 0; b < Bones.Length; b++)
            {
                // Adding 1 turns the root's parent of -1 into 0, which means no parent.
                w.Write((byte)(Bones[b].Parent + 1));
                var children = Enumerable.Range(0, Bones.Length).Where(c => Bones[c].Parent == b).ToList();
                w.Write(children.Count);
                foreach (int c in children)
                    w.Write((byte)(c + 1));
            }

            // One mesh on the root bone with one part, no tags.
            w.Write(1);
            w.Write7BitEncodedInt(stringReader);
            w.Write("Player");
            w.Write((byte)(Root + 1));
            // The farthest bind-pose corner, at the head's (±12, 50, ±12), is about 52.8 from the
            // origin, so a radius of 56 encloses the figure at rest.
            w.Write(0f); w.Write(0f); w.Write(0f); w.Write(56f); // bounding sphere
            w.Write7BitEncodedInt(0);
            w.Write(1);
            w.Write(0);                    // vertex offset
            w.Write(vertexCount);
            w.Write(0);                    // start index
            // 252 indices give 84 triangles.
            w.Write(indices.Count / 3);    // primitive count
            w.Write7BitEncodedInt(0);
            w.Write7BitEncodedInt(1);      // shared resources: vertex buffer, index buffer, effect
            w.Write7BitEncodedInt(2);
            w.Write7BitEncodedInt(3);

            w.Write((byte)(Root + 1));     // root bone

            // The Tag: SkinningData.
            w.Write7BitEncodedInt(skinningReader);
            w.Write(Clips.Length);
            foreach (var (name, duration, pose) in Clips)
            {
                w.Write(name);
                w.Write(TimeSpan.FromSeconds(duration).Ticks);
                // f runs from 0 to frames inclusive, so the last keyframe lands at the clip's
                // duration. Idle, for example, writes 61 frames × 8 bones = 488 keyframes.
                int frames = (int)MathF.Round(duration * Fps);
                w.Write((frames + 1) * Bones.Length);
                for (int f = 0; f <= frames; f++)
                {
                    // A fresh Pose per frame, so no rotation, stretch or lift carries over from
                    // the previous frame.
                    var p = new Pose();
                    pose(p, f / (float)Fps);
                    for (int b = 0; b < Bones.Length; b++)
                    {
                        w.Write(b);
                        w.Write(TimeSpan.FromSeconds(f / (double)Fps).Ticks);
                        WriteMatrix(w, p.Local(b));
                    }
                }
            }
            // After the clips come the bind pose (local), then the inverse absolute bind
            // transforms, then each bone's parent index, with -1 for the root.
            w.Write(Bones.Length);
            foreach (var bone in Bones)
                WriteMatrix(w, Matrix4x4.CreateTranslation(bone.Offset));
            foreach (var m in absolute)
            {
                // The Invert result is not checked; the absolute bind transforms are pure
                // translations, which are always invertible.
                Matrix4x4.Invert(m, out var inverse);
                WriteMatrix(w, inverse);
            }
            foreach (var bone in Bones)
                w.Write(bone.Parent);

            // Shared resource 1: the vertex buffer (Position, Normal, TextureCoordinate, BlendIndices Byte4, BlendWeight Vector4).
            w.Write7BitEncodedInt(vertexBufferReader);
            (int Offset, int Format, int Usage)[] elements = [(0, 2, 0), (12, 2, 3), (24, 1, 2), (32, 5, 6), (36, 3, 7)];
            // The vertex stride matches the 52 bytes written per vertex above.
            w.Write(52);
            w.Write(elements.Length);
            foreach (var (offset, format, usage) in elements)
            {
                w.Write(offset); w.Write(format); w.Write(usage); w.Write(0);
            }
            w.Write((uint)vertexCount);
            w.Write(vertices.ToArray());

            // Shared resources 2 and 3: the 16-bit index buffer and a BasicEffect with the external texture.
            Models.WriteIndexBuffer(w, indexBufferReader, indices);
            Models.WriteBasicEffect(w, effectReader, texture);
        });
    }

    /// <summary>
    /// Written row by row from M11 to M44, so a translation sits in M41 to M43.
    /// </summary>
    static void WriteMatrix(BinaryWriter w, Matrix4x4 m)
    {
        for (int row = 0; row < 4; row++)
            for (int column = 0; column < 4; column++)
                w.Write(m[row, column]);
    }
}
