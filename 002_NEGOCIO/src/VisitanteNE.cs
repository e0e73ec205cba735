/*
 * Forwards insert, update and delete of a Visitante to the data-access object returned by
 * DAFactory.CreateVisitanteDA, built fresh for each call; there is no validation and no return
 * value.
 */
using System;
using DADOS;
using EXCECAO;

namespace NEGOCIO
{
    public class VisitanteNE
    {
        public void Incluir(TIPOS.Visitante pVisitante)
        {
            try
            {
                DAFactory.CreateVisitanteDA().Incluir(pVisitante);
            }
            catch (NegocioException ex)
            {
                // A NegocioException from the data layer becomes a plain System.Exception with a
                // prefixed message and the original as inner exception; any other exception type
                // is not caught here.
                throw new Exception(string.Format("Erro ao incluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        public void Alterar(TIPOS.Visitante pVisitante)
        {
            try
            {
                DAFactory.CreateVisitanteDA().Alterar(pVisitante);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao alterar registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        /// <summary>
        /// The delete receives the full Visitante object rather than an Id.
        /// </summary>
        public void Excluir(TIPOS.Visitante pVisitante)
        {
            try
            {
                DAFactory.CreateVisitanteDA().Excluir(pVisitante);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao excluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }     
    }
}
