/*
 * Applies detainee business rules on top of the data-access object that DAFactory.CreateDetentoDA
 * builds anew on each call. Manter is the save entry point: it rejects a duplicate person, then
 * calls the private Alterar or Incluir according to the Id and returns a Generica stating which
 * one ran and the record key. The remaining methods forward to the data layer, rewrapping a
 * NegocioException with a user-facing message.
 */
using System.Collections.Generic;
using DADOS;
using EXCECAO;
using TIPOS;

namespace NEGOCIO
{
    public class DetentoNE
    {
        public Generica Manter(Detento pDetento)
        {
            // The duplicate check loads every detainee through Obter and scans the list in memory,
            // so pDetento, its Pessoa and each listed item's Pessoa must be non-null.
            List<Detento> Lista = Obter();

            foreach (Detento DetentoItem in Lista)
            {
                // Skipping the item with the same Id lets a record be saved again with its own
                // names: re-saving Id 5 with name A and mother B passes when only Id 5 holds them,
                // while saving Id 0 with the same pair throws.
                if (DetentoItem.Id != pDetento.Id &&
                        DetentoItem.Pessoa.Nome == pDetento.Pessoa.Nome &&
                        DetentoItem.Pessoa.Nome_mae == pDetento.Pessoa.Nome_mae)
                {
                    throw new NegocioException("Não foi possível salvar, pois o registro já existe!");
                }
            }

            Generica resposta = new Generica();

            // Any Id above zero counts as an existing record to update; zero or a negative Id
            // means a new record, and Inteiro then holds the value returned by the insert.
            if (pDetento.Id > 0)
            {
                Alterar(pDetento);
                resposta.Alteracao.Tipo = Alteracao.TiposAlteracao.Alterar;
                resposta.Inteiro = pDetento.Id;
                return resposta;
            }
            else
            {
                resposta.Alteracao.Tipo = Alteracao.TiposAlteracao.Incluir;
                resposta.Inteiro = Incluir(pDetento);
                return resposta;
            }
        }

        private int Incluir(Detento pDetento)
        {
            try
            {
                return DAFactory.CreateDetentoDA().Incluir(pDetento);
            }
            catch (NegocioException ex)
            {
                throw new NegocioException(string.Format("Erro ao incluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        private void Alterar(Detento pDetento)
        {
            try
            {
                DAFactory.CreateDetentoDA().Alterar(pDetento);
            }
            catch (NegocioException ex)
            {
                throw new NegocioException(string.Format("Erro ao alterar registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        public void Excluir(int pID)
        {
            try
            {
                DAFactory.CreateDetentoDA().Excluir(pID);
            }
            catch (NegocioException ex)
            {
                throw new NegocioException(string.Format("Erro ao excluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        public List<Detento> Obter()
        {
            return DAFactory.CreateDetentoDA().Obter();
        }

        public List<Detento> Obter_PorParametros(Detento pDetento)
        {
            List<Detento> Lista = null;

            if (pDetento == null)
            {
                Lista = Obter();
            }
            else
            {
                Lista = DAFactory.CreateDetentoDA().Obter_PorParametros(pDetento);
            }

            // Only a null list becomes a NegocioException; an empty list is returned to the caller
            // as is.
            if (Lista == null)
            {
                throw new NegocioException("Não existe registros com parâmetros utilizados!");
            }
            return Lista;
        }

        public Detento Obter_PorPK(int pID)
        {
            try
            {
                return DAFactory.CreateDetentoDA().Obter_PorPK(pID);
            }
            catch (NegocioException ex)
            {
                // Here only the message text is carried over; the original exception is not
                // attached as the inner exception.
                throw new NegocioException(string.Format("Não existe o registro ou foi deletado recentemente! Descrição: {0}", ex.Message));
            }
        }
    }
}
