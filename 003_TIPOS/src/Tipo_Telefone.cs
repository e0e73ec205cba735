/*
 * Lookup record for a phone type with an id and a description.
 */
namespace TIPOS
{
    public class Tipo_Telefone
    {
        int id;
        string descricao;

        public int Id { get => id; set => id = value; }
        public string Descricao { get => descricao; set => descricao = value; }
    }
}
