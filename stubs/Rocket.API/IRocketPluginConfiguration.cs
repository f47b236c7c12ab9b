// Stands in for the game host's Rocket.API, which no registry here serves.
namespace Rocket.API
{
    public interface IRocketPluginConfiguration
    {
        void LoadDefaults();
    }
}
