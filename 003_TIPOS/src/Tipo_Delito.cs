/*
 * Lookup record for an offence type, holding an id, a description and a Cor string.
 */
namespace TIPOS
{
    public class Tipo_Delito
    {
        int id;
        string descricao;
        string cor;

        public int Id { get => id; set => id = value; }
        public string Descricao { get => descricao; set => descricao = value; }
        public string Cor { get => cor; set => cor = value; }
    }
}
