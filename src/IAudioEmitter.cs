using Microsoft.Xna.Framework;

namespace _3D_Platformer
{
    /// <summary>
    /// Anything that plays 3D sounds: the audio manager reads where it is and how it moves.
    /// </summary>
    public interface IAudioEmitter
    {
        /// <summary>
        /// AudioManager copies these values every update while the cue plays, so they may change.
        /// </summary>
        Vector3 Position { get; }
        Vector3 Forward { get; }
        Vector3 Up { get; }
        Vector3 Velocity { get; }
    }
}
