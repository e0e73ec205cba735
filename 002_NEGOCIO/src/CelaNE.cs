/*
 * Empty business class with no members; NEFactory.CreateCelaNE hands out new instances of it.
 */
namespace NEGOCIO
{
    public class CelaNE
    {
    }
}
