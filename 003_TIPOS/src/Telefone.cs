/*
 * Phone record linking a number string to a Pessoa and a Tipo_Telefone; both links are created
 * empty on first read if unset.
 */
namespace TIPOS
{
    public class Telefone
    {
        Pessoa pessoa;
        Tipo_Telefone tipo_telefone;
        int id;
        string numero;

        public int Id { get => id; set => id = value; }
        public string Numero { get => numero; set => numero = value; }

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

        /// <summary>
        /// A fresh Telefone reports Tipo_telefone.Id as 0, because the getter supplies a new empty
        /// Tipo_Telefone rather than null.
        /// </summary>
        public Tipo_Telefone Tipo_telefone
        {
            get
            {
                if (tipo_telefone == null)
                {
                    tipo_telefone = new Tipo_Telefone();
                }
                return tipo_telefone;
            }

            set
            {
                tipo_telefone = value;
            }
        }
    }
}
