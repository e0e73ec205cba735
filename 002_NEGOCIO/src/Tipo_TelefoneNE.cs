/*
 * Forwards insert, update and delete of a Tipo_Telefone to the data-access object returned by
 * DAFactory.CreateTipo_TelefoneDA, obtained anew for each call; no validation is done and no value
 * is returned.
 */
using System;
using DADOS;
using EXCECAO;

namespace NEGOCIO
{
    public class Tipo_TelefoneNE
    {
        public void Incluir(TIPOS.Tipo_Telefone pTipo_Telefone)
        {
            try
            {
                DAFactory.CreateTipo_TelefoneDA().Incluir(pTipo_Telefone);
            }
            catch (NegocioException ex)
            {
                // A NegocioException from the data layer is rethrown as a plain System.Exception
                // with a prefixed message and the original as inner exception; other exception
                // types are not caught and propagate as they are.
                throw new Exception(string.Format("Erro ao incluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        public void Alterar(TIPOS.Tipo_Telefone pTipo_Telefone)
        {
            try
            {
                DAFactory.CreateTipo_TelefoneDA().Alterar(pTipo_Telefone);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao alterar registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        /// <summary>
        /// Delete gets the full Tipo_Telefone object rather than an Id.
        /// </summary>
        public void Excluir(TIPOS.Tipo_Telefone pTipo_Telefone)
        {
            try
            {
                DAFactory.CreateTipo_TelefoneDA().Excluir(pTipo_Telefone);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao excluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }
    }
}
