/*
 * Business layer for Usuario records, shaped like PavilhaoNE: every call goes to a new data-access
 * object from DAFactory.CreateUsuarioDA, and nothing is checked before writing. A NegocioException
 * from an insert, update, delete or key lookup comes back as a new NegocioException with a
 * user-facing prefix and the original as inner exception.
 */
using System.Collections.Generic;
using DADOS;
using EXCECAO;
using TIPOS;

namespace NEGOCIO
{
    public class UsuarioNE
    {
        /// <summary>
        /// Unlike DetentoNE.Manter, no duplicate check runs before the insert; the integer reported
        /// by the data layer is returned unchanged.
        /// </summary>
        public int Incluir(Usuario pUsuario)
        {
            try
            {
                return DAFactory.CreateUsuarioDA().Incluir(pUsuario);
            }
            catch (NegocioException ex)
            {
                throw new NegocioException(string.Format("Erro ao incluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        public void Alterar(Usuario pUsuario)
        {
            try
            {
                DAFactory.CreateUsuarioDA().Alterar(pUsuario);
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
                DAFactory.CreateUsuarioDA().Excluir(pID);
            }
            catch (NegocioException ex)
            {
                throw new NegocioException(string.Format("Erro ao excluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        public List<Usuario> Obter()
        {
            // Not wrapped: data-layer exceptions and a null result reach the caller as they are.
            return DAFactory.CreateUsuarioDA().Obter();
        }

        /// <summary>
        /// Passing null returns the full list from Obter; a null result from either path raises
        /// NegocioException, while an empty list is returned normally.
        /// </summary>
        public List<Usuario> Obter_PorParametros(Usuario pUsuario)
        {
            List<Usuario> Lista = null;

            if (pUsuario == null)
            {
                Lista = Obter();
            }
            else
            {
                Lista = DAFactory.CreateUsuarioDA().Obter_PorParametros(pUsuario);
            }

            if (Lista == null)
            {
                throw new NegocioException("Não existe registros com parâmetros utilizados!");
            }
            return Lista;
        }

        public Usuario Obter_PorPK(int pID)
        {
            try
            {
                return DAFactory.CreateUsuarioDA().Obter_PorPK(pID);
            }
            catch (NegocioException ex)
            {
                throw new NegocioException(string.Format("Registro não localizado! {0}", ex.Message), ex);
            }
        }
    }
}
