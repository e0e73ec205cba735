/*
 * Forwards insert, update and delete of a Tipo_Delito to the data-access object returned by
 * DAFactory.CreateTipo_DelitoDA, obtained fresh for each call; the class adds no rules and returns
 * no values.
 */
using System;
using DADOS;
using EXCECAO;

namespace NEGOCIO
{
    public class Tipo_DelitoNE
    {
        public void Incluir(TIPOS.Tipo_Delito pTipo_Delito)
        {
            try
            {
                DAFactory.CreateTipo_DelitoDA().Incluir(pTipo_Delito);
            }
            catch (NegocioException ex)
            {
                // The data layer's NegocioException leaves as a plain System.Exception with a
                // prefixed message and the original kept as inner exception; other exception types
                // are not intercepted.
                throw new Exception(string.Format("Erro ao incluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        public void Alterar(TIPOS.Tipo_Delito pTipo_Delito)
        {
            try
            {
                DAFactory.CreateTipo_DelitoDA().Alterar(pTipo_Delito);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao alterar registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        /// <summary>
        /// Delete receives the full Tipo_Delito object rather than an Id.
        /// </summary>
        public void Excluir(TIPOS.Tipo_Delito pTipo_Delito)
        {
            try
            {
                DAFactory.CreateTipo_DelitoDA().Excluir(pTipo_Delito);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao excluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }      
    }
}
