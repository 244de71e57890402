/*
 * Declares an empty class with no fields or behaviour.
 */
namespace _3D_Platformer.Levels
{
    class BestTimes
    {
        public BestTimes()
        {
        }
    }
}
