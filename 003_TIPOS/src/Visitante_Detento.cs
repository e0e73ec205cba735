/*
 * Link record joining one Visitante to one Detento with a Tipo_Relacao. Each of the three
 * properties creates an empty object on first read when unset. Those objects lazily create their
 * own Pessoa, Cela and so on, so a chain like link.Detento.Pessoa.Nome works on a new instance.
 */
namespace TIPOS
{
    public class Visitante_Detento
    {
        Visitante visitante;
        Detento detento;
        Tipo_Relacao tipo_relacao;
        int id;
        public int Id { get => id; set => id = value; }

        public Visitante Visitante
        {
            get
            {
                if (visitante == null)
                {
                    visitante = new Visitante();
                }
                return visitante;
            }

            set
            {
                visitante = value;
            }
        }
        public Detento Detento
        {
            get
            {
                if (detento == null)
                {
                    detento = new Detento();
                }
                return detento;
            }

            // Null is accepted here; the next read swaps in a new empty Detento.
            set
            {
                detento = value;
            }
        }
        public Tipo_Relacao Tipo_Relacao
        {
            get
            {
                if (tipo_relacao == null)
                {
                    tipo_relacao = new Tipo_Relacao();
                }
                return tipo_relacao;
            }

            set
            {
                tipo_relacao = value;
            }
        }
    }
}
