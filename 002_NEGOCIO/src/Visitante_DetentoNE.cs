/*
 * Forwards insert, update and delete of a Visitante_Detento to the data-access object that
 * DAFactory.CreateVisitante_DetentoDA creates for every call; no rules are checked and no method
 * returns a value.
 */
using System;
using DADOS;
using EXCECAO;

namespace NEGOCIO
{
    public class Visitante_DetentoNE
    {
        public void Incluir(TIPOS.Visitante_Detento pVisitante_Detento)
        {
            try
            {
                DAFactory.CreateVisitante_DetentoDA().Incluir(pVisitante_Detento);
            }
            catch (NegocioException ex)
            {
                // The data layer's NegocioException is rethrown as a plain System.Exception with a
                // prefixed message and the original as inner exception, so callers catching
                // NegocioException will miss it; other exception types propagate unchanged.
                throw new Exception(string.Format("Erro ao incluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        public void Alterar(TIPOS.Visitante_Detento pVisitante_Detento)
        {
            try
            {
                DAFactory.CreateVisitante_DetentoDA().Alterar(pVisitante_Detento);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao alterar registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        /// <summary>
        /// Delete takes the full Visitante_Detento object, not an Id.
        /// </summary>
        public void Excluir(TIPOS.Visitante_Detento pVisitante_Detento)
        {
            try
            {
                DAFactory.CreateVisitante_DetentoDA().Excluir(pVisitante_Detento);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao excluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }
    }
}
