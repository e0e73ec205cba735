/*
 * Forwards insert, update and delete of a Tipo_Pessoa to the data-access object returned by
 * DAFactory.CreateTipo_PessoaDA, built fresh for each call; no checks run and nothing is returned.
 */
using System;
using DADOS;
using EXCECAO;

namespace NEGOCIO
{
    public class Tipo_PessoaNE
    {
        public void Incluir(TIPOS.Tipo_Pessoa pTipo_Pessoa)
        {
            try
            {
                DAFactory.CreateTipo_PessoaDA().Incluir(pTipo_Pessoa);
            }
            catch (NegocioException ex)
            {
                // A NegocioException is rethrown as a plain System.Exception with a prefixed
                // message and the original as inner exception, so callers catching
                // NegocioException will not see it; other types pass through.
                throw new Exception(string.Format("Erro ao incluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        public void Alterar(TIPOS.Tipo_Pessoa pTipo_Pessoa)
        {
            try
            {
                DAFactory.CreateTipo_PessoaDA().Alterar(pTipo_Pessoa);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao alterar registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        /// <summary>
        /// The delete takes the full Tipo_Pessoa object rather than an Id.
        /// </summary>
        public void Excluir(TIPOS.Tipo_Pessoa pTipo_Pessoa)
        {
            try
            {
                DAFactory.CreateTipo_PessoaDA().Excluir(pTipo_Pessoa);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao excluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }
    }
}
