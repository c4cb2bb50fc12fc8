/*
 * The games a server game type ID stands for; Static_FixedVariable.GameTypeByGameTypeID maps them.
 */
namespace Static
{
    public enum GameType { Spin_to_Win, Andar_Bahar, G220, G100D }
}
