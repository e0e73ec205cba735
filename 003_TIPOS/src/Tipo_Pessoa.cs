/*
 * Simple lookup record for a person type, holding an id and a description.
 */
namespace TIPOS
{
    public class Tipo_Pessoa
    {
        int id;
        string descricao;

        public int Id { get => id; set => id = value; }
        public string Descricao { get => descricao; set => descricao = value; }
    }
}
