/*
 * Visitor record holding only an id and a Pessoa, which is created empty on first read if none was
 * assigned.
 */
namespace TIPOS
{
    public class Visitante
    {
        Pessoa pessoa;
        int id;

        public int Id { get => id; set => id = value; }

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
