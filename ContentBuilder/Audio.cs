using System.Text;

namespace ContentBuilder;

/// <summary>
/// Writes the XACT project the game loads (Plucky.xgs, Plucky.xwb, Plucky.xsb) in the binary form that
/// MonoGame's AudioEngine, WaveBank and SoundBank read. Every cue plays the same short silent wave;
/// looping cues loop it until they are stopped.
/// </summary>
static class Audio
{
    const string Bank = "Plucky";
    const byte ZeroDecibels = 0xb4;
    const int SampleRate = 22050, Samples = 2205; // 16-bit mono, a tenth of a second

    public static void Write(string folder, List<(string Name, bool Loop)> cues)
    {
        Directory.CreateDirectory(folder);
        WriteSettings(Path.Combine(folder, Bank + ".xgs"));
        WriteWaveBank(Path.Combine(folder, Bank + ".xwb"));
        WriteSoundBank(Path.Combine(folder, Bank + ".xsb"), cues);
    }

    // Global settings: the categories, and the cue instance variables that Cue.Apply3D sets. No RPC curves, no DSP.
    static void WriteSettings(string path)
    {
        // The order sets the category indices; the sound bank refers to Default as 1 and Music as
        // 2.
        string[] categories = ["Global", "Default", "Music"];
        string[] variables = ["Distance", "OrientationAngle"];
        // The header is 77 bytes, a category record 10 and a variable record 13, so the variables
        // start at 107 and the category names at 133. "Global", "Default" and "Music" with their
        // terminators take 21 bytes, which puts the variable names at 154.
        int cats = 77, vars = cats + categories.Length * 10, catNames = vars + variables.Length * 13;
        int varNames = catNames + categories.Sum(n => n.Length + 1);

        using var w = new BinaryWriter(File.Create(path));
        w.Write(0x46534758u);             // "XGSF"
        w.Write((ushort)0);               // tool version
        w.Write((ushort)42);              // format version
        w.Write((ushort)0);               // crc
        w.Write(0L);                      // last modified
        w.Write((byte)1);                 // platform
        w.Write((ushort)categories.Length);
        w.Write((ushort)variables.Length);
        w.Write(0);                       // two unknown shorts
        w.Write((ushort)0);               // RPC curves
        w.Write((ushort)0);               // DSP presets
        w.Write((ushort)0);               // DSP parameters
        foreach (int offset in (int[])[cats, vars, 0, 0, 0, 0, catNames, varNames, 0, 0, 0])
            w.Write(offset);

        foreach (string name in categories)
        {
            w.Write((byte)0xff);          // no instance limit
            w.Write(0);                   // fade in, fade out
            w.Write((byte)0);             // crossfade and instance behaviour
            w.Write((ushort)0);
            w.Write(ZeroDecibels);        // volume
            w.Write((byte)(name == "Music" ? 3 : 2)); // public; Music is background music
        }
        foreach (string name in variables)
        {
            w.Write((byte)0x0d);          // public, per cue instance, reserved
            w.Write(0f);                  // initial
            w.Write(0f);                  // minimum
            w.Write(name == "Distance" ? float.MaxValue : 180f);
        }
        // Category names come first, then variable names, as catNames and varNames expect.
        foreach (string name in categories.Concat(variables))
            WriteName(w, name);
    }

    // An in-memory wave bank holding the one silent PCM wave.
    static void WriteWaveBank(string path)
    {
        // Magic and versions take 12 bytes and the five 8-byte segment entries bring the header to
        // 52. With 84 bytes of bank data and one 24-byte entry, the samples start at 160 and take
        // 4410 bytes.
        const int bankData = 52, metaData = bankData + 84, waveData = metaData + 24, length = Samples * 2;
        using var w = new BinaryWriter(File.Create(path));
        w.Write("WBND"u8);
        w.Write(46);                      // version
        w.Write(44);                      // header version
        foreach (int value in (int[])[bankData, 84, metaData, 24, 0, 0, 0, 0, waveData, length])
            w.Write(value);               // segments: bank data, entry metadata, seek tables, entry names, wave data

        w.Write(0);                       // flags: in memory, no names
        w.Write(1);                       // entries
        w.Write(Encoding.ASCII.GetBytes(Bank.PadRight(64, '\0')));
        w.Write(24);                      // entry metadata size
        w.Write(64);                      // entry name size
        w.Write(4);                       // alignment

        // The duration in samples sits above four flag bits: 2205 << 4 = 35280.
        w.Write(Samples << 4);            // flags and duration
        w.Write(0 | 1 << 2 | SampleRate << 5 | 2 << 23 | 1 << 31); // PCM, mono, rate, block align 2, 16-bit
        w.Write(0);                       // offset in the wave data
        w.Write(length);
        w.Write(0);                       // loop start
        w.Write(0);                       // loop length
        w.Write(new byte[length]);
    }

    // The sound bank: one simple cue per name, each with a sound with one clip with one PlayWave event.
    static void WriteSoundBank(string path, List<(string Name, bool Loop)> cues)
    {
        // A sound is 10 bytes of header, 9 of clip and 17 of event; the cue and clip offsets below
        // assume exactly this size.
        const int soundSize = 36;
        // This is stored as a ushort below, so all names together must stay under 65536 bytes.
        int cueNamesLength = cues.Sum(c => c.Name.Length + 1);
        // The header is 74 bytes, then comes the 64-byte wave bank name, then 5 bytes per simple
        // cue. With cues "a" and "m_b", the names take 6 bytes, the cues start at 144 and the
        // sounds at 154.
        int waveBankNames = 74, cueNames = waveBankNames + 64, simpleCues = cueNames + cueNamesLength;
        int sounds = simpleCues + cues.Count * 5;

        using var w = new BinaryWriter(File.Create(path));
        w.Write(0x4B424453u);             // "SDBK"
        w.Write((ushort)0);               // tool version
        w.Write((ushort)43);              // format version
        w.Write((ushort)0);               // crc
        w.Write(0L);                      // last modified
        w.Write((byte)1);                 // platform
        w.Write((ushort)cues.Count);      // simple cues
        w.Write((ushort)0);               // complex cues
        w.Write((ushort)0);
        w.Write((ushort)cues.Count);      // all cues
        w.Write((byte)1);                 // wave banks
        w.Write((ushort)cues.Count);      // sounds
        w.Write((ushort)cueNamesLength);
        w.Write((ushort)0);
        foreach (int offset in (int[])[simpleCues, 0, cueNames, 0, 0, 0, waveBankNames, 0, 0, sounds])
            w.Write(offset);

        w.Write(Encoding.ASCII.GetBytes(Bank.PadRight(64, '\0')));
        foreach (var cue in cues)
            WriteName(w, cue.Name);
        for (int i = 0; i < cues.Count; i++)
        {
            w.Write((byte)0x04);          // flags
            w.Write(sounds + i * soundSize);
        }
        for (int i = 0; i < cues.Count; i++)
        {
            int sound = sounds + i * soundSize;
            w.Write((byte)0x01);          // complex sound: made of clips
            w.Write((ushort)(cues[i].Name.StartsWith("m_") ? 2 : 1)); // category: Music or Default
            w.Write(ZeroDecibels);        // volume
            w.Write((short)0);            // pitch
            w.Write((byte)0);             // priority
            w.Write((ushort)0);
            w.Write((byte)1);             // clips

            w.Write(ZeroDecibels);        // clip volume
            // This points past the 10-byte sound header and the 9-byte clip, so the events follow
            // the clip directly.
            w.Write(sound + 19);          // clip's event list
            w.Write((ushort)0);           // no filter
            w.Write((ushort)0);

            w.Write((byte)1);             // events
            w.Write(1);                   // PlayWave at time 0
            w.Write((ushort)0);           // random offset
            w.Write((byte)0);
            w.Write((byte)0);             // event flags
            w.Write((ushort)0);           // track
            w.Write((byte)0);             // wave bank
            w.Write((byte)(cues[i].Loop ? 255 : 0)); // loop count, 255 is forever
            w.Write((ushort)0);           // pan angle
            w.Write((ushort)0);           // pan arc
        }
    }

    /// <summary>
    /// ASCII gives one byte per character, which the offset sums rely on.
    /// </summary>
    static void WriteName(BinaryWriter w, string name)
    {
        w.Write(Encoding.ASCII.GetBytes(name));
        w.Write((byte)0);
    }
}
