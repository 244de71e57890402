/*
 * Holds a fixed array of five float times, all zero initially.
 */
using Microsoft.Xna.Framework;

namespace _3D_Platformer
{
    public class WorldData
    {
        public float[] times = new float[5];

        public WorldData()
        {
        }
    }
}
