// Stand-in for the shared utilities library: the kind of a log entry.
namespace Alpha.Utilidades.General.Entidades.WebService.Enums
{
    public enum TipoLogEnum
    {
        Error
    }
}
