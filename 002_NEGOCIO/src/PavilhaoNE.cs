/*
 * Business layer for Pavilhao records, forwarding each call to a new data-access object from
 * DAFactory.CreatePavilhaoDA. Write methods and lookups rewrap a NegocioException from the data
 * layer in a new NegocioException whose message adds a user-facing prefix and whose inner
 * exception is the original. Obter alone passes data-layer results and errors straight through,
 * and Obter_PorParametros builds on it.
 */
using System.Collections.Generic;
using DADOS;
using EXCECAO;
using TIPOS;

namespace NEGOCIO
{
    public class PavilhaoNE
    {
        /// <summary>
        /// No duplicate check runs before the insert; the integer reported by the data layer is
        /// returned unchanged.
        /// </summary>
        public int Incluir(Pavilhao pPavilhao)
        {
            try
            {
                return DAFactory.CreatePavilhaoDA().Incluir(pPavilhao);
            }
            catch (NegocioException ex)
            {
                throw new NegocioException(string.Format("Erro ao incluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        public void Alterar(Pavilhao pPavilhao)
        {
            try
            {
                DAFactory.CreatePavilhaoDA().Alterar(pPavilhao);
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
                DAFactory.CreatePavilhaoDA().Excluir(pID);
            }
            catch (NegocioException ex)
            {
                throw new NegocioException(string.Format("Erro ao excluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        public List<Pavilhao> Obter()
        {
            return DAFactory.CreatePavilhaoDA().Obter();
        }

        /// <summary>
        /// A null filter means no filtering, so the full list from Obter is used; a null list from
        /// either path becomes a NegocioException, while an empty list is returned normally.
        /// </summary>
        public List<Pavilhao> Obter_PorParametros(Pavilhao pPavilhao)
        {
            List<Pavilhao> Lista = null;

            if (pPavilhao == null)
            {
                Lista = Obter();
            }
            else
            {
                Lista = DAFactory.CreatePavilhaoDA().Obter_PorParametros(pPavilhao);
            }

            if (Lista == null)
            {
                throw new NegocioException("Não existem registros com os parâmetros utilizados!");
            }
            return Lista;
        }

        public Pavilhao Obter_PorPK(int pID)
        {
            try
            {
                return DAFactory.CreatePavilhaoDA().Obter_PorPK(pID);
            }
            catch (NegocioException ex)
            {
                throw new NegocioException(string.Format("Registro não localizado! {0}", ex.Message), ex);
            }
        }

        /// <summary>
        /// Returns a DataTable straight from the data layer rather than Pavilhao objects; only a
        /// NegocioException is rewrapped, other failures reach the caller unchanged.
        /// </summary>
        public System.Data.DataTable ListaPavilhoes()
        {
            try
            {
                return DAFactory.CreatePavilhaoDA().ListaPavilhoes();
            }
            catch (NegocioException ex)
            {
                throw new NegocioException(string.Format("Erro ao obter lista de pavilhões! {0}"
                    , ex.Message), ex);
            }
        }

    }
}
