using System.Globalization;
using ContentBuilder;

// Makes the game's placeholder content from the plain asset list (assets.txt):
//   dotnet ContentBuilder.dll assets.txt OUTPUT_CONTENT_FOLDER
// Each line is: asset-path kind arguments...; '#' starts a comment line.
string list = args[0], output = args[1];
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture; // the list's numbers use a decimal point in every culture
var cues = new List<(string Name, bool Loop)>();

foreach (string line in File.ReadAllLines(list))
{
    // Splitting on spaces and tabs with empty entries removed treats a run of whitespace as one
    // separator. A blank line gives no fields, so the check below skips it.
    string[] f = line.Split((char[])[' ', '\t'], StringSplitOptions.RemoveEmptyEntries);
    if (f.Length < 2 || f[0].StartsWith('#'))
        continue;
    string path = Path.Combine(output, f[0]);
    switch (f[1])
    {
        case "texture": // width height #colour
            Textures.WriteTexture(path, int.Parse(f[2]), int.Parse(f[3]), Xnb.Colour(f[4]));
            break;
        case "cube": // face-size #colour
            Textures.WriteCube(path, int.Parse(f[2]), Xnb.Colour(f[3]));
            break;
        case "model": // size-x size-y size-z #colour
            Models.WriteBox(path, float.Parse(f[2]), float.Parse(f[3]), float.Parse(f[4]), Xnb.Colour(f[5]));
            break;
        case "player":
            PlayerModel.Write(path);
            break;
        case "effect":
            Effects.WriteSkybox(path);
            break;
        case "font": // ttf-file pixel-size
            Fonts.Write(path, f[2], float.Parse(f[3]));
            break;
        case "cue": // [loop]
            // A cue's name is its first field exactly as written, not joined to the output folder.
            // It loops only when the third field is the word "loop".
            cues.Add((f[0], f.Length > 2 && f[2] == "loop"));
            break;
        default:
            // An unknown kind stops the whole build. A line missing an argument its kind needs
            // fails when that field is read.
            throw new InvalidDataException($"unknown asset kind '{f[1]}' in: {line}");
    }
}

// Audio files are written only if at least one cue was listed. All cues go into one "Audio"
// folder.
if (cues.Count > 0)
    Audio.Write(Path.Combine(output, "Audio"), cues);
