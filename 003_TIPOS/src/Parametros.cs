/*
 * Name/value record, with a parameter name, its value and a description, all strings, tied to a
 * Unidade_Prisional.
 */
namespace TIPOS
{
    public class Parametros
    {
        Unidade_Prisional unidade_prisional;
        int id;
        string parametro;
        string valor;
        string descricao;

        public int Id { get => id; set => id = value; }
        public string Parametro { get => parametro; set => parametro = value; }
        public string Valor { get => valor; set => valor = value; }
        public string Descricao { get => descricao; set => descricao = value; }
        /// <summary>
        /// Reading this on a fresh record builds an empty Unidade_Prisional. That object in turn
        /// builds an empty Pessoa when its own Pessoa property is read.
        /// </summary>
        public Unidade_Prisional Unidadeprisional
        {
            get
            {
                if(unidade_prisional == null)
                {
                    unidade_prisional = new Unidade_Prisional();
                }
                return unidade_prisional;
            }
            set
            {
                unidade_prisional = value;
            }
        }
    }
}
