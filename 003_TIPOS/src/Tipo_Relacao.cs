/*
 * Lookup record holding an id and a Relacao text, used by Visitante_Detento.
 */
namespace TIPOS
{
    public class Tipo_Relacao
    {
        int id;
        string relacao;

        public int Id { get => id; set => id = value; }
        public string Relacao { get => relacao; set => relacao = value; }
    }
}
