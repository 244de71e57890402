using System.Text;

namespace ContentBuilder;

/// <summary>
/// Writes the skybox effect as MonoGame's compiled effect format (MGFX version 10) for OpenGL:
/// GLSL shaders whose uniforms, attributes and samplers follow the names MonoGame's OpenGL backend binds.
/// </summary>
static class Effects
{
    // Parameters: 0 World, 1 View, 2 Projection, 3 CameraPosition (the vertex shader's constant buffer), 4 SkyBoxTexture.
    // EffectParameter.SetValue(Matrix) stores each matrix column by column, which is the order GLSL's mat4(c0, c1, c2, c3)
    // takes, so the row-vector products v * M of XNA read the same in GLSL.
    const string VertexShader = """
        #ifdef GL_ES
        precision highp float;
        precision mediump int;
        #endif
        uniform vec4 vs_uniforms_vec4[13];
        uniform vec4 posFixup;
        attribute vec4 vs_v0;
        varying vec4 vTexCoord0;
        void main()
        {
            mat4 world = mat4(vs_uniforms_vec4[0], vs_uniforms_vec4[1], vs_uniforms_vec4[2], vs_uniforms_vec4[3]);
            mat4 view = mat4(vs_uniforms_vec4[4], vs_uniforms_vec4[5], vs_uniforms_vec4[6], vs_uniforms_vec4[7]);
            mat4 projection = mat4(vs_uniforms_vec4[8], vs_uniforms_vec4[9], vs_uniforms_vec4[10], vs_uniforms_vec4[11]);
            vec4 position = vs_v0 * world;
            gl_Position = position * view * projection;
            vTexCoord0 = vec4(position.xyz - vs_uniforms_vec4[12].xyz, 1.0);
            gl_Position.y = gl_Position.y * posFixup.y;
            gl_Position.xy += posFixup.zw * gl_Position.ww;
            gl_Position.z = gl_Position.z * 2.0 - gl_Position.w;
        }
        """;

    const string PixelShader = """
        #ifdef GL_ES
        precision mediump float;
        precision mediump int;
        #endif
        uniform samplerCube ps_s0;
        varying vec4 vTexCoord0;
        void main()
        {
            gl_FragColor = textureCube(ps_s0, normalize(vTexCoord0.xyz));
        }
        """;

    /// <summary>
    /// The body is built in memory first because the header needs its length and a hash of it.
    /// </summary>
    public static void WriteSkybox(string path)
    {
        using var body = new MemoryStream();
        // leaveOpen keeps body readable after the writer is disposed and flushed. Strings go out
        // with a 7-bit encoded length prefix.
        using (var w = new BinaryWriter(body, Encoding.UTF8, true))
        {
            // Constant buffers: the vertex shader's, holding parameters 0-3.
            w.Write(1);
            w.Write("vs_uniforms_vec4");
            // 13 vec4 of 16 bytes is 208 bytes, matching the shader's vs_uniforms_vec4[13].
            w.Write((short)(13 * 16));
            w.Write(4);
            for (int p = 0; p < 4; p++)
            {
                w.Write(p);
                // Each matrix takes 64 bytes, so CameraPosition lands at 192, vec4 12, which the
                // shader reads as vs_uniforms_vec4[12].
                w.Write((ushort)(p * 64));
            }

            // Shaders: vertex (constant buffer 0, position attribute), pixel (cube sampler on parameter 4).
            w.Write(2);
            WriteShader(w, true, VertexShader);
            w.Write((byte)0);
            w.Write((byte)1);
            w.Write((byte)0);
            w.Write((byte)1);
            w.Write("vs_v0");
            w.Write((byte)0); // VertexElementUsage.Position
            w.Write((byte)0);
            w.Write((short)0);

            WriteShader(w, false, PixelShader);
            w.Write((byte)1);
            w.Write((byte)1); // SamplerType.SamplerCube
            w.Write((byte)0); // texture slot
            w.Write((byte)0); // sampler slot
            w.Write(false);   // no sampler state: the device's is used
            w.Write("ps_s0");
            w.Write((byte)4); // SkyBoxTexture
            w.Write((byte)0);
            w.Write((byte)0);

            // Parameters.
            w.Write(5);
            foreach (string name in (string[])["World", "View", "Projection"])
            {
                WriteParameter(w, 2, 3, name, 4, 4); // Matrix, Single
                for (int i = 0; i < 16; i++)
                    w.Write(i % 5 == 0 ? 1f : 0f);
            }
            WriteParameter(w, 1, 3, "CameraPosition", 1, 3); // Vector, Single
            for (int i = 0; i < 3; i++)
                w.Write(0f);
            WriteParameter(w, 3, 9, "SkyBoxTexture", 0, 0); // Object, TextureCube

            // One technique with one pass (vertex shader 0, pixel shader 1) and no render states.
            w.Write(1);
            w.Write("Skybox");
            w.Write(0);
            w.Write(1);
            w.Write("Pass1");
            w.Write(0);
            w.Write(0);
            w.Write(1);
            w.Write(false);
            w.Write(false);
            w.Write(false);
            w.Write("MGFX"u8);
        }

        byte[] data = body.ToArray();
        // The hash wraps on overflow; any change to the shaders or the layout gives a different
        // key.
        int key = 17;
        foreach (byte b in data)
            key = unchecked(key * 31 + b);

        Xnb.Write(path, ["Microsoft.Xna.Framework.Content.EffectReader" + Xnb.Graphics], 0, w =>
        {
            w.Write7BitEncodedInt(1);
            // This is the length of everything after it: 4 bytes of magic, 1 of version, 1 of
            // profile, 4 of key, then the body.
            w.Write(10 + data.Length);
            w.Write("MGFX"u8);
            w.Write((byte)10); // MGFX version
            w.Write((byte)0);  // OpenGL profile
            w.Write(key);      // the device caches effects by this key
            w.Write(data);
        });
    }

    static void WriteShader(BinaryWriter w, bool vertex, string glsl)
    {
        // Raw string literals take the line endings the source file was saved with. Dropping CR
        // keeps the bytes, and so the key, the same either way.
        byte[] code = Encoding.ASCII.GetBytes(glsl.Replace("\r", ""));
        w.Write(vertex);
        w.Write(code.Length);
        w.Write(code);
    }

    static void WriteParameter(BinaryWriter w, byte parameterClass, byte type, string name, byte rows, byte columns)
    {
        w.Write(parameterClass);
        w.Write(type);
        w.Write(name);
        w.Write("");
        w.Write(0); // annotations
        w.Write(rows);
        w.Write(columns);
        w.Write(0); // elements
        w.Write(0); // struct members
    }
}
