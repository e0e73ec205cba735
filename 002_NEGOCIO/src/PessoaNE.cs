/*
 * Passes insert, update and delete of a Pessoa straight to the data-access object from
 * DAFactory.CreatePessoaDA, created fresh for every call, with no checks beforehand.
 */
using System;
using DADOS;
using EXCECAO;
using TIPOS;

namespace NEGOCIO
{
    public class PessoaNE
    {
        public void Incluir(TIPOS.Pessoa pPessoa)
        {
            try
            {
                DAFactory.CreatePessoaDA().Incluir(pPessoa);
            }
            catch (NegocioException ex)
            {
                // The caught NegocioException is converted to a plain System.Exception with a
                // prefixed message and the original as inner exception; other exception types are
                // not caught here.
                throw new Exception(string.Format("Erro ao incluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        public void Alterar(TIPOS.Pessoa pPessoa)
        {
            try
            {
                DAFactory.CreatePessoaDA().Alterar(pPessoa);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao alterar registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        /// <summary>
        /// Deletion takes the whole Pessoa object rather than an Id, unlike DetentoNE.Excluir.
        /// </summary>
        public void Excluir(TIPOS.Pessoa pPessoa)
        {
            try
            {
                DAFactory.CreatePessoaDA().Excluir(pPessoa);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao excluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }
    }
}
