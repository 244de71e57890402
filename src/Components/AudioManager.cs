/*
 * Loads one XACT engine, wave bank and sound bank from the content folder, then plays cues either
 * flat or placed in 3D. Each 3D cue is kept together with its emitter, so every Update can move
 * the listener to the camera, reapply each live cue's position and drop cues that have stopped.
 * Update must run every frame, because it also ticks the audio engine.
 */
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace _3D_Platformer.Components
{
    /// <summary>
    /// Loads the XACT project and plays its cues, keeping 3D cues positioned relative to the camera.
    /// </summary>
    public class AudioManager
    {
        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;

        /// <summary>
        /// One listener and one emitter serve every cue; Apply3D copies an emitter's current values
        /// into the shared emitter just before each call.
        /// </summary>
        AudioListener listener = new AudioListener();
        AudioEmitter emitter = new AudioEmitter();

        /// <summary>
        /// activeCues and activeEmitters are parallel lists: index i of one belongs with index i of
        /// the other, so they are added and removed together.
        /// </summary>
        List<Cue> activeCues = new List<Cue>();
        List<IAudioEmitter> activeEmitters = new List<IAudioEmitter>();

        public AudioManager(Game1 game)
        {
            // Relative paths: MonoGame opens them from the game's folder.
            string root = game.Content.RootDirectory;
            audioEngine = new AudioEngine(Path.Combine(root, "Audio/Plucky.xgs"));
            waveBank = new WaveBank(audioEngine, Path.Combine(root, "Audio/Plucky.xwb"));
            soundBank = new SoundBank(audioEngine, Path.Combine(root, "Audio/Plucky.xsb"));
        }

        public Cue Play3DCue(string cueName, IAudioEmitter cueEmitter)
        {
            Cue cue = soundBank.GetCue(cueName);

            // A cue takes 3D settings after Play only if it had them before Play; the second call pans the playing wave.
            Apply3D(cue, cueEmitter);
            cue.Play();
            Apply3D(cue, cueEmitter);

            activeCues.Add(cue);
            activeEmitters.Add(cueEmitter);
            return cue;
        }

        /// <summary>
        /// Flat cues are not tracked, so the caller keeps the returned cue to stop it later, as
        /// Game1.setMusic does.
        /// </summary>
        public Cue PlayCue(string cueName)
        {
            Cue cue = soundBank.GetCue(cueName);
            cue.Play();
            return cue;
        }

        public void Update(Vector3 position, Vector3 forward, Vector3 up, Vector3 velocity)
        {
            listener.Position = position;
            listener.Forward = forward;
            listener.Up = up;
            listener.Velocity = velocity;

            // Walks backwards so that RemoveAt does not shift entries still to be visited.
            for (int i = activeCues.Count - 1; i >= 0; i--)
            {
                if (activeCues[i].IsStopped)
                {
                    activeCues.RemoveAt(i);
                    activeEmitters.RemoveAt(i);
                }
                else
                    Apply3D(activeCues[i], activeEmitters[i]);
            }

            audioEngine.Update();
        }

        void Apply3D(Cue cue, IAudioEmitter cueEmitter)
        {
            emitter.Position = cueEmitter.Position;
            emitter.Forward = cueEmitter.Forward;
            emitter.Up = cueEmitter.Up;
            emitter.Velocity = cueEmitter.Velocity;
            cue.Apply3D(listener, emitter);
        }
    }
}
