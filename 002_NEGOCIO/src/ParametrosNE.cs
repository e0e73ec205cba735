/*
 * Forwards insert, update and delete of a Parametros object to the data-access object that
 * DAFactory.CreateParametrosDA builds on every call; no validation happens here and none of the
 * methods returns a value.
 */
using System;
using DADOS;
using EXCECAO;
using TIPOS;

namespace NEGOCIO
{
    public class ParametrosNE
    {
        public void Incluir(Parametros pParametros)
        {
            try
            {
                DAFactory.CreateParametrosDA().Incluir(pParametros);
            }
            catch (NegocioException ex)
            {
                // The data layer's NegocioException is rethrown as a plain System.Exception with a
                // prefixed message, keeping the original as inner exception; any other exception
                // type is not caught here.
                throw new Exception(string.Format("Erro ao incluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        public void Alterar(Parametros pParametros)
        {
            try
            {
                DAFactory.CreateParametrosDA().Alterar(pParametros);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao alterar registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }

        public void Excluir(Parametros pParametros)
        {
            try
            {
                DAFactory.CreateParametrosDA().Excluir(pParametros);
            }
            catch (NegocioException ex)
            {
                throw new Exception(string.Format("Erro ao excluir registro. Entre em contato com o administrador do sistema! " +
                    "Descrição: {0}", ex.Message), ex);
            }
        }
    }
}
