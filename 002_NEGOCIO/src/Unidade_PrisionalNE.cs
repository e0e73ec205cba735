/*
 * Forwards insert, update and delete of a Unidade_Prisional to the data-access object that
 * DAFactory.CreateUnidade_PrisionalDA creates for each call; no business checks run here and none
 * of the methods returns a value.
 */
using System;
using DADOS;
using EXCECAO;

namespace NEGOCIO
{
    public class Unidade_PrisionalNE
    {
        public void Incluir(TIPOS.Unidade_Prisional pUnidade_Prisional)
        {
            try
            {
                DAFactory.CreateUnidade_PrisionalDA().Incluir(pUnidade_Prisional);
            }
            catch (NegocioException ex)
            {
                // The caught NegocioException leaves as a plain System.Exception with a prefixed
                // message and the original as inner exception, so callers catching
                // NegocioException will not catch it; other exception types pass through
                // untouched.
                throw new Exception(string.Format("Erro ao incluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        public void Alterar(TIPOS.Unidade_Prisional pUnidade_Prisional)
        {
            try
            {
                DAFactory.CreateUnidade_PrisionalDA().Alterar(pUnidade_Prisional);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao alterar registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        /// <summary>
        /// Delete takes the full Unidade_Prisional object, not an Id.
        /// </summary>
        public void Excluir(TIPOS.Unidade_Prisional pUnidade_Prisional)
        {
            try
            {
                DAFactory.CreateUnidade_PrisionalDA().Excluir(pUnidade_Prisional);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao excluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }       
    }
}
