/*
 * Forwards insert, update and delete of a Tipo_Relacao to the data-access object that
 * DAFactory.CreateTipo_RelacaoDA builds on each call; no rules are applied here and no method
 * returns a value.
 */
using System;
using DADOS;
using EXCECAO;

namespace NEGOCIO
{
    public class Tipo_RelacaoNE
    {
        public void Incluir(TIPOS.Tipo_Relacao pTipo_Relacao)
        {
            try
            {
                DAFactory.CreateTipo_RelacaoDA().Incluir(pTipo_Relacao);
            }
            catch (NegocioException ex)
            {
                // The data layer's NegocioException becomes a plain System.Exception carrying a
                // prefixed message and the original as inner exception; exceptions of other types
                // are not caught and reach the caller unchanged.
                throw new Exception(string.Format("Erro ao incluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        public void Alterar(TIPOS.Tipo_Relacao pTipo_Relacao)
        {
            try
            {
                DAFactory.CreateTipo_RelacaoDA().Alterar(pTipo_Relacao);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao alterar registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        /// <summary>
        /// The delete receives the full Tipo_Relacao object, not an Id.
        /// </summary>
        public void Excluir(TIPOS.Tipo_Relacao pTipo_Relacao)
        {
            try
            {
                DAFactory.CreateTipo_RelacaoDA().Excluir(pTipo_Relacao);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao excluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }       
    }
}
