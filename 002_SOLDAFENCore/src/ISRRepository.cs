/*
 * A class holding no state, with only an empty constructor.
 */
namespace SOLDAFEN.Core
{
    public class ISRRepository
    {
        public ISRRepository()
        {

        }
    }
}
