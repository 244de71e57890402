namespace _3D_Platformer 
{ 
    static class Program 
    { 
        /// <summary> 
        /// The entry point for the game 
        /// </summary> 
        static void Main(string[] args) 
        { 
            // Disposes the game once Run returns and the game has exited.
            using (Game1 game = new Game1()) 
            {
                game.Run(); 
            } 
        } 
    } 
}
