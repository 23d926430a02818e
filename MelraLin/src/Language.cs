/*
 * Language for CreateCategorizationModel; English crosses COM as int 0.
 */
namespace MelraLin
{
    public enum Language
    {
        English
    }
}
