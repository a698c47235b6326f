/*
 * Holds a single static int, ID_Null, which stays 0 unless assigned.
 */
namespace Person
{
    public class LevelCode
    {
        public static int ID_Null;
    }
}
