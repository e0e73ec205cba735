/*
 * Thin wrapper over the address data-access object: each method gets a new object from
 * DAFactory.CreateEnderecoDA and forwards the call, adding no rules of its own and returning
 * nothing.
 */
using System;
using DADOS;
using EXCECAO;

namespace NEGOCIO
{
    public class EnderecoNE
    {
        public void Incluir(TIPOS.Endereco pEndereco)
        {
            try
            {
                DAFactory.CreateEnderecoDA().Incluir(pEndereco);
            }
            catch (NegocioException ex)
            {
                // A NegocioException from the data layer leaves as a plain System.Exception with a
                // prefixed message and the original as inner exception, so callers catching
                // NegocioException will not catch it; other exception types pass through
                // untouched.
                throw new Exception(string.Format("Erro ao incluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        public void Alterar(TIPOS.Endereco pEndereco)
        {
            try
            {
                DAFactory.CreateEnderecoDA().Alterar(pEndereco);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao alterar registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        public void Excluir(TIPOS.Endereco pEndereco)
        {
            try
            {
                DAFactory.CreateEnderecoDA().Excluir(pEndereco);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao excluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }
    }
}
