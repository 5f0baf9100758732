/*
 * Has no members besides a constructor that takes a connection string.
 */
namespace NotaDeEntrega.DA.DA
{
    public class InternosDA
    {
        public InternosDA(string connection)
        {
        }
    }
}
