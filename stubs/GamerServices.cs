// Stand-in for XNA Game Studio 3.1's Microsoft.Xna.Framework.GamerServices (Xbox LIVE). Xbox LIVE can't be
// reached, so the Guide answers for a copy that has not been bought: IsTrialMode is true. Only a test sets
// SimulateTrialMode otherwise; no start, setting, input or environment changes it.
namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game) { }
    }

    public static class Guide
    {
        public static bool SimulateTrialMode { get; set; } = true;

        public static bool IsTrialMode => SimulateTrialMode;
    }
}
