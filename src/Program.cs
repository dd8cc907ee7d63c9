/*
 * Entry point: creates the game, runs its loop, and disposes it when Run returns.
 */
namespace Rocket_Science {
    internal static class Program {
        static void Main(string[] args) {
            using (Game1 game = new Game1()) {
                game.Run();
            }
        }
    }
}
