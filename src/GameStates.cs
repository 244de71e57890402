/*
 * Enumerations shared by the game: screen states, platform kinds, and the player's ground, wall
 * and jump states.
 */
namespace _3D_Platformer
{
    public enum GameState { Title, LevelSelect, Loading, Playing, Paused, Defeat, Victory }

    public enum PlatformType { Normal, Death, Bouncy, Slippery }

    public enum PlayerGroundState { OnGround, OnSlipperyGround, InAir }

    public enum PlayerWallState { None, MaxX, MinX, MaxZ, MinZ }

    public enum PlayerJumpState { Jump, DJump, BFlip, WallJump }
}
