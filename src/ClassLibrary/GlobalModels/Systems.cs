/*
 * Nests an enum of four system sources with explicit values 1 to 4, so none is zero.
 */
namespace ClassLibrary.GlobalModels.Systems
{
    public class Shortcuts
    {
        public enum SystemSource
        {
            VertexSystem = 1,
            DTTS = 2,
            SaudiSystem = 3,
            SyrianSystem = 4
        }
    }
}
