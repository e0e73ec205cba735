/*
 * Stores and removes Tipo_Relacao records via the SP_Tipo_Relacao insert, update and delete
 * procedures, each run through the inherited ExecuteNonQuery. The two fields Id and Relacao go to
 * insert and update, and delete receives Id alone. A failing SqlException is rethrown as
 * DadosException, keeping the original as the inner exception.
 */
using CONEXAO;
using TIPOS;
using System.Data.SqlClient;
using System.Data;
using EXCECAO;


namespace DADOS
{
    public class Tipo_RelacaoDA : DBConexao
    {
        public void Incluir(Tipo_Relacao pTipo_Relacao)
        {
            try
            {
                string vSql = "SP_Tipo_Relacao_INC";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pTipo_Relacao.Id);
                vCmd.Parameters.AddWithValue("@Relacao", pTipo_Relacao.Relacao);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro ao inserir registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }

        /// <summary>
        /// Binds exactly the parameters Incluir binds, so the two must change together.
        /// </summary>
        public void Alterar(Tipo_Relacao pTipo_Relacao)
        {
            try
            {
                string vSql = "SP_Tipo_Relacao_ALT";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pTipo_Relacao.Id);
                vCmd.Parameters.AddWithValue("@Relacao", pTipo_Relacao.Relacao);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro na alteração do registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }

        /// <summary>
        /// Relacao is ignored here; the row is chosen by Id only.
        /// </summary>
        public void Excluir(Tipo_Relacao pTipo_Relacao)
        {
            try
            {
                string vSql = "SP_Tipo_Relacao_EXC";

                SqlCommand vCmd = new SqlCommand(vSql);
                vCmd.CommandType = CommandType.StoredProcedure;
                vCmd.Parameters.AddWithValue("@ID", pTipo_Relacao.Id);

                base.ExecuteNonQuery(vCmd);

            }
            catch (SqlException ex)
            {
                throw new DadosException("Erro na exclusão do registro. Contate o administrador do Sistema: " + ex.Message, ex);

            }
        }
    }
}
