/*
 * Unit record with a name and Sigla, an address and phone kept as plain strings rather than
 * Endereco or Telefone objects, and a linked Pessoa.
 */
namespace TIPOS
{
    public class Unidade_Prisional
    {
        Pessoa pessoa;
        int id;
        string nome;
        string sigla;
        string endereco;
        string telefone;

        public int Id { get => id; set => id = value; }
        public string Nome { get => nome; set => nome = value; }
        public string Sigla { get => sigla; set => sigla = value; }
        public string Endereco { get => endereco; set => endereco = value; }
        public string Telefone { get => telefone; set => telefone = value; }

        /// <summary>
        /// Created empty on first read if unset, so unit.Pessoa.Nome on a new unit is null rather
        /// than an exception.
        /// </summary>
        public Pessoa Pessoa
        {
            get
            {
                if (pessoa == null)
                {
                    pessoa = new Pessoa();
                }
                return pessoa;
            }

            set
            {
                pessoa = value;
            }
        }
    }
}
