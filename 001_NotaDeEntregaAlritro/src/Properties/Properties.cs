// frmAlritro imports this namespace; the program keeps no settings or resources of its own in it.
namespace NotaDeEntregaAlritro.Properties
{
}
