/*
 * Sends setting changes to the SP_Parametros_* stored procedures through the DBConexao base,
 * without any read. AdicionarCampos fills the same five parameters for both insert and update.
 * Each public method wraps a SqlException in a DadosException that includes the database's
 * message.
 */
using CONEXAO;
using TIPOS;
using System.Data.SqlClient;
using System.Data;
using EXCECAO;


namespace DADOS
{
    /// <summary>
    /// Data access for settings; each setting belongs to a prison unit by key.
    /// </summary>
    public class ParametrosDA : DBConexao
    {
        public void Incluir(Parametros pParametros)
        {
            try
            {
                string vSql = "SP_Parametros_INC";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                AdicionarCampos(vCmd, pParametros);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro ao inserir registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }

        public void Alterar(Parametros pParametros)
        {
            try
            {
                string vSql = "SP_Parametros_ALT";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                AdicionarCampos(vCmd, pParametros);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro na alteração do registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }

        /// <summary>
        /// Only the Id of the given object is sent, so a record built with just its key is enough
        /// for a delete.
        /// </summary>
        public void Excluir(Parametros pParametros)
        {
            try
            {
                string vSql = "SP_Parametros_EXC";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pParametros.Id);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro na exclusão do registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }

        /// <summary>
        /// Unidadeprisional must be a non-null object because its Id is read. A null Parametro,
        /// Valor or Descricao reaches the database as DBNull through the base class's copy.
        /// </summary>
        private static void AdicionarCampos(SqlCommand pCmd, Parametros pParametros)
        {
            pCmd.Parameters.AddWithValue("@ID", pParametros.Id);
            pCmd.Parameters.AddWithValue("@Unidade_Prisional_ID", pParametros.Unidadeprisional.Id);
            pCmd.Parameters.AddWithValue("@Parametro", pParametros.Parametro);
            pCmd.Parameters.AddWithValue("@Valor", pParametros.Valor);
            pCmd.Parameters.AddWithValue("@Descricao", pParametros.Descricao);
        }
    }
}
