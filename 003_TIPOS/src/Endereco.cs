/*
 * Address record whose street, number, district, city, Uf, Cep and note fields are all strings,
 * plus a link to a Pessoa.
 */
namespace TIPOS
{
    public class Endereco
    {
        Pessoa pessoa;
        int id;
        string logradouro;
        string numero;
        string complemento;
        string bairro;
        string cidade;
        string uf;
        string cep;
        string observacao;

        public int Id { get => id; set => id = value; }
        public string Logradouro { get => logradouro; set => logradouro = value; }
        public string Numero { get => numero; set => numero = value; }
        public string Complemento { get => complemento; set => complemento = value; }
        public string Bairro { get => bairro; set => bairro = value; }
        public string Cidade { get => cidade; set => cidade = value; }
        public string Uf { get => uf; set => uf = value; }
        public string Cep { get => cep; set => cep = value; }
        public string Observacao { get => observacao; set => observacao = value; }

        /// <summary>
        /// Creates an empty Pessoa on first read when none was set, so reading Pessoa.Id on a new
        /// address yields 0 instead of throwing.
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
