/*
 * Loads shared assets once at construction; at present only the player model, read through
 * game.Content.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace _3D_Platformer
{
    public class CommonAssets
    {
        public Model test_player;

        private Game1 game;

        public CommonAssets(Game1 game)
        {
            this.game = game;

            // Game content must be loadable before this constructor runs.
            customLoadContent();
        }

        private void customLoadContent()
        {
            test_player = game.Content.Load<Model>("Models/Player/player");
        }
    }
}
