/*
 * Passes insert, update and delete of a Telefone to a data-access object that
 * DAFactory.CreateTelefoneDA creates anew on every call; nothing is validated or returned here.
 */
using System;
using DADOS;
using EXCECAO;

namespace NEGOCIO
{
    public class TelefoneNE
    {
        public void Incluir(TIPOS.Telefone pTelefone)
        {
            try
            {
                DAFactory.CreateTelefoneDA().Incluir(pTelefone);
            }
            catch (NegocioException ex)
            {
                // A NegocioException from the data layer becomes a plain System.Exception with a
                // prefixed message and the original as inner exception, so a catch for
                // NegocioException above will miss it.
                throw new Exception(string.Format("Erro ao incluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        public void Alterar(TIPOS.Telefone pTelefone)
        {
            try
            {
                DAFactory.CreateTelefoneDA().Alterar(pTelefone);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao alterar registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        /// <summary>
        /// The whole Telefone object is handed to the delete, not an Id.
        /// </summary>
        public void Excluir(TIPOS.Telefone pTelefone)
        {
            try
            {
                DAFactory.CreateTelefoneDA().Excluir(pTelefone);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao excluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }
    }
}
